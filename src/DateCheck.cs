/*
 * Checks every cell of a loaded dataset against the date parameter held in
 * MainForm.dateTextToReplace, using one of six comparison symbols passed in as resultsLogic.
 * DateCheckTest walks each table, row and column in turn. A cell whose type is not DateTime is
 * logged as a type error; every other cell is compared with the parameter, as a time when the
 * parameter parses as a date and as text otherwise. Each failure is written through the Reporting
 * object, and the walk stops with false once the error total passes MainForm.maxErrorCount. The
 * method returns true only when no errors were counted.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SqlDbValidator
{
	/// <summary>
	/// Holds no state, so the fresh instance ExecuteTest creates for each date test behaves the
	/// same as a reused one would.
	/// </summary>
	class DateCheck
	{
        /// <summary>
        /// Returns false when the dataset has no tables, when any cell fails its type or value
        /// check, or when an exception is thrown. The error limit decides only how early the walk
        /// stops and how many errors get logged, not the result. A dataset whose tables have no
        /// rows passes, since nothing is compared. Reads MainForm.dateTextToReplace and
        /// MainForm.maxErrorCount directly, so both must be set before the call.
        /// </summary>
        public bool DateCheckTest(string resultsLogic, DataSet targetDS, Reporting myReporting)
        {
            int v_rowCount, v_columnCount;
            // Counts type and comparison errors across all tables together, so the limit applies
            // to the whole dataset rather than to each table.
            int v_errorCount = 0;
            int i;

            try
            {
                // Get count of data tables.
                DateTime theReferenceDate = new DateTime();
                // A parameter that reads as a date in the current culture is compared with each
                // cell by time; any other parameter text is compared as text.
                DateTime theParameterDate;
                bool parameterIsDate = DateTime.TryParse(MainForm.dateTextToReplace, out theParameterDate);
                int t_tablesInDataSetCount = targetDS.Tables.Count;
                // An empty dataset is treated as a failure rather than as a pass with nothing
                // checked.
                if (t_tablesInDataSetCount == 0)
                {
                    myReporting.LogResults("DB 2 dataset table count is not greater than zero.");
                    return false;
                }

                DataTableCollection myDataTableCollection = targetDS.Tables;
                foreach (DataTable t_currentTable in myDataTableCollection)
                {
                    // Counts the rows already checked, so the messages name the row at hand.
                    v_rowCount = 0;
                    v_columnCount = t_currentTable.Columns.Count;

                    // Assign the number of columns in the table to a "generic" 
                    // object array.
                    object[] s_actualValues = new object[v_columnCount];

                    // Walk through all the rows.
                    foreach (DataRow t_currentTableRow in t_currentTable.Rows)
                    {


                        // Assign the values in the row to the "generic" object array.
                        s_actualValues = t_currentTableRow.ItemArray;

                        // Walk through all the columns in the object array one by one.
                        v_columnCount = t_currentTable.Columns.Count;
                        // Runs i from 0 to the column count minus one, indexing the row's
                        // ItemArray, which holds one value per column.
                        for (i = 0; i <= v_columnCount - 1; i++)
                        {
                            // The type is compared by name, so DBNull or any type other than
                            // DateTime counts as an error once, and the value is not compared.
                            if (s_actualValues[i].GetType().ToString() != theReferenceDate.GetType().ToString())
                            {
                                // The type-error message shows the zero-based row count and column
                                // index, while the comparison messages below add one to both.
                                myReporting.LogResults("= Type error in compare of Row " + Convert.ToString(v_rowCount)
                                                       + " Column " + Convert.ToString(i));
                                v_errorCount++;
                                // maxErrorCount is a string, parsed with the current culture on
                                // every check; a value that is not a whole number throws and ends
                                // in the catch below. With a limit of 3, the fourth error makes
                                // the count 4, which is greater than 3, so three errors are
                                // tolerated and the fourth is logged and then ends the run.
                                if (v_errorCount > Convert.ToInt32(MainForm.maxErrorCount, System.Globalization.CultureInfo.CurrentCulture))
                                {
                                    myReporting.LogResults("Errors exceeded Max Error Count of " + MainForm.maxErrorCount);
                                    return false;
                                }
                                // Skips the comparison, because the cast to DateTime below would
                                // fail for this cell.
                                continue;
                            }

                            // The sign of order follows the parameter against the cell: negative
                            // when the parameter sorts first, zero when they are equal, positive
                            // when it sorts last. With text comparison, a parameter of "B" against
                            // a cell reading "A" gives a positive order, so ">>" passes and "<<"
                            // fails. The text path uses culture-sensitive String.Compare on the
                            // cell's ToString, so its outcome depends on how the current culture
                            // formats a DateTime.
                            int order = parameterIsDate ? DateTime.Compare(theParameterDate, (DateTime)s_actualValues[i]) : String.Compare(MainForm.dateTextToReplace, s_actualValues[i].ToString());
                            // resultsLogic holds the symbols RunTest maps from the operator names;
                            // any other value, including "=", falls to the default equality check.
                            switch (resultsLogic)
                            {
                                // ">>" passes when the parameter comes after the cell, meaning the
                                // cell is earlier than the parameter.
                                case ">>":
                                    if (order > 0)
                                    {
                                        // Passed.
                                    }
                                    else
                                    {
                                        // Row and column are reported one-based, so the first cell
                                        // of a table appears as Row 1 Column 1.
                                        myReporting.LogResults("> error in compare of Row " + Convert.ToString(v_rowCount + 1) 
                                                                    + " Column " + Convert.ToString(i + 1));
                                        myReporting.LogResults("> error in compare of Date Parameter Value >" + MainForm.dateTextToReplace 
                                                                    + "< and DB 2 Value >" + s_actualValues[i].ToString() + "<");
                                        v_errorCount++;
                                        if (v_errorCount > Convert.ToInt32(MainForm.maxErrorCount, System.Globalization.CultureInfo.CurrentCulture))
                                        {
                                            myReporting.LogResults("Errors exceeded Max Error Count of " + MainForm.maxErrorCount);
                                            return false;
                                        }
                                    }
                                    break;

                                // "<<" passes when the parameter comes before the cell.
                                case "<<":
                                    if (order < 0)
                                    {
                                        // Passed.
                                    }
                                    else
                                    {
                                        myReporting.LogResults("< error in compare of Row " + Convert.ToString(v_rowCount + 1) 
                                                                + " Column " + Convert.ToString(i + 1));
                                        myReporting.LogResults("< error in compare of Date Parameter Value >" + MainForm.dateTextToReplace 
                                                                + "< and DB 2 Value >" + s_actualValues[i].ToString() + "<");
                                        v_errorCount++;
                                        if (v_errorCount > Convert.ToInt32(MainForm.maxErrorCount, System.Globalization.CultureInfo.CurrentCulture))
                                        {
                                            myReporting.LogResults("Errors exceeded Max Error Count of " + MainForm.maxErrorCount);
                                            return false;
                                        }
                                    }
                                    break;

                                // ">=" passes when the parameter comes after the cell or is equal
                                // to it.
                                case ">=":
                                    if (order >= 0)
                                    {
                                        // Passed.
                                    }
                                    else
                                    {
                                        myReporting.LogResults(">= error in compare of Row " + Convert.ToString(v_rowCount + 1) 
                                                                + " Column " + Convert.ToString(i + 1));
                                        myReporting.LogResults(">= error in compare of Date Parameter Value >" + MainForm.dateTextToReplace 
                                                                + "< and DB 2 Value >" + s_actualValues[i].ToString() + "<");
                                        v_errorCount++;
                                        if (v_errorCount > Convert.ToInt32(MainForm.maxErrorCount, System.Globalization.CultureInfo.CurrentCulture))
                                        {
                                            myReporting.LogResults("Errors exceeded Max Error Count of " + MainForm.maxErrorCount);
                                            return false;
                                        }
                                    }
                                    break;

                                // "<=" passes when the parameter comes before the cell or is equal
                                // to it.
                                case "<=":
                                    if (order <= 0)
                                    {
                                        // Passed.
                                    }
                                    else
                                    {
                                        myReporting.LogResults("<= error in compare of Row " + Convert.ToString(v_rowCount + 1) 
                                                                + " Column " + Convert.ToString(i + 1));
                                        myReporting.LogResults("<= error in compare of Date Parameter Value >" + MainForm.dateTextToReplace 
                                                                + "< and DB 2 Value >" + s_actualValues[i].ToString() + "<");
                                        v_errorCount++;
                                        if (v_errorCount > Convert.ToInt32(MainForm.maxErrorCount, System.Globalization.CultureInfo.CurrentCulture))
                                        {
                                            myReporting.LogResults("Errors exceeded Max Error Count of " + MainForm.maxErrorCount);
                                            return false;
                                        }
                                    }
                                    break;

                                // "!=" passes whenever order is nonzero, so a cell fails only when
                                // it equals the parameter.
                                case "!=":
                                    if (order != 0)
                                    {
                                        // Passed.
                                    }
                                    else
                                    {
                                        myReporting.LogResults("!= error in compare of Row " + Convert.ToString(v_rowCount + 1) 
                                                                + " Column " + Convert.ToString(i + 1));
                                        myReporting.LogResults("!= error in compare of Date Parameter Value >" + MainForm.dateTextToReplace 
                                                                + "< and DB 2 Value >" + s_actualValues[i].ToString() + "<");
                                        v_errorCount++;
                                        if (v_errorCount > Convert.ToInt32(MainForm.maxErrorCount, System.Globalization.CultureInfo.CurrentCulture))
                                        {
                                            myReporting.LogResults("Errors exceeded Max Error Count of " + MainForm.maxErrorCount);
                                            return false;
                                        }
                                    }
                                    break;

                                // Equality is exact. With a date parameter the cell must match to
                                // the tick, so a cell carrying a time of day fails against a
                                // parameter that parsed to midnight.
                                default:
                                    // Default should be "=".
                                    if (order == 0)
                                    {
                                        // Passed
                                    }
                                    else
                                    {
                                        myReporting.LogResults("= error in compare of Row " + Convert.ToString(v_rowCount + 1) 
                                                                + " Column " + Convert.ToString(i + 1));
                                        myReporting.LogResults("= error in compare of Date Parameter Value >" + MainForm.dateTextToReplace 
                                                                + "< and DB 2 Value >" + s_actualValues[i].ToString() + "<");
                                        v_errorCount++;
                                        if (v_errorCount > Convert.ToInt32(MainForm.maxErrorCount, System.Globalization.CultureInfo.CurrentCulture))
                                        {
                                            myReporting.LogResults("Errors exceeded Max Error Count of " + MainForm.maxErrorCount);
                                            return false;
                                        }
                                    }
                                    break;
                                
                            }
                        }
                        // Advanced only after all columns are done, so every message for one row
                        // shows the same row number.
                        v_rowCount++;
                    }
                }

            }
            catch (Exception e)
            {
                // Any exception, such as a maxErrorCount that is not a whole number, is logged
                // with its message and ends the check with false, whatever errors were counted
                // before it.
                myReporting.LogResults("Date Check Process Error" + System.Environment.NewLine + e.Message);
                return false;
            }

            // Reached only when the walk finished within the limit; any logged error, even one
            // below the limit, still gives false.
            if (v_errorCount == 0)
                return true;
            else
                return false;
        }
	}
}
