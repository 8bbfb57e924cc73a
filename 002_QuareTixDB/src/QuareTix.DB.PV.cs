/*
 * Copies rows between two ADO.NET connections and runs single SQL statements, logging progress
 * through Debug output with text drawn from StringTable. CopyTable reads the source query, builds
 * one parameterised destination command from the reader's schema, then runs that command once per
 * source row. ExecuteSQL opens a connection, runs one statement without reading results, and
 * reports success as a bool. Each method opens the connections it is given and closes them before
 * returning, so callers should pass connections that are not already in use. QuareTixDBConst holds
 * a Guid that is parsed once from the string table.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.Runtime.CompilerServices;

using QuareTix.TelriLor;

namespace QuareTix.DB
{
    public static class Utils
    {
        /// <summary>
        /// Returns nothing and rethrows any setup or reader failure after logging it, but a row
        /// that fails to write is only counted, so a partial copy can finish without an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CopyTable(IDbConnection source, IDbConnection destination, string sourceSQL, string destinationTableName, ALSAVEX_EventHandler alsavex_EventHandler)
        {
            Debug.WriteLine(DateTime.Now.ToString(StringTable.Get(19430)) + StringTable.Get(19472) + destinationTableName + StringTable.Get(19478));

            IDbCommand cs = source.CreateCommand();
            cs.CommandText = sourceSQL;

            Debug.WriteLine(StringTable.Get(19508) + cs.CommandText);

            // Any failure outside a single row ends the copy; it is logged and rethrown.
            try
            {
                // Both connections must be open before the reader runs and while it stays open,
                // because every row is written inside the read loop.
                source.Open();
                destination.Open();

                //Get sourceDR
                IDataReader sourceDR = cs.ExecuteReader();

                //Build destinationCommand
                DataTable destinationDT = sourceDR.GetSchemaTable();
                IDbCommand destinationCommand = destination.CreateCommand();

                // Accumulates one entry per schema row, and a separator is added only from the
                // second column on, so three columns give three entries with two separators.
                string columnNames = string.Empty;

                //Add params
                foreach (DataRow row in destinationDT.Rows)
                {
                    if (columnNames.Length > 0)
                        columnNames += StringTable.Get(19538);

                    columnNames += StringTable.Get(19546) + row[StringTable.Get(19552)];

                    // One parameter per source column, created once and reused for every row; only
                    // Value changes between rows.
                    IDbDataParameter dataParameter = destinationCommand.CreateParameter();

                    dataParameter.ParameterName = StringTable.Get(19576) + row[StringTable.Get(19582)];
                    dataParameter.SourceColumn = row[StringTable.Get(19606)].ToString();

                    // Type objects are compared by reference here; only a match marks the
                    // parameter as DateTime, which is what enables the early-year check in the
                    // loop.
                    if (row[StringTable.Get(19630)] == typeof(DateTime))
                    {
                        dataParameter.DbType = DbType.DateTime;
                    }

                    destinationCommand.Parameters.Add(dataParameter);
                }

                // The same column list is passed twice, once with a fixed text removed, so the two
                // lists stay in the same order as the parameters.
                destinationCommand.CommandText = String.Format(StringTable.Get(19650), destinationTableName, columnNames.Replace(StringTable.Get(19730), string.Empty), columnNames);

                int written = 0;
                int skipped = 0;

                while (sourceDR.Read())
                {
                    try
                    {
                        foreach (IDbDataParameter dataParameter in destinationCommand.Parameters)
                        {
                            object data = sourceDR[dataParameter.SourceColumn];

                            if (dataParameter.DbType == DbType.DateTime && data != DBNull.Value)
                            {
                                // A date before year 1753 is written as null; continue also skips
                                // the handler call for that column.
                                if (((DateTime) data).Year < 1753)
                                {
                                    dataParameter.Value = DBNull.Value;
                                    continue;
                                }
                            }

                            dataParameter.Value = data;

                            // The handler gets a null sender and a list holding just this column's
                            // value as text.
                            if (alsavex_EventHandler != null)
                            {
                                if (dataParameter.SourceColumn.Contains(StringTable.Get(19736)))
                                {
                                    List<string> messages = new List<string>();
                                    messages.Add(data.ToString());

                                    alsavex_EventHandler(null, new ALSAVEX_EventArgs(messages));
                                }
                            }
                        }

                        destinationCommand.ExecuteNonQuery();
                        written++;
                    }
                    catch (Exception ex)
                    {
                        // Only the first row error message is logged; later failures just increase
                        // the count.
                        if (skipped == 0)
                            Debug.WriteLine(ex.Message);

                        skipped++;
                    }
                }

                Debug.WriteLine(skipped + StringTable.Get(19762));
                Debug.WriteLine(written + StringTable.Get(19780));
                Debug.WriteLine(DateTime.Now.ToString(StringTable.Get(19814)) + StringTable.Get(19856) + destinationTableName + StringTable.Get(19862));

            }

            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
                Debug.WriteLine(ex);
                throw;
            }

            finally
            {
                // Runs on success and on failure, closing the destination before the source.
                destination.Close();
                source.Close();
            }
        }

        /// <summary>
        /// Returns false instead of throwing when opening or executing fails, and the connection is
        /// closed either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExecuteSQL(IDbConnection connection, string sqlStatement)
        {
            IDbCommand c = connection.CreateCommand();
            c.CommandText = sqlStatement;
            c.CommandTimeout = 300; //In Seconds - 5 minutes - possibly long delay if delete too many rows

            try
            {
                connection.Open();
                Debug.WriteLine(StringTable.Get(19896) + c.CommandText);
                c.ExecuteNonQuery();
                return true;

            }
            catch (Exception e)
            {
                Debug.WriteLine(e);
                return false;
            }

            finally
            {
                connection.Close();
            }
        }
    }
}

namespace QuareTix.DB.PV
{
    public class QuareTixDBConst
    {
        public static Guid ESoftwareID;

        /// <summary>
        /// Runs before the first use of the class; the Guid constructor throws if the stored text
        /// is not in a valid Guid format.
        /// </summary>
        static QuareTixDBConst()
        {
            ESoftwareID = new Guid(StringTable.Get(19910));
        }
    }
}
