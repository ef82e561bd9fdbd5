using System;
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
            Assert.True(new TestOps().LoadTestFile(file));

            Assert.Equal(0, new TestOps().RunTests());

            Assert.Empty(Directory.GetFiles(folder, "Waiting*"));
            Assert.Equal("Test Passed", ResultsText(folder, "Ready_One"));
            string[] log = File.ReadAllLines(Directory.GetFiles(folder, "Ready_One_*.log")[0]);
            Assert.Equal(3, log.Length);
            foreach (string line in log)
            {
                DateTime.Parse(line.Substring(0, line.IndexOf(" - ")));
            }
            Assert.EndsWith("Ready One - Test Passed.", log[2]);
        }

        [Theory]
        [InlineData("Data Test", "SELECT 2", "SELECT 1")]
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
    }
}
