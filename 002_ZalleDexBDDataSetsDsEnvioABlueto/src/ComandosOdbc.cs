namespace ZalleDexBD.DataSets {
    using System;
    using System.Data;
    using System.Data.Odbc;

    /// <summary>
    /// Runs one SQL statement with positional "?" parameters on its own connection to the
    /// database of ZalleDexConnectionString1; a null value is sent as a database NULL.
    /// </summary>
    internal static class ComandosOdbc {
        private static OdbcCommand CrearComando(string sql, object[] valores) {
            OdbcCommand comando = new OdbcCommand(sql, new OdbcConnection(global::ZalleDexBD.Properties.Settings.Default.ZalleDexConnectionString1));
            foreach (object valor in valores) {
                comando.Parameters.AddWithValue("?", valor ?? DBNull.Value);
            }
            return comando;
        }

        internal static int Ejecutar(string sql, params object[] valores) {
            using (OdbcCommand comando = CrearComando(sql, valores)) {
                comando.Connection.Open();
                try {
                    return comando.ExecuteNonQuery();
                }
                finally {
                    comando.Connection.Close();
                }
            }
        }

        internal static object EjecutarEscalar(string sql, params object[] valores) {
            using (OdbcCommand comando = CrearComando(sql, valores)) {
                comando.Connection.Open();
                try {
                    return comando.ExecuteScalar();
                }
                finally {
                    comando.Connection.Close();
                }
            }
        }

        // Empties the table first (ClearBeforeFill) and returns the number of rows read.
        internal static int Rellenar(DataTable tabla, string sql, params object[] valores) {
            using (OdbcCommand comando = CrearComando(sql, valores)) {
                tabla.Clear();
                return new OdbcDataAdapter(comando).Fill(tabla);
            }
        }
    }
}
