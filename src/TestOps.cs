/*
 * Loads a test definition file into static state on MainForm, then runs the listed tests on a
 * SmartThreadPool. LoadTestFile must run first: it fills the date replacement texts, syntax file
 * paths, results folder and TestNameData. RunTests then queues one work item per ready name in
 * TestNameData. Each work item runs one test through a new ExecuteTest and advances the shared
 * progress bar under MainForm.controlsLock.
 */
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Amib.Threading;

namespace SqlDbValidator
{
    class TestOps
    {

        public int RunTests()
        {
            //run tests here    
            MainForm.myProgressBar.Value = 0;

            int numberOfTests;

            STPStartInfo myStart = new STPStartInfo();
            // Idle timeout is in milliseconds, two minutes here.
            myStart.IdleTimeout = 120000;
            // Run one test at a time when the command line turned concurrency off.
            myStart.MaxWorkerThreads = MainForm.useConcurrency ? 25 : 1;
            myStart.MinWorkerThreads = MainForm.useConcurrency ? 5 : 1;
            myStart.UseCallerCallContext = false;
            myStart.UseCallerHttpContext = false;
            myStart.DisposeOfStateObjects = true;
            myStart.CallToPostExecute = Amib.Threading.CallToPostExecute.Never;
            myStart.PostExecuteWorkItemCallback = null;
            // Starting suspended lets every test be queued and the bar maximum be set before any
            // work item runs. Start then releases them, and WaitForIdle blocks until all have
            // finished.
            myStart.StartSuspended = true;

            SmartThreadPool mySmartThreadPool = new SmartThreadPool(myStart);

            numberOfTests = 0;
            foreach (XmlNode myNode in MainForm.TestNameData)
            {
                // Each name node's next sibling is read as its status. A test whose sibling text
                // is exactly "Not Ready" is neither queued nor counted toward the bar maximum.
                if (myNode.NextSibling.InnerText != "Not Ready")
                {
                    numberOfTests++;
                    State myState = new State();
                    myState.testName = myNode.InnerText;
                    mySmartThreadPool.QueueWorkItem(new WorkItemCallback(StartTest), myState);
                }
            }

            MainForm.myProgressBar.Maximum = numberOfTests;

            mySmartThreadPool.Start();
            mySmartThreadPool.WaitForIdle();
            mySmartThreadPool.Shutdown();

            // Always returns 0; test outcomes are not passed back through this value.
            return 0;
        }

        private class State
        {
            public string testName;
        }

        /// <summary>
        /// Runs on a pool thread. Each call gets its own ExecuteTest, and the lock serializes
        /// progress bar updates from tests running at the same time.
        /// </summary>
        private object StartTest(object state)
        {
            string testName;
            State myState = (State) state;
            ExecuteTest myTestRunner = new ExecuteTest();

            testName = myState.testName;
            myTestRunner.RunTest(testName);

            lock (MainForm.controlsLock)
            {
                MainForm.myProgressBar.Increment(1);
            }

            return null;
        }

        public bool LoadTestFile(string myTestFile)
        {
            bool TestsWereLoaded;

            try
            {
                MainForm.myDBSerializer.ReadXmlDBFile(myTestFile);

                // In this and the next two loops, if a table has several rows, the last row's
                // values win.
                foreach (System.Data.DataRow myRow in MainForm.myDBSerializer.myDataSet.Tables["Global_Date_Replacement"].Rows)
                {
                    MainForm.dateTextToReplace = (string)myRow["Date_Text_To_Replace"];
                    MainForm.dateReplacementText = (string)myRow["Date_Replacement_Text"];
                }

                foreach (System.Data.DataRow myRow in MainForm.myDBSerializer.myDataSet.Tables["SyntaxFilePaths"].Rows)
                {
                    MainForm.database1SyntaxFile = (string)myRow["Database1SyntaxFile"];
                    MainForm.database2SyntaxFile = (string)myRow["Database2SyntaxFile"];
                }

                foreach (System.Data.DataRow myRow in MainForm.myDBSerializer.myDataSet.Tables["FilePaths"].Rows)
                {
                    MainForm.resultsFolderPath = (string)myRow["ResultsFilePath"];
                    // A results path that does not exist falls back to the application's startup
                    // folder.
                    if (!Directory.Exists(MainForm.resultsFolderPath))
                    {
                        MainForm.resultsFolderPath = Application.StartupPath;
                    }
                }

                // Cleared first so that a reload replaces the previous test list instead of
                // appending to it.
                MainForm.TestNameData.Clear();
                foreach (System.Data.DataRow myRow in MainForm.myDBSerializer.myDataSet.Tables["Test"].Rows)
                {
                    MainForm.TestNameData.Add(MainForm.myDBSerializer.myDoc.GetElementFromRow(myRow)["Test_Name"]);
                }

                TestsWereLoaded = true;
            }
            catch (System.IO.IOException myException)
            {
                // Only IOException is handled, with a message box and a false result; other
                // exceptions reach the caller.
                MessageBox.Show(myException.Message, "Error Loading File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TestsWereLoaded = false;
            }

            return TestsWereLoaded;
        }

    }
}
