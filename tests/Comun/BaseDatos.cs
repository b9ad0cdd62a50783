using System;
using System.Data.Odbc;
using System.IO;

namespace Comun
{
    /// <summary>SQL straight on ZalleDex.db, made by the build beside the test assembly.</summary>
    internal static class BaseDatos
    {
        /// <summary>Runs the SQL with the values as positional ? parameters; returns the first column of the first row.</summary>
        public static object Sql(string sql, params object[] valores)
        {
            using (OdbcConnection conexion = new OdbcConnection("Driver=SQLite3;Database=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZalleDex.db") + ";Timeout=5000"))
            using (OdbcCommand comando = new OdbcCommand(sql, conexion))
            {
                foreach (object valor in valores)
                    comando.Parameters.AddWithValue("?", valor);
                conexion.Open();
                return comando.ExecuteScalar();
            }
        }
    }
}
