/*
 * Writes a test run's results to two files in the results folder, a plain-text log and an XML
 * document. BuildLogfileNames must run first, because it sets both paths and creates the folder.
 * After that, LogResults and LogXmlResults each reopen their file, write one entry and close or
 * save it. Errors are shown in a message box instead of being thrown to the caller.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Xml;
using ADODB;
using Infralution.Licensing;

namespace SqlDbValidator
{
    class Reporting
    {
        public string testLogFileName;
        public string testXmlResultsFileName;
        /// <summary>
        /// Shared writer that each LogResults call opens and closes again, so it holds no file open
        /// between calls.
        /// </summary>
        public StreamWriter swTestLogFile;

        public void BuildLogfileNames(string testName, string startTime)
        {
            // Spaces, slashes and colons become underscores, so a test "Run 1" started at "3:15"
            // gives the base name "Run_1_3_15".
            testLogFileName = testName + " " + startTime;
            testLogFileName = testLogFileName.Replace(" ", "_");
            testLogFileName = testLogFileName.Replace("/", "_");
            testLogFileName = testLogFileName.Replace(":", "_");
            testXmlResultsFileName = testLogFileName;
            // Both files share one base name and differ only in extension.
            testXmlResultsFileName = MainForm.resultsFolderPath + "\\" + testLogFileName + ".xml";
            testLogFileName = MainForm.resultsFolderPath + "\\" + testLogFileName + ".log";

            // The folder is created here so that the first write by either logging method finds
            // its directory.
            if (Directory.Exists(MainForm.resultsFolderPath) == false)
            {
                Directory.CreateDirectory(MainForm.resultsFolderPath);
            }
            
        }

        public void LogResults(string logMessage)
        {
            // method for logging into the log file
            try
            {
                // CreateText starts a new log and AppendText adds to an existing one, so entries
                // build up across calls and runs with the same name.
                if (File.Exists(testLogFileName) == false)
                {
                    swTestLogFile = File.CreateText(testLogFileName);
                }
                else
                {
                    swTestLogFile = File.AppendText(testLogFileName);
                }

                // A message containing the asterisk banner after its first character is written as
                // is; any other message is prefixed with the current time.
                if (logMessage.IndexOf("****************") > 0)
                {
                    swTestLogFile.WriteLine(logMessage);
                }
                else
                {
                    // The timestamp is also stored in the shared MainForm.timeStamp field.
                    MainForm.timeStamp = DateTime.Now.ToString();
                    swTestLogFile.WriteLine(MainForm.timeStamp + " - " + logMessage);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Results logging Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // The writer is closed even after an error, so the next call can reopen the file.
                if (swTestLogFile != null)
                {
                    swTestLogFile.Close();
                }
            }
        }

        public void LogXmlResults(string elementName, string logMessage)
        {
            // Logging results
            XmlDocument resultsXmlDocument;

            try
            {
                resultsXmlDocument = new XmlDocument();
                resultsXmlDocument.XmlResolver = null;
                string currentElementContents;
                
                // On the first call this builds a skeleton with five empty elements under Root and
                // saves it, so the Load below always reads from disk.
                if (File.Exists(testXmlResultsFileName) == false)
                {
                    resultsXmlDocument.PreserveWhitespace = false;
                    XmlNode rootNode = resultsXmlDocument.CreateElement("Root");
                    resultsXmlDocument.AppendChild(rootNode);

                    XmlElement elem = resultsXmlDocument.CreateElement("DB_1_QuerySent");
                    rootNode.AppendChild(elem);
                    elem = resultsXmlDocument.CreateElement("DB_2_QuerySent");
                    rootNode.AppendChild(elem);
                    elem = resultsXmlDocument.CreateElement("DB_1_Dataset");
                    rootNode.AppendChild(elem);
                    elem = resultsXmlDocument.CreateElement("DB_2_Dataset");
                    rootNode.AppendChild(elem);
                    elem = resultsXmlDocument.CreateElement("ResultsText");
                    rootNode.AppendChild(elem);

                    resultsXmlDocument.PreserveWhitespace = false;
                    resultsXmlDocument.Save(testXmlResultsFileName);
                }

                resultsXmlDocument.Load(testXmlResultsFileName);

                // Only the first matching element is used. A name missing from the skeleton makes
                // Item(0) null, and the exception ends in the message box.
                XmlNodeList xmlResultsNodeList = resultsXmlDocument.GetElementsByTagName(elementName);


                // ResultsText collects text by appending to its contents. Every other element is
                // overwritten on each call.
                if (xmlResultsNodeList.Item(0).Name == "ResultsText")
                {
                    currentElementContents = xmlResultsNodeList.Item(0).InnerText;
                    xmlResultsNodeList.Item(0).InnerText = currentElementContents + logMessage;
                }
                else
                {
                    xmlResultsNodeList.Item(0).InnerText = logMessage;
                }

                resultsXmlDocument.Save(testXmlResultsFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Xml results logging Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                resultsXmlDocument = null;
            }

        }
    }
}
