/*
 * Exercises MainForm as a user would, on a fresh test file for each test: tree edits, tabs filled
 * from the selected test, and runs started from the form. Each is checked against the file read
 * back or the result files in the test's folder. Handlers are called by name through
 * TestFiles.Call, with the form or a button as sender, and dialogs are answered through
 * TestFiles.WhenShown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SqlDbValidator.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Types the text into every TextBox placed directly on the dialog, not into boxes nested
        /// in panels, then clicks its AcceptButton. The dialog must have an AcceptButton set.
        /// </summary>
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

        /// <summary>
        /// Returns the texts of the top-level nodes in display order, so a whole ordering can be
        /// compared in one assert.
        /// </summary>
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
            // First is selected again so that the copy takes First rather than Second.
            form.treeView1.SelectedNode = form.treeView1.Nodes[0];
            TestFiles.WhenShown<NewTestName>(dialog => Answer(dialog, "Third"));
            // The same handler copies when the sender is the copy button, so Third gets First's
            // queries. Second was made with the form as sender, so it starts blank and Not Ready.
            TestFiles.Call(form, "NewButton_Click", TestFiles.Field<Button>(form, "copyButton"), EventArgs.Empty);

            // New tests go to the end of the tree and of the file, whichever test is selected.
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

        [Fact]
        public void TreeEditsMoveRenameAndRemoveTestsInTheFile()
        {
            string file = TestFiles.NewTestFile(TestFiles.NewFolder());
            TestFiles.AddTest(file, "A", "Ready", "SELECT 1", "SELECT 1", "Data Test", "Equals");
            TestFiles.AddTest(file, "B", "Ready", "SELECT 2", "SELECT 2", "Data Test", "Equals");
            TestFiles.AddTest(file, "C", "Ready", "SELECT 3", "SELECT 3", "Data Test", "Equals");
            MainForm form = TestFiles.OpenInMainForm(file);

            form.treeView1.SelectedNode = form.treeView1.Nodes[0];
            // Move Down swaps the selected test with the next one. The selection follows it, so
            // Move Up brings A back.
            TestFiles.Call(form, "MoveDownButton_Click", form, EventArgs.Empty);
            Assert.Equal(new[] { "B", "A", "C" }, Names(form.treeView1));
            TestFiles.Call(form, "MoveUpButton_Click", form, EventArgs.Empty);
            Assert.Equal(new[] { "A", "B", "C" }, Names(form.treeView1));
            // A is already first, so this Move Up leaves the order unchanged, as the file rows
            // below confirm.
            TestFiles.Call(form, "MoveUpButton_Click", form, EventArgs.Empty);
            TestFiles.Call(form, "StatusLabel_Click", form, EventArgs.Empty);

            // The label-edit handlers are called directly, so the TreeView never applies the label
            // itself. The test sets the node text as a real edit would.
            TestFiles.Call(form, "treeView1_BeforeLabelEdit", form, new NodeLabelEditEventArgs(form.treeView1.SelectedNode, "A"));
            TestFiles.Call(form, "treeView1_AfterLabelEdit", form, new NodeLabelEditEventArgs(form.treeView1.SelectedNode, "Renamed"));
            form.treeView1.SelectedNode.Text = "Renamed";
            form.treeView1.SelectedNode = form.treeView1.Nodes[2];
            TestFiles.Call(form, "RemoveButton_Click", form, EventArgs.Empty);
            TestFiles.Call(form, "StatusLabel_Click", form, EventArgs.Empty);

            DataTable tests = TestFiles.Table(file, "Test");
            Assert.Equal(2, tests.Rows.Count);
            Assert.Equal("Renamed", tests.Rows[0]["Test_Name"]);
            Assert.Equal("Passed", tests.Rows[0]["Status"]);
            Assert.Equal("SELECT 1", tests.Rows[0]["DB_1_Query"]);
            Assert.Equal("B", tests.Rows[1]["Test_Name"]);
            Assert.Equal("SELECT 2", tests.Rows[1]["DB_1_Query"]);
            form.Dispose();
        }

        [Fact]
        public void SelectingATestFillsTheTabsAndEditsAreWrittenToTheFile()
        {
            string file = TestFiles.NewTestFile(TestFiles.NewFolder());
            TestFiles.AddTest(file, "A", "Not Ready", "SELECT 1", "SELECT 2", "Record Count Test", "Less Than");
            TestFiles.AddTest(file, "B", "Ready", "SELECT 3", "SELECT 4", "Data Test", "Equals");
            MainForm form = TestFiles.OpenInMainForm(file);

            form.treeView1.SelectedNode = form.treeView1.Nodes[0];
            // Selecting a node fills the query boxes and sets the test type and comparison radio
            // buttons from that test's row.
            Assert.Equal("SELECT 1", TestFiles.Field<RichTextBox>(form, "SourceQueryTextbox").Text);
            Assert.Equal("SELECT 2", TestFiles.Field<RichTextBox>(form, "TargetQueryTextbox").Text);
            Assert.True(TestFiles.Field<RadioButton>(form, "RecordCountRadiobutton").Checked);
            Assert.True(TestFiles.Field<RadioButton>(form, "ComparisonLessThanRadiobutton").Checked);

            TestFiles.Call(form, "StatusLabel_Click", form, EventArgs.Empty);
            // After one status click, the Not Ready test shows black, and its row is saved as
            // Ready, as checked below.
            Assert.Equal(Color.Black, form.treeView1.Nodes[0].ForeColor);
            // The editor opened by double-clicking the query box is answered by setting its text
            // and closing it. That text ends up in DB_1_Query.
            TestFiles.WhenShown<EditorForm>(editor =>
            {
                editor.myRichTextBoxExtended.RichTextBox.Text = "SELECT 5";
                editor.Close();
            });
            TestFiles.Call(form, "SourceQueryTextbox_DoubleClick", form, EventArgs.Empty);
            // No real focus change happens in the test, so the lost-focus handler is called by
            // hand.
            TestFiles.Call(form, "SourceQueryTextbox_LostFocus", form, EventArgs.Empty);
            TestFiles.Field<RadioButton>(form, "DataTypeRadiobutton").Checked = true;
            TestFiles.Field<RadioButton>(form, "SourceOLEDBButton").Checked = true;
            // Setting Checked does not raise Click, so the click handler is called after both
            // buttons are set.
            TestFiles.Call(form, "DataTypeRadiobutton_Click", form, EventArgs.Empty);
            // By the time the selection moves to B, A's edits are already in the file, as the row
            // read below shows.
            form.treeView1.SelectedNode = form.treeView1.Nodes[1];
            Assert.Equal("SELECT 3", TestFiles.Field<RichTextBox>(form, "SourceQueryTextbox").Text);

            DataRow saved = TestFiles.Table(file, "Test").Rows[0];
            Assert.Equal("Ready", saved["Status"]);
            Assert.Equal("SELECT 5", saved["DB_1_Query"]);
            Assert.Equal("Data Test", saved["Test_Type"]);
            Assert.Equal("OLEDB", saved["DB_1_DB_Type"]);
            form.Dispose();
        }

        /// <summary>
        /// AddTest leaves the tests in the static serializer's data set. Notes are set on each row
        /// there and written out before the form opens. useConcurrency is static and is set after
        /// the form opens.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void RunRunsTheCheckedReadyTestsAndResultsCanBeShownAndDeleted(bool concurrently)
        {
            string folder = TestFiles.NewFolder();
            string file = TestFiles.NewTestFile(folder);
            TestFiles.AddTest(file, "Pass", "Ready", "SELECT 1", "SELECT 1", "Data Test", "Equals");
            TestFiles.AddTest(file, "Fail", "Ready", "SELECT 1", "SELECT 2", "Data Test", "Equals");
            TestFiles.AddTest(file, "Also Pass", "Ready", "SELECT 1 UNION ALL SELECT 2", "SELECT 3 UNION ALL SELECT 4", "Record Count Test", "Equals");
            TestFiles.AddTest(file, "Waiting", "Not Ready", "SELECT 1", "SELECT 1", "Data Test", "Equals");
            foreach (DataRow test in MainForm.myDBSerializer.myDataSet.Tables["Test"].Rows)
            {
                test["Notes"] = "Kept";
            }
            MainForm.myDBSerializer.UpdateXmlDBFile(file);
            MainForm form = TestFiles.OpenInMainForm(file);
            MainForm.useConcurrency = concurrently;
            form.treeView1.SelectedNode = form.treeView1.Nodes[0];

            TestFiles.Call(form, "SelectAllButton_Click", form, EventArgs.Empty);
            // Only checked tests marked Ready run, three of the four. So the progress bar ends at
            // 3 and Waiting leaves no result file.
            TestFiles.Call(form, "RunButton_Click", form, EventArgs.Empty);

            // Green marks a pass and red a failure. Also Pass compares row counts, two against
            // two.
            Assert.Equal(Color.Green, form.treeView1.Nodes[0].ForeColor);
            Assert.Equal(Color.Red, form.treeView1.Nodes[1].ForeColor);
            Assert.Equal(Color.Green, form.treeView1.Nodes[2].ForeColor);
            Assert.Equal(3, form.progressBar1.Value);
            Assert.Empty(System.IO.Directory.GetFiles(folder, "Waiting*"));

            form.treeView1.SelectedNode = form.treeView1.Nodes[2];
            ListBox results = TestFiles.Field<ListBox>(form, "SelectRunListbox");
            // Selecting Also Pass lists its run's .log and .xml. The loop picks each one by its
            // extension, so their order does not matter.
            Assert.Equal(2, results.Items.Count);
            RichTextBox resultsText = TestFiles.Field<RichTextBox>(form, "ResultsTextBox");
            foreach (string result in new[] { ".log", ".xml" })
            {
                results.SelectedIndex = ((string)results.Items[0]).EndsWith(result) ? 0 : 1;
                TestFiles.Call(form, "SelectRunButton_Click", form, EventArgs.Empty);
                Assert.Contains(result == ".xml" ? "Test Passed" : "Also Pass - Begin test run.", resultsText.Text);
            }
            // Showing a result also fills the sent-query box with that run's database 2 query.
            Assert.Equal("SELECT 3 UNION ALL SELECT 4", TestFiles.Field<RichTextBox>(form, "TargetQuerySentTextbox").Text);
            // Deletes the selected result, the .xml chosen in the last loop pass, leaving one
            // Also_Pass file. Spaces in test names become underscores in file names.
            TestFiles.Call(form, "DeleteButton_Click", form, EventArgs.Empty);
            Assert.Single(System.IO.Directory.GetFiles(folder, "Also_Pass*"));
            // The run leaves Notes untouched, in the form and in the file.
            Assert.Equal("Kept", TestFiles.Field<RichTextBox>(form, "NotesTextBox").Text);
            Assert.Equal("Kept", TestFiles.Table(file, "Test").Rows[0]["Notes"]);
            form.Dispose();
        }

        [Fact]
        public void StopDuringAConcurrentRunDropsTheTestsNotYetStarted()
        {
            string folder = TestFiles.NewFolder();
            string file = TestFiles.NewTestFile(folder);
            foreach (string name in new[] { "A", "B", "C" })
            {
                // Each source query counts to a million with a recursive query, so each test takes
                // time to finish. Both sides give 1000000, so a test that completes would pass.
                TestFiles.AddTest(file, name, "Ready", "WITH RECURSIVE c(x) AS (SELECT 1 UNION ALL SELECT x + 1 FROM c WHERE x < 1000000) SELECT count(*) FROM c",
                    "SELECT 1000000", "Data Test", "Equals");
            }
            MainForm form = TestFiles.OpenInMainForm(file);
            MainForm.useConcurrency = true;
            // With one worker thread, the tests start one at a time.
            form.stpStartInfo.MaxWorkerThreads = 1;
            TestFiles.Call(form, "SelectAllButton_Click", form, EventArgs.Empty);

            // BeginInvoke queues Stop on the form's own thread, which is busy inside
            // RunButton_Click. So Stop runs only after the run is under way and that thread
            // handles messages again.
            form.BeginInvoke(new Action(() => TestFiles.Call(form, "StopButton_Click", form, EventArgs.Empty)));
            TestFiles.Call(form, "RunButton_Click", form, EventArgs.Empty);

            // Only the test already started writes a log. The two not yet started are dropped.
            Assert.Single(System.IO.Directory.GetFiles(folder, "*.log"));
            form.Dispose();
        }
    }
}
