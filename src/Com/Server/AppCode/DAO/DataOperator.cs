/*
 * Each call opens and closes its own MySQL connection. NewCommand binds the given values, and the
 * three Execute methods run the command. The Oql methods build the SQL text from the pieces they
 * are given and pass it on with no parameters.
 */
using System;
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;

namespace Com.Server.AppCode.DAO
{
    /// <summary>
    /// The program's one data layer: every service and screen reaches the database through it,
    /// on the connection string "ConnectionString" of App.config. Values of new SQL go in as
    /// parameters @p0, @p1, ... in the order they are given.
    /// </summary>
    public class DataOperator
    {
        public static string ConnectionString
        {
            get { return ConfigurationManager.AppSettings["ConnectionString"]; }
        }

        private static MySqlCommand NewCommand(MySqlConnection conn, string sql, object[] args)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            // Value i is named "@p" + i, so the SQL must use @p0 for the first value. A null value
            // becomes DBNull and is written as SQL NULL, and a null args array adds no parameters.
            for (int i = 0; args != null && i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        public DataTable ExecuteDataTable(string sql, params object[] args)
        {
            // No Open is needed here because Fill opens the closed connection itself and closes it
            // again.
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            using (MySqlDataAdapter da = new MySqlDataAdapter(NewCommand(conn, sql, args)))
            {
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        public int ExecuteNonQuery(string sql, params object[] args)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            {
                conn.Open();
                // Returns the number of rows the statement affected.
                return NewCommand(conn, sql, args).ExecuteNonQuery();
            }
        }

        public object ExecuteScalar(string sql, params object[] args)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            {
                conn.Open();
                return NewCommand(conn, sql, args).ExecuteScalar();
            }
        }

        private static string Where(string where)
        {
            // A null, empty or blank condition gives "", which leaves the statement with no where
            // clause. A condition of "a = 1" gives " where a = 1".
            return string.IsNullOrEmpty(where) || where.Trim() == "" ? "" : " where " + where;
        }

        public DataTable OqlSelect(string table, string fields, string where)
        {
            return ExecuteDataTable("select " + fields + " from " + table + Where(where));
        }

        public DataTable OqlSelect(string table, string fields, string where, string orderBy)
        {
            // Unlike the condition, orderBy is appended exactly as given.
            return ExecuteDataTable("select " + fields + " from " + table + Where(where) + " order by " + orderBy);
        }

        public string OqlSelectValue(string table, string field, string where)
        {
            object value = ExecuteScalar("select " + field + " from " + table + Where(where));
            // Both the case of no row (null) and an SQL NULL give null.
            return value == null || value == DBNull.Value ? null : value.ToString();
        }

        public bool OqlInsert(string table, string fields, string values)
        {
            // The result is true only when a row was inserted.
            return ExecuteNonQuery("insert into " + table + " (" + fields + ") values (" + values + ")") > 0;
        }

        public bool OqlUpdate(string table, string set, string where)
        {
            // The result is ">= 0", so it is true even when no row matches. It says that the
            // statement ran, not that a row changed, and a failing statement throws instead.
            return ExecuteNonQuery("update " + table + " set " + set + Where(where)) >= 0;
        }

        public bool OqlDelete(string table, string where)
        {
            // As with OqlUpdate, a delete that matches no row still returns true.
            return ExecuteNonQuery("delete from " + table + Where(where)) >= 0;
        }
    }
}
