/*
 * Builds throwaway test files for the tests through the shared MainForm.myDBSerializer, each
 * test's queries going to a SQLite database reached over ODBC in a temporary folder. NewFolder
 * comes first: it sets the static start-up directory and schema file name on MainForm before any
 * file is made. NewTestFile writes the empty settings, AddTest appends Test rows, and Table reads
 * results back. Call and Field reach non-public members by reflection, and WhenShown drives
 * dialogs by polling open forms.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SqlDbValidator;
using Xunit;

namespace SqlDbValidator.Tests
{
    /// <summary>
    /// Makes test files the way File > New does, with SQLite databases reached over ODBC.
    /// </summary>
    static class TestFiles
    {
        public static string NewFolder()
        {
            // The GUID in "N" format gives each call its own folder, so tests do not share files.
            string folder = Path.Combine(Path.GetTempPath(), "sqldbvalidator-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            MainForm.startUpDirectory = AppDomain.CurrentDomain.BaseDirectory;
            MainForm.myDBSerializer.xmlFormatFile = "SQL_DB_Validator_Schema.xml";
            return folder;
        }

        public static string Odbc(string folder)
        {
            // Each side of a test uses the one test.db in the folder unless connection1 is given.
            return "Driver=SQLite3;Database=" + Path.Combine(folder, "test.db");
        }

        /// <summary>A file with the three settings rows that File > New writes, results going to folder.</summary>
        public static string NewTestFile(string folder)
        {
            string file = Path.Combine(folder, "tests.xml");
            DBSerializer serializer = MainForm.myDBSerializer;
            serializer.CreateDataSetXMLFile(file);
            serializer.myDataSet.Tables["Global_Date_Replacement"].Rows.Add(string.Empty, string.Empty);
            serializer.myDataSet.Tables["SyntaxFilePaths"].Rows.Add(string.Empty, string.Empty);
            serializer.myDataSet.Tables["FilePaths"].Rows.Add(folder);
            serializer.myDataSet.AcceptChanges();
            serializer.myDataSet.WriteXml(file);
            return file;
        }

        public static int AddTest(string file, string name, string status, string query1, string query2,
            string testType, string comparison, string dbType1 = "ODBC", string connection1 = null)
        {
            string folder = Path.GetDirectoryName(file);
            // Reloads the file first, so the row joins its saved contents rather than whatever
            // DataSet an earlier call left in the shared serializer.
            MainForm.myDBSerializer.ReadXmlDBFile(file);
            // The second side is always ODBC on the folder's database, and the last column is left
            // empty.
            DataRow row = MainForm.myDBSerializer.myDataSet.Tables["Test"].Rows.Add(name, status,
                query1, connection1 ?? Odbc(folder), "30", dbType1,
                query2, Odbc(folder), "30", "ODBC", testType, comparison, string.Empty);
            MainForm.myDBSerializer.UpdateXmlDBFile(file);
            // Test_Id is not passed in, so its value is whatever the Test table gives the row when
            // it is added.
            return (int)row["Test_Id"];
        }

        public static DataTable Table(string file, string table)
        {
            DataSet dataSet = new DataSet();
            // A fresh DataSet with the schema from the build directory leaves the shared
            // serializer untouched.
            dataSet.ReadXmlSchema(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SQL_DB_Validator_Schema.xml"));
            dataSet.ReadXml(file);
            return dataSet.Tables[table];
        }

        public static object Call(object target, string method, params object[] arguments)
        {
            // An unknown method name makes GetMethod return null, so the Invoke call throws.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, arguments);
        }

        public static T Field<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .GetValue(target);
        }

        /// <summary>The main window with the file open, as File > Open leaves it.</summary>
        public static MainForm OpenInMainForm(string file)
        {
            MainForm form = new MainForm();
            form.Show();
            Assert.True((bool)Call(form, "OpenFile", file));
            return form;
        }

        /// <summary>Acts on the next dialog of type T once it is shown, as a user would.</summary>
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, so it fires while a modal dialog runs
            // its message loop.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is T && open.Visible)
                    {
                        // Stopping before act means the action runs once, on the first visible T
                        // found.
                        timer.Stop();
                        act((T)open);
                        return;
                    }
                }
            };
            timer.Start();
        }
    }
}
