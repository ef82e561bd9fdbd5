using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace SqlDbValidator.Tests
{
    public class MainFormTests
    {
        private static void Answer(Form dialog, string text)
        {
            foreach (Control control in dialog.Controls)
            {
                if (control is TextBox)
                {
                    control.Text = text;
                }
            }
            dialog.AcceptButton.PerformClick();
        }

        private static string[] Names(TreeView tree)
        {
            string[] names = new string[tree.Nodes.Count];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = tree.Nodes[i].Text;
            }
            return names;
        }

        [Fact]
        public void NewTestNamedInItsDialogAppearsBlankAndCopyTakesTheShownTest()
        {
            string file = TestFiles.NewTestFile(TestFiles.NewFolder());
            TestFiles.AddTest(file, "First", "Ready", "SELECT 1", "SELECT 2", "Data Test", "Equals");
            MainForm form = TestFiles.OpenInMainForm(file);
            form.treeView1.SelectedNode = form.treeView1.Nodes[0];

            TestFiles.WhenShown<NewTestName>(dialog => Answer(dialog, "Second"));
            TestFiles.Call(form, "NewButton_Click", form, EventArgs.Empty);
            form.treeView1.SelectedNode = form.treeView1.Nodes[0];
            TestFiles.WhenShown<NewTestName>(dialog => Answer(dialog, "Third"));
            TestFiles.Call(form, "NewButton_Click", TestFiles.Field<Button>(form, "copyButton"), EventArgs.Empty);

            Assert.Equal(new[] { "First", "Second", "Third" }, Names(form.treeView1));
            DataTable tests = TestFiles.Table(file, "Test");
            Assert.Equal(3, tests.Rows.Count);
            Assert.Equal("SELECT 1", tests.Rows[0]["DB_1_Query"]);
            Assert.Equal("Ready", tests.Rows[0]["Status"]);
            Assert.Equal("Not Ready", tests.Rows[1]["Status"]);
            Assert.Equal(string.Empty, tests.Rows[1]["DB_1_Query"]);
            Assert.Equal("SELECT 1", tests.Rows[2]["DB_1_Query"]);
            Assert.Equal("Third", form.treeView1.SelectedNode.Text);
            form.Dispose();
        }
    }
}
