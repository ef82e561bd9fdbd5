/*
 * Drives MainForm's substitution and date dialogs, the syntax utility with the rich text editor,
 * and the recent files menu, and checks what each writes to the test file or shows on screen. Each
 * dialog is answered by a handler registered with TestFiles.WhenShown before the call that opens
 * it, so the handler is in place when the dialog appears. Saved values are read back from the file
 * through TestFiles.Table, not from the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SqlDbValidator.Tests
{
    public class FormsTests
    {
        [Fact]
        public void DateReplacementAndSubstitutionDialogsWriteToTheTestFile()
        {
            string file = TestFiles.NewTestFile(TestFiles.NewFolder());
            int id = TestFiles.AddTest(file, "A", "Ready", "SELECT 1", "SELECT 1", "Data Test", "Equals");
            foreach (string text in new[] { "@A", "@B", "@C" })
            {
                // Each substitution row holds the text to replace, the replacement, a formatted
                // flag as a string, and the owning test's id. DB_1 rows fill the source list and
                // DB_2 rows fill the target list.
                MainForm.myDBSerializer.myDataSet.Tables["DB_1_Query_Replacements"].Rows.Add(text, "1", "false", id);
            }
            MainForm.myDBSerializer.myDataSet.Tables["DB_2_Query_Replacements"].Rows.Add("@NX", "0", "false", id);
            // Rows added to the shared serializer's data set reach the file only when
            // UpdateXmlDBFile writes it.
            MainForm.myDBSerializer.UpdateXmlDBFile(file);
            MainForm form = TestFiles.OpenInMainForm(file);
            form.treeView1.SelectedNode = form.treeView1.Nodes[0];
            Assert.Equal(3, TestFiles.Field<ListView>(form, "SourceTextSubListView").Items.Count);
            // Clear All empties the source list and the DB_1 table in the file. The DB_2 row @NX
            // survives, as checked at the end.
            TestFiles.Call(form, "SourceClearAllButton_Click", form, EventArgs.Empty);
            Assert.Empty(TestFiles.Field<ListView>(form, "SourceTextSubListView").Items);
            Assert.Empty(TestFiles.Table(file, "DB_1_Query_Replacements").Rows);

            TestFiles.WhenShown<DateReplacementForm>(dialog =>
            {
                dialog.Controls["DateToReplaceEditbox"].Text = "@DAY";
                dialog.Controls["DateReplacementEditbox"].Text = "2026-12-13";
                ((Button)dialog.Controls["OKButton"]).PerformClick();
            });
            TestFiles.Call(form, "GlobalDateReplacementMenu_Click", form, EventArgs.Empty);
            TestFiles.WhenShown<TestSubstitutionEditor>(dialog =>
            {
                dialog.Controls["TextToReplaceEditbox"].Text = "@N";
                // With formatted checked, the replacement is a quoted template followed by its
                // arguments. It is stored as typed, with the flag saved as the string true, after
                // @NX at index 1.
                dialog.Controls["ReplacementTextEditbox"].Text = "\"{0}\",7";
                ((CheckBox)dialog.Controls["formattedCheckBox"]).Checked = true;
                ((Button)dialog.Controls["ApplyButton"]).PerformClick();
                ((Button)dialog.Controls["ExitButton"]).PerformClick();
            });
            TestFiles.Call(form, "TargetAddNewButton_Click", form, EventArgs.Empty);
            Assert.Equal(new object[] { "@N", "\"{0}\",7", "true", id }, TestFiles.Table(file, "DB_2_Query_Replacements").Rows[1].ItemArray);
            TestFiles.Field<TabControl>(form, "tabControl1").SelectedIndex = 3;
            TestFiles.Field<TabControl>(form, "tabControl3").SelectedIndex = 1;
            // Item 1 is the @N row just added, so the double-click below edits that row and not
            // @NX. Apply replaces it in place, keeping its index and test id.
            TestFiles.Field<ListView>(form, "TargetTextSubListView").Items[1].Selected = true;
            TestFiles.WhenShown<TestSubstitutionEditor>(dialog =>
            {
                dialog.Controls["TextToReplaceEditbox"].Text = "@M";
                dialog.Controls["ReplacementTextEditbox"].Text = "8";
                ((CheckBox)dialog.Controls["formattedCheckBox"]).Checked = false;
                ((Button)dialog.Controls["ApplyButton"]).PerformClick();
                ((Button)dialog.Controls["ExitButton"]).PerformClick();
            });
            TestFiles.Call(form, "TargetTextSubListView_DoubleClick", form, EventArgs.Empty);

            // The date dialog's two boxes fill the first and second columns of row 0.
            Assert.Equal(new object[] { "@DAY", "2026-12-13" }, TestFiles.Table(file, "Global_Date_Replacement").Rows[0].ItemArray);
            Assert.Equal(new object[] { "@NX", "0", "false", id }, TestFiles.Table(file, "DB_2_Query_Replacements").Rows[0].ItemArray);
            Assert.Equal(new object[] { "@M", "8", "false", id }, TestFiles.Table(file, "DB_2_Query_Replacements").Rows[1].ItemArray);
            form.Dispose();
        }

        [Fact]
        public void ASyntaxFileSavedBySyntaxUtilityColoursItsKeywordsInTheEditor()
        {
            string syntaxFile = Path.Combine(TestFiles.NewFolder(), "sql.xml");
            SyntaxUtility utility = new SyntaxUtility();
            DataGridView grid = TestFiles.Field<DataGridView>(utility, "KeywordGrid");
            // The columns are keyword and colour name. SaveSyntaxFile and OpenSyntaxFile carry
            // them through the same XML file the editor is given below.
            grid.Rows.Add("select", "Blue");
            utility.SaveSyntaxFile(syntaxFile);
            grid.Rows.Clear();
            utility.OpenSyntaxFile(syntaxFile);
            Assert.Equal("Blue", grid.Rows[0].Cells[1].Value);

            EditorForm editor = new EditorForm();
            RichTextBox text = editor.myRichTextBoxExtended.RichTextBox;
            text.Text = "SELECT selected FROM t";
            // Setting syntaxFile after the text colours the existing text at once. The font change
            // that follows checks that the colours outlast it.
            editor.myRichTextBoxExtended.syntaxFile = syntaxFile;
            text.Font = new Font(FontFamily.GenericMonospace, 14);

            // SELECT matches the lower-case keyword, so matching ignores case. At 7, selected
            // contains the keyword but is not a whole word, so it stays uncoloured.
            text.Select(0, 6);
            // Colours are compared as ARGB values because Color equality also compares whether a
            // colour is named.
            Assert.Equal(Color.Blue.ToArgb(), text.SelectionColor.ToArgb());
            text.Select(7, 8);
            Assert.NotEqual(Color.Blue.ToArgb(), text.SelectionColor.ToArgb());
            // Appended text is coloured as it arrives, without setting syntaxFile again.
            text.AppendText(" select");
            text.Select(text.TextLength - 6, 6);
            Assert.Equal(Color.Blue.ToArgb(), text.SelectionColor.ToArgb());
        }

        [Fact]
        public void RecentFilesReopenAFileAfterARestart()
        {
            string first = TestFiles.NewTestFile(TestFiles.NewFolder());
            TestFiles.AddTest(first, "From First", "Ready", "SELECT 1", "SELECT 1", "Data Test", "Equals");
            string second = TestFiles.NewTestFile(TestFiles.NewFolder());
            TestFiles.AddTest(second, "From Second", "Ready", "SELECT 1", "SELECT 1", "Data Test", "Equals");
            // Opening first puts it in the recent list. That list is kept in a file in the
            // application data folder, so it outlasts each MainForm instance.
            TestFiles.OpenInMainForm(first).Dispose();
            new MainForm().Dispose();
            // Stores second under the registry value named by MainForm.currentFilePath. The next
            // MainForm, once shown, opens that file and puts it at the head of the recent list.
            new GetSetRegistry().SetRegistryValue(MainForm.currentFilePath, second);

            MainForm restarted = new MainForm();
            restarted.Show();
            Menu.MenuItemCollection recent = TestFiles.Field<MenuItem>(restarted, "recentFilesMenuItem").MenuItems;
            Assert.Equal(second, recent[0].Text);
            Assert.Equal("From Second", restarted.treeView1.Nodes[0].Text);
            foreach (MenuItem item in recent)
            {
                if (item.Text == first)
                {
                    // Clicking the recent item for first reopens that file in the running form.
                    item.PerformClick();
                }
            }
            Assert.Equal("From First", restarted.treeView1.Nodes[0].Text);
            restarted.Dispose();
        }
    }
}
