/*
 * Runs tests without MainForm, through TestOps and ExecuteTest, and checks the log and XML result
 * files written to each test's folder. LoadedFile gives every test a new folder and test file,
 * plus a fresh static MainForm.myProgressBar and myTreeView for the run to use with no form open.
 * Each test is added to the file, the file is loaded, and the tests are run either all together or
 * one by name.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace SqlDbValidator.Tests
{
    public class RunTests
    {
        private static string LoadedFile(out string folder)
        {
            folder = TestFiles.NewFolder();
            string file = TestFiles.NewTestFile(folder);
            MainForm.myProgressBar = new ProgressBar();
            MainForm.myTreeView = new TreeView();
            return file;
        }

        /// <summary>
        /// Reads the ResultsText node of the first result XML whose name starts with the given test
        /// name. Callers pass the name with spaces written as underscores.
        /// </summary>
        private static string ResultsText(string folder, string test)
        {
            XmlDocument result = new XmlDocument();
            result.Load(Directory.GetFiles(folder, test + "_*.xml")[0]);
            return result.SelectSingleNode("Root/ResultsText").InnerText;
        }

        [Fact]
        public void CommandLineRunRunsOnlyReadyTestsAndTimesEachLogLine()
        {
            string folder;
            string file = LoadedFile(out folder);
            TestFiles.AddTest(file, "Ready One", "Ready", "SELECT 1", "SELECT 1", "Data Test", "Equals");
            TestFiles.AddTest(file, "Waiting", "Not Ready", "SELECT 1", "SELECT 1", "Data Test", "Equals");
            TestFiles.AddTest(file, "Null One", "Ready", "SELECT NULL", "SELECT 1", "Data Test", "Equals");
            Assert.True(new TestOps().LoadTestFile(file));

            // RunTests returns 0 here even though Null One fails.
            Assert.Equal(0, new TestOps().RunTests());

            Assert.Empty(Directory.GetFiles(folder, "Waiting*"));
            Assert.Equal("Test Passed", ResultsText(folder, "Ready_One"));
            // NULL against 1 counts as a failure, not a match.
            Assert.Equal("Test Failed", ResultsText(folder, "Null_One"));
            string[] log = File.ReadAllLines(Directory.GetFiles(folder, "Ready_One_*.log")[0]);
            // There are three log lines, and each starts with a timestamp that DateTime.Parse
            // accepts before the first " - ". The last line gives the outcome.
            Assert.Equal(3, log.Length);
            foreach (string line in log)
            {
                DateTime.Parse(line.Substring(0, line.IndexOf(" - ")));
            }
            Assert.EndsWith("Ready One - Test Passed.", log[2]);
        }

        /// <summary>
        /// Data Test compares the returned values, 10 against 9, while Record Count Test compares
        /// row counts, 2 against 1. Swapping the queries makes database 1 the smaller side, and the
        /// test fails.
        /// </summary>
        [Theory]
        [InlineData("Data Test", "SELECT 10", "SELECT 9")]
        [InlineData("Record Count Test", "SELECT 1 UNION ALL SELECT 2", "SELECT 1")]
        public void GreaterThanPassesOnlyWhereDatabase1IsGreater(string testType, string greater, string smaller)
        {
            string folder;
            string file = LoadedFile(out folder);
            TestFiles.AddTest(file, "More", "Ready", greater, smaller, testType, "Greater Than");
            TestFiles.AddTest(file, "Less", "Ready", smaller, greater, testType, "Greater Than");
            new TestOps().LoadTestFile(file);

            Assert.True(new ExecuteTest().RunTest("More"));
            Assert.False(new ExecuteTest().RunTest("Less"));
        }

        [Fact]
        public void OleDbRunsThroughTheOdbcProviderAndAnyOtherProviderIsLoggedAsUnavailable()
        {
            string folder;
            string file = LoadedFile(out folder);
            string database = Path.Combine(folder, "test.db");
            // Extended Properties holds the whole ODBC connection string for the SQLite3 driver.
            TestFiles.AddTest(file, "Msdasql", "Ready", "SELECT 1", "SELECT 1", "Data Test", "Equals", "OLEDB",
                "Provider=MSDASQL;Extended Properties=\"Driver=SQLite3;Database=" + database + "\"");
            // MSDASQL.1 still matches the MSDASQL prefix. With no Extended Properties, Provider
            // and Persist Security Info are removed, and Driver and Database go to ODBC.
            TestFiles.AddTest(file, "Stripped", "Ready", "SELECT 1", "SELECT 1", "Data Test", "Equals", "OLEDB",
                "Provider=MSDASQL.1;Persist Security Info=False;Driver=SQLite3;Database=" + database);
            TestFiles.AddTest(file, "Jet", "Ready", "SELECT 1", "SELECT 1", "Data Test", "Equals", "OLEDB",
                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + database);
            new TestOps().LoadTestFile(file);

            Assert.True(new ExecuteTest().RunTest("Msdasql"));
            Assert.True(new ExecuteTest().RunTest("Stripped"));
            Assert.False(new ExecuteTest().RunTest("Jet"));
            Assert.Contains("Microsoft.Jet.OLEDB.4.0' is not available here", ResultsText(folder, "Jet"));
        }

        [Fact]
        public void QueriesTakeTheDateReplacementAndTheirOwnSubstitutionsFormattedByTemplate()
        {
            string folder;
            string file = LoadedFile(out folder);
            int id = TestFiles.AddTest(file, "Substituted", "Ready", "SELECT @DAY, @N, @F", "SELECT @DAY, 7, 12", "Data Test", "Equals");
            int other = TestFiles.AddTest(file, "Other", "Ready", "SELECT 1", "SELECT 1", "Data Test", "Equals");
            MainForm.myDBSerializer.ReadXmlDBFile(file);
            DataSet tests = MainForm.myDBSerializer.myDataSet;
            // This row maps @DAY to a quoted date, which is substituted like any other text.
            tests.Tables["Global_Date_Replacement"].Rows[0].ItemArray = new object[] { "@DAY", "'2026-12-13'" };
            tests.Tables["DB_1_Query_Replacements"].Rows.Add("@N", "7", "false", id);
            // For a formatted replacement, the template {0}{1} with arguments 1 and 2 gives 12, so
            // @F becomes 12.
            tests.Tables["DB_1_Query_Replacements"].Rows.Add("@F", "\"{0}{1}\",1,2", "true", id);
            // Other's @N gives 8, but Substituted must take only its own row's 7.
            tests.Tables["DB_1_Query_Replacements"].Rows.Add("@N", "8", "false", other);
            MainForm.myDBSerializer.UpdateXmlDBFile(file);
            new TestOps().LoadTestFile(file);

            Assert.True(new ExecuteTest().RunTest("Substituted"));

            XmlDocument result = new XmlDocument();
            result.Load(Directory.GetFiles(folder, "Substituted_*.xml")[0]);
            Assert.Equal("SELECT '2026-12-13', 7, 12", result.SelectSingleNode("Root/DB_1_QuerySent").InnerText);
        }

        [Fact]
        public void AFailedQueryFailsTheTestAndColoursItRed()
        {
            string folder;
            string file = LoadedFile(out folder);
            TestFiles.AddTest(file, "Broken", "Ready", "SELECT FROM", "SELECT 1", "Data Test", "Equals");
            new TestOps().LoadTestFile(file);
            // A node carrying the test's name in the static tree is the one the run colours.
            TreeNode node = MainForm.myTreeView.Nodes.Add("Broken");

            Assert.False(new ExecuteTest().RunTest("Broken"));

            Assert.Equal(System.Drawing.Color.Red, node.ForeColor);
            Assert.Contains("Exception occurred for DB 1 query.", ResultsText(folder, "Broken"));
            // The third log line reports the failure to get DB 1 data instead of a verdict.
            Assert.EndsWith("Broken - Test failed to get DB 1 data.", File.ReadAllLines(Directory.GetFiles(folder, "Broken_*.log")[0])[2]);
        }

        [Fact]
        public void DateTestComparesEachDatabase2DateWithTheDateTextAndNamesTheRowThatDiffers()
        {
            string folder;
            string file = LoadedFile(out folder);
            // TestFiles.Odbc(folder) gives the connection the tests query, so the tables made here
            // are the ones their queries read.
            using (OdbcConnection database = new OdbcConnection(TestFiles.Odbc(folder)))
            {
                database.Open();
                new OdbcCommand("CREATE TABLE days (day TIMESTAMP); INSERT INTO days VALUES ('2026-12-13 00:00:00'); INSERT INTO days VALUES ('2026-12-14 00:00:00'); CREATE TABLE later (day TIMESTAMP); INSERT INTO later VALUES ('2027-01-05 00:00:00')", database).ExecuteNonQuery();
            }
            TestFiles.AddTest(file, "First Day", "Ready", "SELECT 1", "SELECT day FROM days LIMIT 1", "Date Test", "Equals");
            TestFiles.AddTest(file, "Both Days", "Ready", "SELECT 1", "SELECT day FROM days", "Date Test", "Equals");
            TestFiles.AddTest(file, "Next Year", "Ready", "SELECT 1", "SELECT day FROM later", "Date Test", "Greater Than");
            MainForm.myDBSerializer.ReadXmlDBFile(file);
            // The Date Test reads its date text from the first column of the replacement row.
            // DateTime.ToString writes that text in the current culture.
            MainForm.myDBSerializer.myDataSet.Tables["Global_Date_Replacement"].Rows[0][0] = new DateTime(2026, 12, 13).ToString();
            MainForm.myDBSerializer.UpdateXmlDBFile(file);
            new TestOps().LoadTestFile(file);

            Assert.True(new ExecuteTest().RunTest("First Day"));
            // Row 1 matches the date text, but row 2 holds the next day. The log names the
            // mismatch as Row 2 Column 1, counting from 1.
            Assert.False(new ExecuteTest().RunTest("Both Days"));
            // Under Greater Than, a database 2 date later than the date text fails.
            Assert.False(new ExecuteTest().RunTest("Next Year"));
            string[] log = File.ReadAllLines(Directory.GetFiles(folder, "Both_Days_*.log")[0]);
            Assert.EndsWith("= error in compare of Row 2 Column 1", log[2]);
        }
    }
}
