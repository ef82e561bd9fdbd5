/*
 * Checks that same-named tables in two DataSets have row counts that satisfy a relational operator
 * string, logging each mismatch through Reporting. RowCheckTest first requires both sets to hold
 * the same number of tables. It then pairs source tables with target tables by name and compares
 * their row counts. Mismatches are counted against MainForm.maxErrorCount, and going past that
 * limit ends the check early; any exception is logged and yields false.
 */
using System;
using System.Data;
using System.Globalization;

namespace SqlDbValidator
{
	internal class RowCheck
	{
		public bool RowCheckTest(string resultsLogic, DataSet targetDS, DataSet sourceDS,Reporting myReporting)
        {
			//
			//	1. Check row  counts of each table exist in each database and the counts are the same or greater in the target based on the Relational Operator run.
			//
			bool flag;
			int tableCount;			
			int tableCount2;
			int errorCount=0;
			try
			{
				//If the table counts are not equal then exit
				tableCount=sourceDS.Tables.Count;
				tableCount2=targetDS.Tables.Count;
				// Different table counts fail the whole check at once, before any row counts are
				// compared.
				if (tableCount != tableCount2)
				{
					myReporting.LogResults("DB 1 and DB 2 dataset table count not Equal");
					return false;
				}
				//Start Row Check Loop
				//Enumerate through each table in database
				foreach(System.Data.DataTable dataTable in sourceDS.Tables)
				{
					// Every target table is scanned for each source table, so a source table with
					// no name match in the target is skipped without logging an error.
					DataTableCollection targetTables = targetDS.Tables;
					//Find the corresponding table in the dataset of the target database
					foreach (System.Data.DataTable dataTable2 in targetTables)
					{
						//If the TableNames match from source and target datatables
						if(dataTable2.TableName==dataTable.TableName)
						{
							//
							//Start comparison logic
							//							
							int targetRowCount = dataTable2.Rows.Count;
							int sourceRowCount = dataTable.Rows.Count;
							//
							// Based on the Relational Operator run through the appropriate if and logging statements
							//
							switch (resultsLogic)
							{
								case ">>":
									// ">>" needs the source count strictly greater than the target
									// count: source 10 and target 10 is logged as an error.
									if (sourceRowCount <= targetRowCount)
									{				
										myReporting.LogResults("> error in row count for DB 1 Value >"+sourceRowCount+"< and DB 2 Value >"+targetRowCount+"<");
										errorCount++;
										// This break only leaves the switch, so the table search
										// goes on. With maxErrorCount "2", the third mismatch
										// makes errorCount 3, which is greater than 2, so the
										// method returns false.
										if (errorCount <= System.Convert.ToInt32(MainForm.maxErrorCount, CultureInfo.CurrentCulture))
											break;
										myReporting.LogResults("Errors exceeded Max Error Count of "+MainForm.maxErrorCount);
										return false;
									}
									break;
								case "<<":
									// "<<" needs the source count strictly less than the target
									// count, so equal counts also fail.
									if (sourceRowCount >= targetRowCount)
									{								
										myReporting.LogResults("< error in row count for DB 1 Value >"+sourceRowCount+"< and DB 2 Value >"+targetRowCount+"<");
										errorCount++;
										if (errorCount <= System.Convert.ToInt32(MainForm.maxErrorCount, CultureInfo.CurrentCulture))
											break;
										myReporting.LogResults("Errors exceeded Max Error Count of "+MainForm.maxErrorCount);
										return false;
									}
									break;
								case ">=":
									// ">=" fails only when the source has fewer rows than the
									// target.
									if (sourceRowCount < targetRowCount)
									{								
										myReporting.LogResults(">= error in row count for DB 1 Value >"+sourceRowCount+"< and DB 2 Value >"+targetRowCount+"<");
										errorCount++;
										if (errorCount <= System.Convert.ToInt32(MainForm.maxErrorCount, CultureInfo.CurrentCulture))
											break;
										myReporting.LogResults("Errors exceeded Max Error Count of "+MainForm.maxErrorCount);
										return false;
									}
									break;
								case "<=":
									if (sourceRowCount > targetRowCount)
									{								
										myReporting.LogResults("<= error in row count for DB 1 Value >"+sourceRowCount+"< and DB 2 Value >"+targetRowCount+"<");
										errorCount++;
										if (errorCount <= System.Convert.ToInt32(MainForm.maxErrorCount, CultureInfo.CurrentCulture))
											break;
										myReporting.LogResults("Errors exceeded Max Error Count of "+MainForm.maxErrorCount);
										return false;
									}
									break;
								case "!=":
									if (sourceRowCount == targetRowCount)
									{								
										myReporting.LogResults("!= error in row count for DB 1 Value >"+sourceRowCount+"< and DB 2 Value >"+targetRowCount+"<");
										errorCount++;
										if (errorCount <= System.Convert.ToInt32(MainForm.maxErrorCount, CultureInfo.CurrentCulture))
											break;
										myReporting.LogResults("Errors exceeded Max Error Count of "+MainForm.maxErrorCount);
										return false;
									}
									break;
								// Any other operator string, including "=", is treated as
								// requiring equal counts; this branch tests the limit the other
								// way round but with the same effect.
								default:
									if (sourceRowCount != targetRowCount)
									{								
										myReporting.LogResults("= error in row count for DB 1 Value >"+sourceRowCount+"< and DB 2 Value >"+targetRowCount+"<");
										errorCount++;
										if (errorCount > System.Convert.ToInt32(MainForm.maxErrorCount, CultureInfo.CurrentCulture))
										{
											myReporting.LogResults("Errors exceeded Max Error Count of "+MainForm.maxErrorCount);
											return false;										
										}
									}
									break;
							}
						}
					}	
				}
				// Mismatches that stay within the limit are not fatal, but they still make the
				// result false.
				if (errorCount==0)
					flag = true;
				else flag = false;	
			}
			catch(Exception exception)
			{
				// A maxErrorCount that cannot be converted to an integer throws here and ends as
				// false.
				myReporting.LogResults("Row Check Process Error"+System.Environment.NewLine+exception.Message);
                flag = false;
				
			}
			return flag;			
		}
	}
}
