/*
 * Checks that two DataSets agree cell by cell under one comparison rule and writes every mismatch
 * through the given Reporting object. Tables are paired by equal name, rows by position within
 * each pair, and cells by column index. Before comparing, the source cell is converted to the
 * target cell's runtime type. Failures add to one error counter. Once the counter passes the limit
 * read from MainForm.maxErrorCount the check stops, and any counted error, structural mismatch or
 * exception makes the result false.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Globalization;

namespace SqlDbValidator
{
    /// <summary>
    /// Holds no fields; each call works only on its arguments, the Reporting object and the error
    /// limit on MainForm.
    /// </summary>
    class CompareData
    {
        /// <summary>
        /// Returns true only when every compared cell satisfies resultsLogic and no error was
        /// counted. The parameter order is target before source, and log messages call the source
        /// DB 1 and the target DB 2. The rules "&gt;&gt;", "&lt;&lt;", "&gt;=" and "&lt;=" require
        /// the source value to be greater than, less than, at least or at most the target value.
        /// "!=" requires the two to differ, and any other string is checked as equality.
        /// </summary>
        public bool CompareDataTest(string resultsLogic, DataSet targetDS, DataSet sourceDS, Reporting myReporting)
        {
            DataRow myCompareToRow;
            DataTableCollection myCompareToTables;
            int sourceTableCount;
            int targetTableCount;
            int targetRowCount;
            int sourceRowCount;
            int columnCount;
            int rowIndex;
            // Shared by every table pair in the call, so the error limit applies to the whole
            // comparison, not per table or per row.
            int errorCount = 0;
            object sourceValue;
            object targetValue;

            object[] sourceRowArray;
            object[] targetRowArray;
            IEnumerator myRowEnumerator;
            try
            {
                sourceTableCount = sourceDS.Tables.Count;
                targetTableCount = targetDS.Tables.Count;
                // Only the counts are checked here, before any content is read; a mismatch returns
                // false at once without counting an error. Names are matched below.
                if (sourceTableCount != targetTableCount)
                {
                    myReporting.LogResults("DB 1 and DB 2 dataset table count not Equal");
                    return false;
                }

                foreach (DataTable myBaseTable in sourceDS.Tables)
                {
                    DataRowCollection myBaseRows;
                    myBaseRows = myBaseTable.Rows;
                    myCompareToTables = targetDS.Tables;
                    // Every target table is scanned for each source table. A source table with no
                    // target table of the same name is not compared and adds no error.
                    foreach (DataTable myCompareTable in myCompareToTables)
                    {
                        // String == is ordinal and case-sensitive, so names differing only in case
                        // do not pair.
                        if (myCompareTable.TableName == myBaseTable.TableName)
                        {
                            DataRowCollection myCompareRows;

                            targetRowCount = myCompareTable.Rows.Count;
                            sourceRowCount = myBaseTable.Rows.Count;
                            // The column count comes from the source table and indexes both rows.
                            // A target row with fewer items throws, and the catch below turns that
                            // into a false result.
                            columnCount = myBaseTable.Columns.Count;
                            myCompareRows = myCompareTable.Rows;

                            // Unequal row counts end the whole check at once, even if earlier
                            // tables compared cleanly. Because the counts match past this point,
                            // MoveNext below always finds a target row.
                            if (sourceRowCount != targetRowCount)
                            {
                                myReporting.LogResults("DB 1 and DB 2 dataset row count not Equal");
                                return false;
                            }

                            sourceRowArray = new object[columnCount];
                            targetRowArray = new object[columnCount];

                            // Rows are paired purely by position: the target enumerator advances
                            // once per source row, so row 0 meets row 0 with no key matching. Two
                            // sets holding the same rows in a different order therefore report
                            // value errors.
                            myRowEnumerator = myCompareRows.GetEnumerator();
                            myRowEnumerator.Reset();
                            // Restarts at zero for each table pair. Type errors log it as is,
                            // while value errors add one, so for the third row a type error logs
                            // Row 2 but a value error logs Row 3.
                            rowIndex = 0;
                            foreach (DataRow myRow in myBaseTable.Rows)
                            {
                                // ItemArray gives the row's values in column order, so index i
                                // addresses the same column position on both sides; column names
                                // are never compared.
                                sourceRowArray = myRow.ItemArray;

                                myRowEnumerator.MoveNext();
                                myCompareToRow = (DataRow)myRowEnumerator.Current;
                                targetRowArray = myCompareToRow.ItemArray;
                                for (int i = 0; i <= columnCount - 1; i++)
                                {
                                    // A cell is compared only when neither side is DBNull. Two
                                    // nulls never differ; a null against a value is a difference
                                    // only under the equality rule, below.
                                    if ((string.Compare(sourceRowArray[i].GetType().ToString(), "System.DBNull") != 0) && (string.Compare(targetRowArray[i].GetType().ToString(), "System.DBNull") != 0))
                                    {
                                        // When the runtime types differ, the source value is
                                        // converted to the target's type using the current
                                        // culture. For example, a source Int32 7 against a target
                                        // Int64 becomes long 7, and a source number against a
                                        // target string becomes its culture-formatted text,
                                        // trimmed. Text that does not parse as the target type
                                        // throws, which ends the whole check through the catch
                                        // below.
                                        if (sourceRowArray[i].GetType().ToString() != targetRowArray[i].GetType().ToString())
                                        {
                                            switch (targetRowArray[i].GetType().ToString())
                                            {
                                                case "System.Double":
                                                    sourceValue = Convert.ToDouble(sourceRowArray[i], CultureInfo.CurrentCulture);
                                                    break;
                                                case "System.Int64":
                                                    sourceValue = Convert.ToInt64(sourceRowArray[i], CultureInfo.CurrentCulture);
                                                    break;
                                                case "System.Int32":
                                                    sourceValue = Convert.ToInt32(sourceRowArray[i], CultureInfo.CurrentCulture);
                                                    break;
                                                case "System.Int16":
                                                    sourceValue = Convert.ToInt16(sourceRowArray[i], CultureInfo.CurrentCulture);
                                                    break;
                                                case "System.Decimal":
                                                    sourceValue = Convert.ToDecimal(sourceRowArray[i], CultureInfo.CurrentCulture);
                                                    break;
                                                case "System.Single":
                                                    sourceValue = Convert.ToSingle(sourceRowArray[i], CultureInfo.CurrentCulture);
                                                    break;
                                                case "System.Byte":
                                                    sourceValue = Convert.ToByte(sourceRowArray[i], CultureInfo.CurrentCulture);
                                                    break;
                                                case "System.String":
                                                    sourceValue = Convert.ToString(sourceRowArray[i], CultureInfo.CurrentCulture);
                                                    // Trimmed because the target side is trimmed too, so
                                                    // surrounding whitespace never counts as a
                                                    // difference.
                                                    sourceValue = sourceValue.ToString().Trim();
                                                    break;
                                                case "System.DateTime":
                                                    sourceValue = Convert.ToDateTime(sourceRowArray[i], CultureInfo.CurrentCulture);
                                                    break;
                                                default:
                                                    // A type outside the listed ones is logged and
                                                    // counted as an error once; the cell is not
                                                    // compared below.
                                                    sourceValue = 0;
                                                    myReporting.LogResults("Type error in compare of Row " + Convert.ToString(rowIndex) + " Column " + Convert.ToString(i));
                                                    myReporting.LogResults("DB 1 Type = " + sourceRowArray[i].GetType().ToString());
                                                    myReporting.LogResults("DB 2 Type = " + targetRowArray[i].GetType().ToString());
                                                    errorCount = errorCount + 1;
                                                    // The limit is parsed at each check; with a limit of
                                                    // 3, the fourth counted error stops the comparison.
                                                    // Since any counted error already makes the result
                                                    // false, the limit only decides how much gets logged
                                                    // before stopping.
                                                    if (errorCount > Convert.ToInt32(MainForm.maxErrorCount, CultureInfo.CurrentCulture))
                                                    {
                                                        myReporting.LogResults("Errors exceeded Max Error Count of " + MainForm.maxErrorCount);
                                                        return false;
                                                    }
                                                    continue;
                                            }
                                        }
                                        else
                                        {
                                            // With equal types the same switch runs. Converting a
                                            // value to its own type leaves it unchanged, so the
                                            // branch mainly trims strings and routes unlisted
                                            // types to the type-error case.
                                            switch (targetRowArray[i].GetType().ToString())
                                            {
                                                case "System.Double":
                                                    sourceValue = Convert.ToDouble(sourceRowArray[i], CultureInfo.CurrentCulture);
                                                    break;
                                                case "System.Int64":
                                                    sourceValue = Convert.ToInt64(sourceRowArray[i], CultureInfo.CurrentCulture);
                                                    break;
                                                case "System.Int32":
                                                    sourceValue = Convert.ToInt32(sourceRowArray[i], CultureInfo.CurrentCulture);
                                                    break;
                                                case "System.Int16":
                                                    sourceValue = Convert.ToInt16(sourceRowArray[i], CultureInfo.CurrentCulture);
                                                    break;
                                                case "System.Decimal":
                                                    sourceValue = Convert.ToDecimal(sourceRowArray[i], CultureInfo.CurrentCulture);
                                                    break;
                                                case "System.Single":
                                                    sourceValue = Convert.ToSingle(sourceRowArray[i], CultureInfo.CurrentCulture);
                                                    break;
                                                case "System.Byte":
                                                    sourceValue = Convert.ToByte(sourceRowArray[i], CultureInfo.CurrentCulture);
                                                    break;
                                                case "System.String":
                                                    sourceValue = Convert.ToString(sourceRowArray[i], CultureInfo.CurrentCulture);
                                                    sourceValue = sourceValue.ToString().Trim();
                                                    break;
                                                case "System.DateTime":
                                                    sourceValue = Convert.ToDateTime(sourceRowArray[i], CultureInfo.CurrentCulture);
                                                    break;
                                                default:
                                                    // Types outside the list are logged as type errors
                                                    // even when both sides share the same type, and the
                                                    // cell is skipped.
                                                    sourceValue = 0;
                                                    myReporting.LogResults("Type error in compare of Row " + Convert.ToString(rowIndex) + " Column " + Convert.ToString(i));
                                                    myReporting.LogResults("DB 1 Type = " + sourceRowArray[i].GetType().ToString());
                                                    myReporting.LogResults("DB 2 Type = " + targetRowArray[i].GetType().ToString());
                                                    errorCount = errorCount + 1;
                                                    if (errorCount > Convert.ToInt32(MainForm.maxErrorCount, CultureInfo.CurrentCulture))
                                                    {
                                                        myReporting.LogResults("Errors exceeded Max Error Count of " + MainForm.maxErrorCount);
                                                        return false;
                                                    }
                                                    continue;
                                            }
                                        }
                                        // The target side is compared as its trimmed string form
                                        // for equality. The ordering rules below order numbers and
                                        // dates by value, and text by culture string ordering.
                                        targetValue = targetRowArray[i].ToString().Trim();
                                        // order is negative, zero or positive as the source is
                                        // below, equal to or above the target. For a string target
                                        // it is a culture-sensitive string.Compare of the two
                                        // trimmed strings. Otherwise sourceValue already has the
                                        // target's type, so CompareTo receives a matching type.
                                        // For example, Int64 source 7 and target 9 give order -1.
                                        // It is computed for every rule but read only by the four
                                        // ordering rules.
                                        int order = targetRowArray[i] is string ? string.Compare(sourceValue.ToString(), targetValue.ToString()) : ((IComparable)sourceValue).CompareTo(targetRowArray[i]);
                                        switch (resultsLogic)
                                        {
                                            case ">>":
                                                // Requires the source to be strictly greater. Both
                                                // order -1 (from 7 against 9) and order 0 (equal
                                                // values) log an error here.
                                                if (order <= 0)
                                                {
                                                    myReporting.LogResults("> error in compare of Row " + Convert.ToString(rowIndex + 1) + " Column " + Convert.ToString(i + 1));
                                                    myReporting.LogResults("> error in compare of DB 1 Value >" + sourceValue + "< and DB 2 Value >" + targetValue + "<");
                                                    errorCount = errorCount + 1;
                                                    if (errorCount > Convert.ToInt32(MainForm.maxErrorCount, CultureInfo.CurrentCulture))
                                                    {
                                                        myReporting.LogResults("Errors exceeded Max Error Count of " + MainForm.maxErrorCount);
                                                        return false;
                                                    }
                                                }
                                                break;
                                            case "<<":
                                                // The mirror of the rule above: equal values fail
                                                // too.
                                                if (order >= 0)
                                                {
                                                    myReporting.LogResults("< error in compare of Row " + Convert.ToString(rowIndex + 1) + " Column " + Convert.ToString(i + 1));
                                                    myReporting.LogResults("< error in compare of DB 1 Value >" + sourceValue + "< and DB 2 Value >" + targetValue + "<");
                                                    errorCount = errorCount + 1;
                                                    if (errorCount > Convert.ToInt32(MainForm.maxErrorCount, CultureInfo.CurrentCulture))
                                                    {
                                                        myReporting.LogResults("Errors exceeded Max Error Count of " + MainForm.maxErrorCount);
                                                        return false;
                                                    }
                                                }
                                                break;
                                            case ">=":
                                                // Fails only when the source is strictly smaller, so
                                                // equal values pass.
                                                if (order < 0)
                                                {
                                                    myReporting.LogResults(">= error in compare of Row " + Convert.ToString(rowIndex + 1) + " Column " + Convert.ToString(i + 1));
                                                    myReporting.LogResults(">= error in compare of DB 1 Value >" + sourceValue + "< and DB 2 Value >" + targetValue + "<");
                                                    errorCount = errorCount + 1;
                                                    if (errorCount > Convert.ToInt32(MainForm.maxErrorCount, CultureInfo.CurrentCulture))
                                                    {
                                                        myReporting.LogResults("Errors exceeded Max Error Count of " + MainForm.maxErrorCount);
                                                        return false;
                                                    }
                                                }
                                                break;
                                            case "<=":
                                                // Fails only when the source is strictly larger.
                                                if (order > 0)
                                                {
                                                    myReporting.LogResults("<= error in compare of Row " + Convert.ToString(rowIndex + 1) + " Column " + Convert.ToString(i + 1));
                                                    myReporting.LogResults("<= error in compare of DB 1 Value >" + sourceValue + "< and DB 2 Value >" + targetValue + "<");
                                                    errorCount = errorCount + 1;
                                                    if (errorCount > Convert.ToInt32(MainForm.maxErrorCount, CultureInfo.CurrentCulture))
                                                    {
                                                        myReporting.LogResults("Errors exceeded Max Error Count of " + MainForm.maxErrorCount);
                                                        return false;
                                                    }
                                                }
                                                break;
                                            case "!=":
                                                // Both this rule and the equality rule compare text,
                                                // not order: the culture-formatted sourceValue
                                                // against the trimmed target string.
                                                if (sourceValue.ToString() == targetValue.ToString())
                                                {
                                                    myReporting.LogResults("!= error in compare of Row " + Convert.ToString(rowIndex + 1) + " Column " + Convert.ToString(i + 1));
                                                    myReporting.LogResults("!= error in compare of DB 1 Value >" + sourceValue + "< and DB 2 Value >" + targetValue + "<");
                                                    errorCount = errorCount + 1;
                                                    if (errorCount > Convert.ToInt32(MainForm.maxErrorCount, CultureInfo.CurrentCulture))
                                                    {
                                                        myReporting.LogResults("Errors exceeded Max Error Count of " + MainForm.maxErrorCount);
                                                        return false;
                                                    }
                                                }
                                                break;
                                            default:
                                                // Reached by "=" and by any resultsLogic not matched
                                                // above. Text decides alone: a source Int32 5
                                                // converted against a target Decimal 5.00 gives "5"
                                                // and "5.00", which count as different even though
                                                // order is 0.
                                                if (sourceValue.ToString() != targetValue.ToString())
                                                {
                                                    myReporting.LogResults("= error in compare of Row " + Convert.ToString(rowIndex+1) + " Column " + Convert.ToString(i+1));
                                                    myReporting.LogResults("= error in compare of DB 1 Value >" + sourceValue + "< and DB 2 Value >" + targetValue + "<");
                                                    errorCount = errorCount + 1;
                                                    if (errorCount > Convert.ToInt32(MainForm.maxErrorCount, CultureInfo.CurrentCulture))
                                                    {
                                                        myReporting.LogResults("Errors exceeded Max Error Count of " + MainForm.maxErrorCount);
                                                        return false;
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                    // Under the equality rule a null against a value is a
                                    // difference.
                                    else if (resultsLogic == "=" && (sourceRowArray[i] is DBNull) != (targetRowArray[i] is DBNull))
                                    {
                                        // Only the exact string "=" reaches this branch. Other
                                        // unmatched rule strings use equality for values but let a
                                        // null against a value pass. The raw cells are logged, so
                                        // the DBNull side prints as empty text.
                                        myReporting.LogResults("= error in compare of Row " + Convert.ToString(rowIndex + 1) + " Column " + Convert.ToString(i + 1));
                                        myReporting.LogResults("= error in compare of DB 1 Value >" + sourceRowArray[i] + "< and DB 2 Value >" + targetRowArray[i] + "<");
                                        errorCount = errorCount + 1;
                                        if (errorCount > Convert.ToInt32(MainForm.maxErrorCount, CultureInfo.CurrentCulture))
                                        {
                                            myReporting.LogResults("Errors exceeded Max Error Count of " + MainForm.maxErrorCount);
                                            return false;
                                        }
                                    }
                                }
                                rowIndex = rowIndex + 1;
                            }
                        }
                    }
                }
            }
            catch (Exception myException)
            {
                // Any exception stops the check, whether from conversion, comparison, indexing or
                // parsing the limit. The message is logged and the result is false whatever was
                // counted so far.
                myReporting.LogResults("Compare Data Process Error" + Environment.NewLine + myException.Message);
                return false;
            }

            // True needs a run with no counted errors; any count below the limit still yields
            // false.
            if (errorCount == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
