/*
 * Keeps a test database as a DataSet named TestsDB bound to an XmlDataDocument, with its tables
 * shaped by a schema file in the startup directory. Creating or loading replaces the DataSet,
 * reads the schema, then binds a new document to it. Saving writes that document, so it needs
 * myDoc, which only a prior create or load sets. Caught errors are shown in message boxes instead
 * of being thrown.
 */
using System.IO;
using System.Xml;
using System.Data;
using System.Windows.Forms;

namespace SqlDbValidator
{
    public class DBSerializer
    {
        public XmlDataDocument myDoc;
        /// <summary>
        /// Schema file name, joined to MainForm.startUpDirectory; it must be set before any create
        /// or load.
        /// </summary>
        public string xmlFormatFile;
        public DataSet myDataSet = new DataSet("TestsDB");
   
        //	Save all the Dataset Sets in a Xml Database
        public void UpdateXmlDBFile(string myFileName)
        {
            try
            {
                // Only XmlException is caught, so other write failures reach the caller.
                myDoc.Save(myFileName);
            }
            catch (System.Xml.XmlException XmlWriteEx)
            {
                MessageBox.Show(XmlWriteEx.Message, "XML File Load Error.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        
        //	Initialise an empty Xml Database
        public void CreateDataSetXMLFile(string myFileName)
        {
            // A fresh DataSet keeps tables and rows from the previous file from carrying over.
            if (myDataSet != null)
            {
                myDataSet.Dispose();
                myDataSet = null;
                myDataSet = new DataSet("TestsDB"); 
            }
            try
            {
                myDataSet.ReadXmlSchema(MainForm.startUpDirectory + "\\" + xmlFormatFile);
                myDoc = new XmlDataDocument(myDataSet);
                // Only the schema has been read, so the file gets the structure with no rows.
                myDataSet.WriteXml(myFileName);
            }
            catch (System.Security.SecurityException SecEx)
            {
                MessageBox.Show(SecEx.Message, "XML File Creation Error.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
  
        //	Load an Xml Database
        public void ReadXmlDBFile(string myFileName)
        {
            if (myDataSet != null)
            {
                myDataSet.Dispose();
                myDataSet = null;
                myDataSet = new DataSet("TestsDB");   
            }
            // This runs outside the try, so a missing or bad schema file throws to the caller.
            myDataSet.ReadXmlSchema(MainForm.startUpDirectory + "\\" + xmlFormatFile);
            myDoc = new XmlDataDocument(myDataSet);
            // With no resolver, external DTDs or entities in the file are not fetched.
            myDoc.XmlResolver = null;
            try
            {
                myDoc.Load(myFileName);
            }
            catch (System.Xml.XmlException XmlReadEx)
            {
                MessageBox.Show(XmlReadEx.Message, "XML File Load Error.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (System.IO.IOException FileReadEx)
            {
                MessageBox.Show(FileReadEx.Message, "File Load Error.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            // Mono's XmlDataDocument leaves the Test_Id counter on a loaded id equal to the seed,
            // so a new test would take an id already used; the seed is moved past the loaded ids.
            DataTable myTestTable = myDataSet.Tables["Test"];
            // With no rows MAX gives DBNull, which the int cast would reject, so the seed stays
            // put.
            if (myTestTable.Rows.Count > 0)
            {
                // For loaded ids 1, 2 and 5, MAX is 5, so the next new test gets id 6.
                myTestTable.Columns["Test_Id"].AutoIncrementSeed = (int)myTestTable.Compute("MAX(Test_Id)", "") + 1;
            }
        }
    }
}
