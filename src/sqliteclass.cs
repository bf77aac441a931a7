using System;
using System.Data;
using Mono.Data.Sqlite;

namespace bricks
{
    /// <summary>
    /// Runs SQL against the program's SQLite file (mybd.db). Values that new code passes after the
    /// SQL text are bound to @p0, @p1, ... in order.
    /// </summary>
    public class sqliteclass
    {
        /// <summary>
        /// Returns the number of rows the statement changed, or -1 when it fails. The third
        /// argument is 1 at every caller and is not used here.
        /// </summary>
        public int iExecuteNonQuery(string sPath, string sSql, int viMode, params object[] args)
        {
            try
            {
                using (SqliteConnection con = new SqliteConnection("Data Source=" + sPath + ";Version=3;"))
                using (SqliteCommand cmd = new SqliteCommand(sSql, con))
                {
                    con.Open();
                    vParameters(cmd, args);
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// The rows of the query in the order it gives them; an empty array when there are none
        /// or the query fails.
        /// </summary>
        public DataRow[] drExecute(string sPath, string sSql, params object[] args)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqliteConnection con = new SqliteConnection("Data Source=" + sPath + ";Version=3;"))
                using (SqliteCommand cmd = new SqliteCommand(sSql, con))
                using (SqliteDataAdapter da = new SqliteDataAdapter(cmd))
                {
                    vParameters(cmd, args);
                    da.Fill(dt);
                }
            }
            catch (Exception)
            {
                return new DataRow[0];
            }
            return dt.Select();
        }

        private void vParameters(SqliteCommand cmd, object[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                cmd.Parameters.Add(new SqliteParameter("@p" + i, args[i]));
            }
        }
    }
}
