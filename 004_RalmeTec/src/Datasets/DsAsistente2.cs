/*
 * Defines an in-memory table of label and integer value pairs used to hold options; nothing here
 * reads or writes a database.
 */
using System.Data;

namespace RalmeTec.Datasets
{
    /// <summary>
    /// Valores de los combos de prioridad del segundo paso del asistente (sólo en memoria).
    /// </summary>
    public class DsAsistente2 : DataSet
    {
        public class ValorEtiquetaPropiedadDataTable : TablaTipada<ValorEtiquetaPropiedadRow>
        {
            public ValorEtiquetaPropiedadDataTable() : base("ValorEtiquetaPropiedad")
            {
                Columna("etiqueta", typeof(string));
                Columna("valor", typeof(int));
            }

            /// <summary>
            /// Values map by position to the columns declared in the constructor, so etiqueta must
            /// come before valor.
            /// </summary>
            public ValorEtiquetaPropiedadRow AddValorEtiquetaPropiedadRow(string etiqueta, int valor)
            {
                return (ValorEtiquetaPropiedadRow)Rows.Add(etiqueta, valor);
            }
        }

        public class ValorEtiquetaPropiedadRow : DataRow
        {
            internal ValorEtiquetaPropiedadRow(DataRowBuilder rb) : base(rb) { }

            public string etiqueta { get { return (string)this["etiqueta"]; } set { this["etiqueta"] = value; } }
            /// <summary>
            /// The getter casts directly, so reading valor while the cell is DBNull throws
            /// InvalidCastException.
            /// </summary>
            public int valor { get { return (int)this["valor"]; } set { this["valor"] = value; } }
        }
    }
}
