/*
 * Checks that a test file built on disk loads through TestOps and opens in MainForm, with each
 * test's node coloured by its status.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace SqlDbValidator.Tests
{
    public class FileTests
    {
        [Fact]
        public void NewFileLoadsAndOpenShowsTestsColouredByStatus()
        {
            string file = TestFiles.NewTestFile(TestFiles.NewFolder());
            TestFiles.AddTest(file, "Waiting", "Not Ready", "SELECT 1", "SELECT 1", "Data Test", "Equals");
            TestFiles.AddTest(file, "Good", "Passed", "SELECT 1", "SELECT 1", "Data Test", "Equals");

            Assert.True(new TestOps().LoadTestFile(file));
            // LoadTestFile fills the static MainForm.TestNameData. The sibling after its first
            // node holds the first test's status.
            Assert.Equal("Not Ready", ((XmlNode)MainForm.TestNameData[0]).NextSibling.InnerText);

            MainForm form = TestFiles.OpenInMainForm(file);
            TreeView tree = form.treeView1;
            Assert.Equal(2, tree.Nodes.Count);
            Assert.Equal("Waiting", tree.Nodes[0].Text);
            // Not Ready shows blue and Passed shows green.
            Assert.Equal(Color.Blue, tree.Nodes[0].ForeColor);
            Assert.Equal(Color.Green, tree.Nodes[1].ForeColor);
            form.Dispose();
        }
    }
}
