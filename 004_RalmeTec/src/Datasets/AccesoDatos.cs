using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Reflection;

namespace RalmeTec.Datasets
{
    /// <summary>
    /// Runs the table adapters' SQL through ODBC against the local database, each call on its own
    /// connection, with the values as positional ? parameters.
    /// </summary>
    internal static class AccesoDatos
    {
        private static OdbcCommand Comando(string sql, object[] valores)
        {
            OdbcCommand comando = new OdbcCommand(sql, new OdbcConnection(Properties.Settings.Default.ZalleDexConnectionString));
            foreach (object valor in valores)
                comando.Parameters.AddWithValue("?", valor ?? DBNull.Value);
            return comando;
        }

        public static int Llenar(DataTable tabla, bool limpiar, string sql, params object[] valores)
        {
            if (limpiar)
                tabla.Clear();
            using (OdbcCommand comando = Comando(sql, valores))
            using (OdbcDataAdapter adaptador = new OdbcDataAdapter(comando))
                return adaptador.Fill(tabla);
        }

        public static int Ejecutar(string sql, params object[] valores)
        {
            using (OdbcCommand comando = Comando(sql, valores))
            {
                comando.Connection.Open();
                try { return comando.ExecuteNonQuery(); }
                finally { comando.Connection.Close(); }
            }
        }

        /// <summary>The first column of the first row, or null when there is none or it is NULL.</summary>
        public static object Escalar(string sql, params object[] valores)
        {
            using (OdbcCommand comando = Comando(sql, valores))
            {
                comando.Connection.Open();
                try
                {
                    object resultado = comando.ExecuteScalar();
                    return resultado == DBNull.Value ? null : resultado;
                }
                finally { comando.Connection.Close(); }
            }
        }

        public static int? EscalarEntero(string sql, params object[] valores)
        {
            object resultado = Escalar(sql, valores);
            return resultado == null ? (int?)null : Convert.ToInt32(resultado);
        }
    }

    /// <summary>
    /// Base of the hand-written typed tables: typed rows by index and in foreach, and new rows of
    /// the table's own row class.
    /// </summary>
    public class TablaTipada<TFila> : DataTable, IEnumerable<TFila> where TFila : DataRow
    {
        public TablaTipada(string nombre) : base(nombre) { }

        protected DataColumn Columna(string nombre, Type tipo)
        {
            return Columns.Add(nombre, tipo);
        }

        public int Count { get { return Rows.Count; } }

        public TFila this[int indice] { get { return (TFila)Rows[indice]; } }

        public new TFila NewRow() { return (TFila)base.NewRow(); }

        protected override Type GetRowType() { return typeof(TFila); }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return (TFila)Activator.CreateInstance(typeof(TFila), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { builder }, null);
        }

        public IEnumerator<TFila> GetEnumerator()
        {
            foreach (DataRow fila in Rows)
                yield return (TFila)fila;
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
