/*
 * Runs one named test. RunTest looks the test up in the definitions MainForm holds, applies text
 * replacements to its two queries, and loads each query's result into a dataset through
 * GetSourceData and GetTargetData. CompareByTestType then hands those datasets to the check chosen
 * by the test type and logs the outcome together with the query results as XML. The two datasets
 * live in fields shared by these methods, so both loads must finish before the compare, and
 * RunTest clears and disposes them on every exit after the lookup. SetTestNameColor marks the
 * test's tree node green or red, and each failed run past the lookup adds one to
 * MainForm.globalErrorCount.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data.OleDb;

namespace SqlDbValidator
{
    /// <summary>
    /// Keeps the datasets of the latest run in fields; each successful load replaces the matching
    /// field with a new DataSet.
    /// </summary>
    class ExecuteTest
    {
        /// <summary>
        /// Every method here writes through this log, and RunTest names its files through it;
        /// RunTest also passes this same object to CompareByTestType.
        /// </summary>
        public Reporting myReporting = new Reporting();
        /// <summary>
        /// Filled by GetSourceData from the DB 1 query. CompareByTestType sets it to null after a
        /// date test, which keeps it out of the XML log and out of RunTest's cleanup.
        /// </summary>
        private DataSet sourceDS;
        /// <summary>
        /// Filled by GetTargetData from the DB 2 query; every test type reads it, and
        /// CompareByTestType always logs its XML.
        /// </summary>
        private DataSet targetDS;


        #region GetTargetData(string queryString)
        /*
		 * FUNCTION: GetTargetData()
		 * 
		 * TASK: Retrieves target data: RDBMS target
		 * 
		 */
        public bool GetTargetData(string queryString, string targetConnectionString, string targetCommandTimeout, string targetConnectionType)
        {
            // An empty connection string returns false before anything is logged or created, and
            // RunTest then logs the failure; a null one throws here, outside the try. Otherwise
            // the query's first result set becomes one table in a new targetDS, and any failure is
            // logged to the XML results and returns false.
            if (targetConnectionString.Length == 0)
            {
                return false;
            }


            OleDbCommand targetOleCommand;
            // Declared outside the try and kept null until created, so the finally block closes
            // only a connection this call opened.
            OleDbConnection targetOleConnection = null;
            OdbcCommand targetOdbcCommand;
            OdbcConnection targetOdbcConnection = null;
            try
            {
                targetDS = new DataSet();
                if (targetDS == null)
                {
                    myReporting.LogXmlResults("ResultsText", "Couldn't create Dataset object for DB 2 query.");
                    return false;
                }

                // Only the exact text "OLEDB" picks the OLE DB provider; any other value,
                // including an empty one, goes through ODBC.
                switch (targetConnectionType)
                {
                    case "OLEDB":
                        {
                            targetOleConnection = new OleDbConnection(targetConnectionString);
                            targetOleCommand = new OleDbCommand(queryString, targetOleConnection);
                            // The timeout text must be a whole number of seconds; anything else
                            // throws a FormatException, which the general catch logs as a failed
                            // query.
                            targetOleCommand.CommandTimeout = Convert.ToInt32(targetCommandTimeout);

                            targetOleConnection.Open();
                            OleDbDataReader targetReader = targetOleCommand.ExecuteReader();

                            // Adds one table with a generated name; the lookups by that name below
                            // all reach this same table.
                            DataTable targetTable = targetDS.Tables.Add();
                            targetDS.Tables[targetTable.TableName].BeginLoadData();

                            // Moves to the first row, if any, so its values can be read while the
                            // columns are built; the return value is not checked, and the empty
                            // case is decided by HasRows below.
                            targetReader.Read();
                            int t_fieldCount = targetReader.FieldCount;
                            // A field count of zero means the command returned no result set; this
                            // is logged as no results and fails the load.
                            if (t_fieldCount == 0)
                            {
                                targetReader.Close();
                                targetOleConnection.Close();

                                myReporting.LogXmlResults("ResultsText", "No results returned from DB 2 query.");
                                return false;
                            }
                            // Sized from the field count and reused for every row read afterwards.
                            object[] t_theObjectArray = new object[t_fieldCount];
                            DataColumn[] t_theColumn = new DataColumn[t_fieldCount];

                            for (int i = 0; i <= (t_fieldCount - 1); i++)
                            {
                                t_theColumn[i] = new DataColumn();
                                // Each column takes the reader's own field type, so the later
                                // checks see typed values, such as DateTime for DateCheck, rather
                                // than text.
                                t_theColumn[i].DataType = targetReader.GetFieldType(i);

                                string t_theFieldName = targetReader.GetName(i);

                                // A field without a name gets a generated column name so the table
                                // still accepts it.
                                if (t_theFieldName.Length > 0)
                                    t_theColumn[i].ColumnName = t_theFieldName;
                                else
                                    t_theColumn[i].ColumnName = "MyColumn_" + Convert.ToString(i - 1);

                                targetDS.Tables[targetTable.TableName].Columns.Add(t_theColumn[i]);

                                // Checked on the first pass of the column loop, so a query with
                                // columns but no rows fails the load here and never reaches a
                                // check.
                                if (!targetReader.HasRows)
                                {
                                    targetReader.Close();
                                    targetOleConnection.Close();

                                    myReporting.LogXmlResults("ResultsText", "No row results returned for DB 2 query.");
                                    return false;
                                }
                                t_theObjectArray[i] = targetReader.GetValue(i);

                            }

                            // Loads the row read before the loop. Passing true also accepts the
                            // row, and since the table has no primary key each call adds a new
                            // row.
                            targetDS.Tables[targetTable.TableName].LoadDataRow(t_theObjectArray, true);

                            // Reads the remaining rows, refilling the same value array for each.
                            while (targetReader.Read())
                            {
                                for (int i = 0; i <= (t_fieldCount - 1); i++)
                                {
                                    t_theObjectArray[i] = targetReader.GetValue(i);
                                }

                                targetDS.Tables[targetTable.TableName].LoadDataRow(t_theObjectArray, true);
                            }
                            // Restores the constraint checking and index upkeep that BeginLoadData
                            // suspended.
                            targetDS.Tables[targetTable.TableName].EndLoadData();

                            targetReader.Close();
                            targetOleConnection.Close();
                            break;
                        }
                    default:
                        {
                            targetOdbcConnection = new OdbcConnection(targetConnectionString);
                            targetOdbcCommand = new OdbcCommand(queryString, targetOdbcConnection);
                            targetOdbcCommand.CommandTimeout = Convert.ToInt32(targetCommandTimeout);
                            // Sets the ODBC login wait for this connection to 1000 seconds before
                            // Open uses it.
                            targetOdbcConnection.ConnectionTimeout = 1000;

                            targetOdbcConnection.Open();
                            OdbcDataReader targetReader = targetOdbcCommand.ExecuteReader();

                            DataTable targetTable = targetDS.Tables.Add();
                            targetDS.Tables[targetTable.TableName].BeginLoadData();

                            targetReader.Read();
                            int t_fieldCount = targetReader.FieldCount;
                            if (t_fieldCount == 0)
                            {
                                targetReader.Close();
                                targetOdbcConnection.Close();

                                myReporting.LogXmlResults("ResultsText", "No results returned from DB 2 query.");
                                return false;
                            }
                            object[] t_theObjectArray = new object[t_fieldCount];
                            DataColumn[] t_theColumn = new DataColumn[t_fieldCount];

                            for (int i = 0; i <= (t_fieldCount - 1); i++)
                            {
                                t_theColumn[i] = new DataColumn();
                                t_theColumn[i].DataType = targetReader.GetFieldType(i);

                                string t_theFieldName = targetReader.GetName(i);

                                if (t_theFieldName.Length > 0)
                                    t_theColumn[i].ColumnName = t_theFieldName;
                                else
                                    t_theColumn[i].ColumnName = "MyColumn_" + Convert.ToString(i - 1);

                                targetDS.Tables[targetTable.TableName].Columns.Add(t_theColumn[i]);

                                if (!targetReader.HasRows)
                                {
                                    targetReader.Close();
                                    targetOdbcConnection.Close();

                                    myReporting.LogXmlResults("ResultsText", "No row results returned for DB 2 query.");
                                    return false;
                                }
                                t_theObjectArray[i] = targetReader.GetValue(i);
                            }

                            targetDS.Tables[targetTable.TableName].LoadDataRow(t_theObjectArray, true);

                            while (targetReader.Read())
                            {
                                for (int i = 0; i <= (t_fieldCount - 1); i++)
                                {
                                    t_theObjectArray[i] = targetReader.GetValue(i);
                                }

                                targetDS.Tables[targetTable.TableName].LoadDataRow(t_theObjectArray, true);
                            }
                            targetDS.Tables[targetTable.TableName].EndLoadData();

                            targetReader.Close();
                            targetOdbcConnection.Close();
                            break;
                        }
                }
            }
            catch (DataException e)
            {
                // DataException and all other exceptions are handled the same way: a generic line
                // and the exception message go to the XML results, and the finally block still
                // closes the connection.
                myReporting.LogXmlResults("ResultsText", "Exception occurred for DB 2 query.");
                myReporting.LogXmlResults("ResultsText", e.Message);
                return false;
            }
            catch (Exception e)
            {
                myReporting.LogXmlResults("ResultsText", "Exception occurred for DB 2 query.");
                myReporting.LogXmlResults("ResultsText", e.Message);
                return false;
            }
            finally
            {
                // A failed query or row load leaves the connection open; closing it here also
                // closes its reader. Closing a closed connection does nothing.
                if (targetOleConnection != null)
                    targetOleConnection.Close();
                if (targetOdbcConnection != null)
                    targetOdbcConnection.Close();
            }

            // Reached only after the chosen branch loaded at least one row.
            return true;
        }
        #endregion

        #region GetSourceData(string queryString)
        /*
		 * FUNCTION: GetSourceData()
		 * 
		 * TASK: Retrieves source data: RDBMS
		 * 
		 */
        public bool GetSourceData(string queryString, string sourceConnectionString, string sourceCommandTimeout, string sourceConnectionType)
        {
            // Mirrors GetTargetData for the DB 1 side, filling sourceDS and logging DB 1 messages;
            // the same connection-type rule, timeout parsing, empty-result failures and connection
            // cleanup apply.
            if (sourceConnectionString.Length == 0)
            {
                return false;
            }

            OleDbCommand sourceOleCommand;
            OleDbConnection sourceOleConnection = null;
            OdbcCommand sourceOdbcCommand;
            OdbcConnection sourceOdbcConnection = null;
            try
            {
                sourceDS = new DataSet();
                if (sourceDS == null)
                {
                    myReporting.LogXmlResults("ResultsText", "Couldn't create Dataset object for DB 1 query.");
                    return false;
                }

                switch (sourceConnectionType)
                {
                    case "OLEDB":
                        {
                            sourceOleConnection = new OleDbConnection(sourceConnectionString);
                            sourceOleCommand = new OleDbCommand(queryString, sourceOleConnection);
                            sourceOleCommand.CommandTimeout = Convert.ToInt32(sourceCommandTimeout);

                            sourceOleConnection.Open();
                            OleDbDataReader sourceReader = sourceOleCommand.ExecuteReader();

                            DataTable sourceTable = sourceDS.Tables.Add();
                            sourceDS.Tables[sourceTable.TableName].BeginLoadData();

                            sourceReader.Read();
                            int s_fieldCount = sourceReader.FieldCount;
                            // This branch tests for a count below one where the others test for
                            // zero; both catch the case of no result set.
                            if (s_fieldCount < 1)
                            {
                                sourceReader.Close();
                                sourceOleConnection.Close();

                                myReporting.LogXmlResults("ResultsText", "No results returned from DB 1 query.");
                                return false;
                            }
                            object[] s_theObjectArray = new object[s_fieldCount];
                            DataColumn[] s_theColumn = new DataColumn[s_fieldCount];

                            for (int i = 0; i <= (s_fieldCount - 1); i++)
                            {
                                s_theColumn[i] = new DataColumn();
                                s_theColumn[i].DataType = sourceReader.GetFieldType(i);

                                string s_theFieldName = sourceReader.GetName(i);

                                if (s_theFieldName.Length > 0)
                                    s_theColumn[i].ColumnName = s_theFieldName;
                                else
                                    s_theColumn[i].ColumnName = "MyColumn_" + Convert.ToString(i - 1);

                                sourceDS.Tables[sourceTable.TableName].Columns.Add(s_theColumn[i]);

                                if (!sourceReader.HasRows)
                                {
                                    sourceReader.Close();
                                    sourceOleConnection.Close();

                                    myReporting.LogXmlResults("ResultsText", "No row results returned for DB 1 query.");
                                    return false;
                                }
                                s_theObjectArray[i] = sourceReader.GetValue(i);

                            }
                            sourceDS.Tables[sourceTable.TableName].LoadDataRow(s_theObjectArray, true);

                            while (sourceReader.Read())
                            {
                                for (int i = 0; i <= (s_fieldCount - 1); i++)
                                {
                                    s_theObjectArray[i] = sourceReader.GetValue(i);
                                }

                                sourceDS.Tables[sourceTable.TableName].LoadDataRow(s_theObjectArray, true);
                            }
                            sourceDS.Tables[sourceTable.TableName].EndLoadData();

                            sourceReader.Close();
                            sourceOleConnection.Close();
                            break;
                        }
                    default:
                        {
                            sourceOdbcConnection = new OdbcConnection(sourceConnectionString);
                            sourceOdbcCommand = new OdbcCommand(queryString, sourceOdbcConnection);
                            sourceOdbcCommand.CommandTimeout = Convert.ToInt32(sourceCommandTimeout);
                            sourceOdbcConnection.ConnectionTimeout = 1000;

                            sourceOdbcConnection.Open();
                            OdbcDataReader sourceReader = sourceOdbcCommand.ExecuteReader();

                            DataTable sourceTable = sourceDS.Tables.Add();
                            sourceDS.Tables[sourceTable.TableName].BeginLoadData();

                            sourceReader.Read();
                            int s_fieldCount = sourceReader.FieldCount;
                            if (s_fieldCount == 0)
                            {
                                sourceReader.Close();
                                sourceOdbcConnection.Close();

                                myReporting.LogXmlResults("ResultsText", "No results returned from DB 1 query.");
                                return false;
                            }
                            object[] s_theObjectArray = new object[s_fieldCount];
                            DataColumn[] s_theColumn = new DataColumn[s_fieldCount];

                            for (int i = 0; i <= (s_fieldCount - 1); i++)
                            {
                                s_theColumn[i] = new DataColumn();
                                s_theColumn[i].DataType = sourceReader.GetFieldType(i);

                                string s_theFieldName = sourceReader.GetName(i);

                                if (s_theFieldName.Length > 0)
                                    s_theColumn[i].ColumnName = s_theFieldName;
                                else
                                    s_theColumn[i].ColumnName = "MyColumn_" + Convert.ToString(i - 1);

                                sourceDS.Tables[sourceTable.TableName].Columns.Add(s_theColumn[i]);

                                if (!sourceReader.HasRows)
                                {
                                    sourceReader.Close();
                                    sourceOdbcConnection.Close();

                                    myReporting.LogXmlResults("ResultsText", "No row results returned for DB 1 query.");
                                    return false;
                                }
                                s_theObjectArray[i] = sourceReader.GetValue(i);

                            }
                            sourceDS.Tables[sourceTable.TableName].LoadDataRow(s_theObjectArray, true);

                            while (sourceReader.Read())
                            {
                                for (int i = 0; i <= (s_fieldCount - 1); i++)
                                {
                                    s_theObjectArray[i] = sourceReader.GetValue(i);
                                }

                                sourceDS.Tables[sourceTable.TableName].LoadDataRow(s_theObjectArray, true);
                            }
                            sourceDS.Tables[sourceTable.TableName].EndLoadData();

                            sourceReader.Close();
                            sourceOdbcConnection.Close();
                            break;
                        }
                }
            }
            catch (DataException e)
            {
                myReporting.LogXmlResults("ResultsText", "Exception occurred for DB 1 query.");
                myReporting.LogXmlResults("ResultsText", e.Message);
                return false;
            }
            catch (Exception e)
            {
                myReporting.LogXmlResults("ResultsText", "Exception occurred for DB 1 query.");
                myReporting.LogXmlResults("ResultsText", e.Message);
                return false;
            }
            finally
            {
                // A failed query or row load leaves the connection open; closing it here also
                // closes its reader. Closing a closed connection does nothing.
                if (sourceOleConnection != null)
                    sourceOleConnection.Close();
                if (sourceOdbcConnection != null)
                    sourceOdbcConnection.Close();
            }

            return true;
        }
        #endregion

        #region RunTest(string testToRun)
        /*
		 * FUNCTION: RunTest()
		 * 
		 * TASK: Controls test run
		 * 
		 */
        public bool RunTest(string testToRun)
        {
            string tempString, tempString2;
            string[] values;
            bool successFlag;

            // The start time, formatted with the current culture, feeds the log file names, so
            // those names follow the machine's date and time format.
            string sDate = System.DateTime.Now.ToString(System.Globalization.CultureInfo.CurrentCulture);
            string EndDate = sDate;


            // Get the run date/time to use as the underlying file name.
            myReporting.BuildLogfileNames(testToRun, EndDate);

            // Stays false unless the lookup below finds a row whose Test_Name matches exactly,
            // which is how a missing test is detected.
            successFlag = false;
            myReporting.LogResults("****************************************************************");
            myReporting.LogResults(testToRun + " - Begin test run.");

            string testStatus = string.Empty;
            string v_query1 = string.Empty;
            string v_connectionString1 = string.Empty;
            string v_commandTimeout1 = string.Empty;
            string v_connectionType1 = string.Empty;
            string v_query2 = string.Empty;
            string v_connectionString2 = string.Empty;
            string v_commandTimeout2 = string.Empty;
            string v_connectionType2 = string.Empty;
            string v_testType = string.Empty;
            string v_resultsLogic = string.Empty;
            string v_testNotes = string.Empty;
            int v_testId = 0;

            // The comma separates the arguments of formatted replacement text and is also trimmed
            // from their start.
            char[] delimiters1 = new char[] { ',' };
            try
            {
                // Every row with a matching name is processed, so if names repeat, the last
                // match's queries and settings win. Each field is cast directly to string or int,
                // so a DBNull value throws and is handled by the outer catch.
                foreach (DataRow t_DataRow1 in MainForm.myDBSerializer.myDataSet.Tables["Test"].Rows)
                {
                    if ((string)t_DataRow1["Test_Name"] == testToRun)
                    {
                        testStatus = (string)t_DataRow1["Status"];
                        v_query1 = (string)t_DataRow1["DB_1_Query"];
                        v_connectionString1 = (string)t_DataRow1["DB_1_Connection_String"];
                        v_commandTimeout1 = (string)t_DataRow1["DB_1_Command_Timeout"];
                        v_connectionType1 = (string)t_DataRow1["DB_1_DB_Type"];

                        v_query2 = (string)t_DataRow1["DB_2_Query"];
                        v_connectionString2 = (string)t_DataRow1["DB_2_Connection_String"];
                        v_commandTimeout2 = (string)t_DataRow1["DB_2_Command_Timeout"];
                        v_connectionType2 = (string)t_DataRow1["DB_2_DB_Type"];

                        v_testType = (string)t_DataRow1["Test_Type"];
                        // MainForm stores the operator's name; the checks switch on its symbol.
                        switch ((string)t_DataRow1["Comparison_Operator"])
                        {
                            case "Not Equals": v_resultsLogic = "!="; break;
                            case "Less Than": v_resultsLogic = "<<"; break;
                            case "Greater Than": v_resultsLogic = ">>"; break;
                            case "Less Or Equals": v_resultsLogic = "<="; break;
                            case "Greater Or Equals": v_resultsLogic = ">="; break;
                            default: v_resultsLogic = "="; break;
                        }
                        v_testNotes = (string)t_DataRow1["Notes"];
                        // Test_Id links this test to its rows in the two replacement tables below.
                        v_testId = (int)t_DataRow1["Test_Id"];

                        // Replace for date tokens.
                        if (MainForm.dateTextToReplace.Length > 0)
                        {
                            // The date token is replaced first, in both queries, so per-test
                            // replacement keys are matched against text that already carries the
                            // substitution. DateCheck later uses the same token text as its date
                            // parameter.
                            v_query1 = v_query1.Replace(MainForm.dateTextToReplace, MainForm.dateReplacementText);
                            v_query2 = v_query2.Replace(MainForm.dateTextToReplace, MainForm.dateReplacementText);
                        }

                        // Replace for DB_1 Query replace text.
                        foreach (DataRow t_DataRow2 in MainForm.myDBSerializer.myDataSet.Tables["DB_1_Query_Replacements"].Rows)
                        {
                            // Only replacement rows for this test's id apply. They run in table
                            // order, so a later replacement can act on text an earlier one
                            // inserted.
                            if (v_testId == (int)t_DataRow2["Test_Id"])
                            {
                                tempString = (string)t_DataRow2["DB_1_Replacement_Text"];

                                // Formatted text is a quoted format string followed by
                                // comma-separated arguments, and only the exact flag value "true"
                                // enables this. For the text "{0}_{1}",x,y the part up to the last
                                // quote is "{0}_{1}" and the rest is ,x,y; trimming the leading
                                // comma and spaces and splitting on commas gives x and y,
                                // formatting gives "x_y", and trimming the outer quotes leaves
                                // x_y. An argument therefore cannot contain a comma.
                                if ((string)t_DataRow2["DB_1_Formatted_Text"] == "true")
                                {
                                    tempString2 = tempString;
                                    char[] delimiters2 = new char[] { '"' };
                                    // With no quote at all, LastIndexOf gives -1, so the format
                                    // string is empty and the replacement becomes empty text.
                                    string replace_text = tempString2.Substring(0, tempString2.LastIndexOf('"') + 1);
                                    tempString2 = tempString2.Substring(tempString2.LastIndexOf('"') + 1);
                                    tempString2 = tempString2.TrimStart(delimiters1);
                                    tempString2 = tempString2.Trim();
                                    values = tempString2.Split(delimiters1);
                                    // A placeholder numbered beyond the argument count throws a
                                    // FormatException, which the outer catch reports as an error
                                    // in the test run.
                                    tempString = string.Format(replace_text, values);
                                    tempString = tempString.TrimStart(delimiters2);
                                    tempString = tempString.TrimEnd(delimiters2);
                                }

                                // The key is the first column of the replacement row, whatever
                                // that column is named, and every occurrence of it in the query is
                                // replaced.
                                string theReplacementKey = (string)t_DataRow2.ItemArray[0];
                                v_query1 = v_query1.Replace(theReplacementKey, tempString);
                            }

                        }

                        // Replace for DB_2 Query replace text.
                        foreach (DataRow t_DataRow2 in MainForm.myDBSerializer.myDataSet.Tables["DB_2_Query_Replacements"].Rows)
                        {
                            // Same steps as for DB 1, applied to the DB 2 query with the DB 2
                            // columns.
                            if (v_testId == (int)t_DataRow2["Test_Id"])
                            {
                                tempString = (string)t_DataRow2["DB_2_Replacement_Text"];

                                if ((string)t_DataRow2["DB_2_Formatted_Text"] == "true")
                                {
                                    tempString2 = tempString;
                                    char[] delimiters2 = new char[] { '"' };
                                    string replace_text = tempString2.Substring(0, tempString2.LastIndexOf('"') + 1);
                                    tempString2 = tempString2.Substring(tempString2.LastIndexOf('"') + 1);
                                    tempString2 = tempString2.TrimStart(delimiters1);
                                    tempString2 = tempString2.Trim();
                                    values = tempString2.Split(delimiters1);
                                    tempString = string.Format(replace_text, values);
                                    tempString = tempString.TrimStart(delimiters2);
                                    tempString = tempString.TrimEnd(delimiters2);
                                }

                                string theReplacementKey = (string)t_DataRow2.ItemArray[0];
                                v_query2 = v_query2.Replace(theReplacementKey, tempString);
                            }
                        }
                        successFlag = true;
                    }
                }

                // A missing test shows a message box and returns without logging a failure,
                // coloring a node or adding to globalErrorCount.
                if (!successFlag)
                {
                    MessageBox.Show("Test " + testToRun + " not found in test file.", "Test run Error");
                    return false;
                }

                // Generate Source Data Object.
                successFlag = GetSourceData(v_query1, v_connectionString1, v_commandTimeout1, v_connectionType1);
                // The query is logged after the load attempt, so it appears in the XML results
                // whether or not the load succeeded.
                myReporting.LogXmlResults("DB_1_QuerySent", v_query1);
                if (!successFlag)
                {
                    myReporting.LogResults(testToRun + " - Test failed to get DB 1 data.");
                    MainForm.globalErrorCount++;
                    this.SetTestNameColor(testToRun, false);
                    // Disposes whatever the two fields hold at this point; targetDS has not been
                    // loaded yet in this run, so it is null on a new instance or the previous
                    // run's dataset on a reused one.
                    if (sourceDS != null)
                    {
                        sourceDS.Clear();
                        sourceDS.Dispose();
                    }
                    if (targetDS != null)
                    {
                        targetDS.Clear();
                        targetDS.Dispose();
                    }
                    return false;
                }


                // Generate Target Data Object.
                successFlag = GetTargetData(v_query2, v_connectionString2, v_commandTimeout2, v_connectionType2);
                myReporting.LogXmlResults("DB_2_QuerySent", v_query2);
                if (!successFlag)
                {
                    myReporting.LogResults(testToRun + " - Test failed to get DB 2 data.");
                    MainForm.globalErrorCount++;
                    this.SetTestNameColor(testToRun, false);
                    if (sourceDS != null)
                    {
                        sourceDS.Clear();
                        sourceDS.Dispose();
                    }
                    if (targetDS != null)
                    {
                        targetDS.Clear();
                        targetDS.Dispose();
                    }
                    return false;
                }

                // Both datasets are loaded by now; the test type picks the check, and resultsLogic
                // carries the operator symbol mapped above.
                successFlag = this.CompareByTestType(v_testType, v_testNotes, v_resultsLogic, myReporting);

                EndDate = System.DateTime.Now.ToString();
                // Colors the node for both outcomes, before the pass or fail is logged.
                this.SetTestNameColor(testToRun, successFlag);

                if (successFlag)
                {
                    myReporting.LogResults(testToRun + " - Test Passed.");
                    successFlag = true;
                    if (sourceDS != null)
                    {
                        sourceDS.Clear();
                        sourceDS.Dispose();
                    }
                    if (targetDS != null)
                    {
                        targetDS.Clear();
                        targetDS.Dispose();
                    }
                    return true;
                }
                else
                {
                    myReporting.LogResults(testToRun + " - Test Failed.");
                    successFlag = false;
                    // Counts this failure once in the shared MainForm.globalErrorCount, as each
                    // other failure path after the lookup does.
                    MainForm.globalErrorCount++;
                    if (sourceDS != null)
                    {
                        sourceDS.Clear();
                        sourceDS.Dispose();
                    }
                    if (targetDS != null)
                    {
                        targetDS.Clear();
                        targetDS.Dispose();
                    }
                    return false;
                }


            }
            catch (Exception e)
            {
                // Any exception in the lookup, the replacements or the compare ends here; it is
                // logged with its message, counted, turns the node red and frees the datasets.
                myReporting.LogResults(testToRun + " - Error in test run." + System.Environment.NewLine + e.Message);
                MainForm.globalErrorCount++;
                this.SetTestNameColor(testToRun, false);
                successFlag = false;
                if (sourceDS != null)
                {
                    sourceDS.Clear();
                    sourceDS.Dispose();
                }
                if (targetDS != null)
                {
                    targetDS.Clear();
                    targetDS.Dispose();
                }
                return false;
            }
        }
        #endregion

        #region SetTestNameColor(string testToRun, bool resultFlag)
        /*
		 * FUNCTION: SetTestNameColor()
		 * 
		 * TASK: Sets color of matching test nodes to Red (failed) or Green (passed).
		 * 
		 */
        public void SetTestNameColor(string testToRun, bool resultFlag)
        {
            // Holding MainForm.controlsLock makes these tree updates wait for any other code that
            // holds the same lock. Only top-level nodes are searched, and every one whose text
            // matches exactly is recolored.
            lock (MainForm.controlsLock)
            {
                foreach (TreeNode t_Node in MainForm.myTreeView.Nodes)
                {
                    if (t_Node.Text == testToRun)
                    {
                        if (resultFlag)
                            t_Node.ForeColor = Color.Green;
                        else
                            t_Node.ForeColor = Color.Red;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Dispatches on the exact Test_Type text to one of three checks, passing the shared
        /// datasets; an unknown type fails without running any check. Record count and data tests
        /// receive both datasets, while the date test receives only targetDS. The pass or fail line
        /// and the dataset XML are written after the check.
        /// </summary>
        public bool CompareByTestType(string testType, string notesText, string resultsLogic, Reporting myReporting)
        {
            bool resultFlag;

            switch (testType)
            {
                case "Record Count Test":
                    RowCheck myRowCheck = new RowCheck();
                    resultFlag = myRowCheck.RowCheckTest(resultsLogic, targetDS, sourceDS, myReporting);
                    break;

                case "Date Test":
                    DateCheck myDateCheck = new DateCheck();
                    resultFlag = myDateCheck.DateCheckTest(resultsLogic, targetDS, myReporting);
                    // Clearing the field after a date test keeps the unused DB 1 result out of the
                    // XML log below, and RunTest's cleanup then skips it.
                    sourceDS = null;
                    break;

                case "Data Test":
                    CompareData myCompareData = new CompareData();
                    resultFlag = myCompareData.CompareDataTest(resultsLogic, targetDS, sourceDS, myReporting);
                    break;

                default:
                    // An unrecognised test type is logged as Test Failed, and its target data is
                    // still written to the log.
                    resultFlag = false;
                    break;
            }

            if (resultFlag)
                myReporting.LogXmlResults("ResultsText", "Test Passed");
            else
                myReporting.LogXmlResults("ResultsText", "Test Failed");


            // Store Query Results in Log File.
            myReporting.LogXmlResults("DB_2_Dataset", targetDS.GetXml());
            // When called from RunTest, this is null only after a date test, so every other type
            // logs both datasets.
            if (sourceDS != null)
                myReporting.LogXmlResults("DB_1_Dataset", sourceDS.GetXml());


            return resultFlag;
        }
    }
}
