/*
 * Wraps SQLite access behind static methods that each open a fresh connection from G.strConn and
 * close it before returning, and all but DeletePrimaryKey hold the shared G.dbLock while they
 * work. Writes go through ExecuteQ, which runs one TrArgs or a queue of them in a single
 * transaction and returns the summed affected-row count, or -1 after rollback and a message box.
 * GetSeleteDt fills a DataTable from a select built the same way. DeletePrimaryKey rebuilds a
 * table from a caller-supplied CREATE statement and calls isTableExist before dropping the renamed
 * copy, while ExecuteNonQuery runs raw SQL with no transaction or error handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Data;
using System.Data.SQLite;
using USB_Security.Library;

namespace USB_Security
{
    public class DataAccess
    {
        /// <summary>
        /// Runs every queued statement in one transaction, so all commit or none do; the queue is
        /// drained as it runs, so after a failure the entries already dequeued are gone and the
        /// unreached ones remain in it.
        /// </summary>
        public static int ExecuteQ(Queue<TrArgs> trArgsQ)
        {
            // Every locking method here uses this same lock object, so their database calls from
            // different threads run one at a time.
            lock (G.dbLock)
            {
                int effectedCnt = 0;

                //데이터베이스 커넥션을 연결한다. 
                using (SQLiteConnection conn = new SQLiteConnection(G.strConn))
                {
                    conn.Open();

                    using (SQLiteTransaction trx = conn.BeginTransaction())
                    {
                        try
                        {
                            using (SQLiteCommand cmd = new SQLiteCommand())
                            {
                                cmd.Connection = conn;
                                cmd.Transaction = trx;

                                while (trArgsQ.Count > 0)
                                {
                                    TrArgs ta = trArgsQ.Dequeue();
                                    cmd.CommandText = ta.sql;
                                    // The same command object is reused for every statement, so
                                    // without clearing, the previous statement's parameters would
                                    // stay attached to the next one.
                                    cmd.Parameters.Clear();

                                    // Dictionary parameters and the prebuilt parameter list are
                                    // both applied, so a statement may take its values from either
                                    // or both.
                                    if (ta.dicParam != null && ta.dicParam.Count > 0)
                                    {
                                        foreach (KeyValuePair<string, object> kvp in ta.dicParam)
                                        {
                                            cmd.Parameters.Add(new SQLiteParameter(kvp.Key, kvp.Value));
                                        }
                                    }
                                    if (ta.list_sqliteParameters != null)
                                        for (int i=0;i<ta.list_sqliteParameters.Count;i++) cmd.Parameters.Add(ta.list_sqliteParameters[i]);
                                    // ExecuteNonQuery returns the rows affected by this statement;
                                    // for example, three statements affecting 2, 0 and 5 rows give
                                    // a result of 7.
                                    effectedCnt = effectedCnt + cmd.ExecuteNonQuery();


                                }
                            }
                            trx.Commit();
                        }

                        catch (Exception e)
                        {
                            // Any failure rolls back the whole batch, shows the error text to the
                            // user and returns -1, so callers can tell failure apart from zero
                            // rows affected.
                            trx.Rollback();

                            MessageBox.Show(e.Message); ;
                            return -1;

                        }



                    }
                    conn.Close();
                }

                return effectedCnt;
            }

        }

        /// <summary>
        /// Single-statement form of the queue overload, with the same transaction, rollback,
        /// message box and -1 result; the command is new, so its parameters need no clearing.
        /// </summary>
        public static int ExecuteQ(TrArgs ta)
        {
            lock (G.dbLock)
            {
                int effectedCnt = 0;

                //데이터베이스 커넥션을 연결한다. 
                using (SQLiteConnection conn = new SQLiteConnection(G.strConn))
                {
                    conn.Open();

                    using (SQLiteTransaction trx = conn.BeginTransaction())
                    {
                        try
                        {
                            using (SQLiteCommand cmd = new SQLiteCommand())
                            {
                                cmd.Connection = conn;
                                cmd.Transaction = trx;
                                cmd.CommandText = ta.sql;

                                if (ta.dicParam != null && ta.dicParam.Count > 0)
                                {
                                    foreach (KeyValuePair<string, object> kvp in ta.dicParam)
                                    {
                                        cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
                                    }
                                }
                                if (ta.list_sqliteParameters != null)
                                    for (int i = 0; i < ta.list_sqliteParameters.Count; i++) cmd.Parameters.Add(ta.list_sqliteParameters[i]);

                                effectedCnt = effectedCnt + cmd.ExecuteNonQuery();
                            }
                            trx.Commit();
                        }

                        catch (Exception e)
                        {
                            trx.Rollback();

                            MessageBox.Show(e.Message); ;
                            return -1;

                        }



                    }
                    conn.Close();
                }

                return effectedCnt;
            }


        }
        //select한 결과 테이블을 조회한다.
        public static DataTable GetSeleteDt(TrArgs trArgs)
        {
            lock (G.dbLock)
            {
                DataTable dt = new DataTable();

                // Blank or whitespace-only SQL returns an empty table without opening a
                // connection.
                if (trArgs.sql.Trim() == "") return dt;

                using (SQLiteConnection conn = new SQLiteConnection(G.strConn))
                {
                    conn.Open();
                    try
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand())
                        {
                            cmd.CommandType = CommandType.Text;
                            cmd.Connection = conn;
                            cmd.CommandText = trArgs.sql;

                            cmd.Parameters.Clear();

                            if (trArgs.dicParam != null && trArgs.dicParam.Count > 0)
                            {
                                foreach (KeyValuePair<string, object> kvp in trArgs.dicParam) cmd.Parameters.Add(new SQLiteParameter(kvp.Key, kvp.Value));
                            }
                            if (trArgs.list_sqliteParameters != null)
                                for (int i = 0; i < trArgs.list_sqliteParameters.Count; i++) cmd.Parameters.Add(trArgs.list_sqliteParameters[i]);
                            // The connection is already open, and Fill adds the result set's
                            // columns and rows to dt.
                            SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);

                            adapter.Fill(dt);
                        }
                    }
                    catch (Exception e)
                    {
                        // Failure returns null rather than an empty table, so callers must tell
                        // null (error) apart from zero rows.
                        System.Windows.Forms.MessageBox.Show(e.Message); return null;
                    }
                    conn.Close();
                }

                return dt;
            }
        }

        public static bool isTableExist(string tableNm)
        {
            lock (G.dbLock)
            {
                using (SQLiteConnection conn = new SQLiteConnection(G.strConn))
                {

                    conn.Open();
                    // sqlite_master lists tables, indexes, views and triggers, and only the name
                    // is matched, so any object with this name gives a count above zero.
                    string query = "SELECT COUNT(*) FROM sqlite_master WHERE name= @tableNm;";
                    SQLiteCommand cmd = new SQLiteCommand(query, conn);
                    cmd.Parameters.AddWithValue("@tableNm", tableNm);
                    int count = Convert.ToInt32(cmd.ExecuteScalar());
                    cmd.Dispose();
                    if (count == 0)
                    {
                        return false;
                    }
                    return true;                    
                }
            }

        }
        /// <summary>
        /// Renames tableNm to old_table, runs createTableQuery and copies the rows back with SELECT
        /// *, so the new definition needs a column order that matches the old table. Returns true
        /// only once the new table exists and old_table has been dropped.
        /// </summary>
        public static bool DeletePrimaryKey(string tableNm, string createTableQuery)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(G.strConn))
                {
                  
                    conn.Open();
                    StringBuilder sb = new StringBuilder();
                    sb.Append("PRAGMA foreign_keys = off;");
                    sb.Append("BEGIN TRANSACTION;");
                    sb.Append("ALTER TABLE ");
                    sb.Append(tableNm);
                    // old_table is a fixed name, so if a table by that name already exists the
                    // rename fails and the catch returns false.
                    sb.Append(" RENAME TO old_table;");
                    sb.Append(createTableQuery);
                    sb.Append("INSERT INTO ");
                    sb.Append(tableNm);
                    sb.Append(" SELECT *FROM old_table;");
                    sb.Append("COMMIT;");
                    sb.Append("PRAGMA foreign_keys = on;");
                    SQLiteCommand cmd = new SQLiteCommand(sb.ToString(), conn);
                    // The whole semicolon-separated batch runs in this one call, and the scalar it
                    // returns is not used.
                    int count = Convert.ToInt32(cmd.ExecuteScalar());
                    cmd.Dispose();

                    // isTableExist opens its own connection and takes G.dbLock, which this method
                    // does not hold.
                    if (isTableExist(tableNm))
                    {
                        StringBuilder sb1 = new StringBuilder();
                        // old_table is dropped only after the rebuilt table is found, so on a
                        // false return the old rows still sit in old_table.
                        sb1.Append("DROP TABLE old_table;");
                        SQLiteCommand cmd1 = new SQLiteCommand(sb1.ToString(), conn);
                        int count1 = Convert.ToInt32(cmd1.ExecuteScalar());
                        cmd1.Dispose();
                        return true;
                    }
                    return false;
                }

            }
            catch (Exception)
            {
                // Any exception in the rebuild yields false with no message, unlike the other
                // methods here.
                return false;
            }

        }
        /// <summary>
        /// Runs the SQL in autocommit mode with no parameters and no catch, so errors reach the
        /// caller instead of a message box; returns the rows affected.
        /// </summary>
        public static int ExecuteNonQuery(string query)
        {
            lock (G.dbLock)
            {
                using (SQLiteConnection conn = new SQLiteConnection(G.strConn))
                {
                    int ret = -1;
                    conn.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(query, conn))
                    {
                        ret = cmd.ExecuteNonQuery();
                    }
                    conn.Close();
                    return ret;
                }
            }


        }
     
    }
}
