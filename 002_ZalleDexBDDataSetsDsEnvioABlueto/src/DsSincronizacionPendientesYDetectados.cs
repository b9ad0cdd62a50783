/*
 * A typed TERMINAL table keyed by address, with adapters that read and write it through
 * ComandosOdbc. FillByDireccion loads one phone, Insert adds a phone straight to the database, and
 * Update writes back the rows changed in memory one at a time.
 * QueriesTableAdapter.ContactoRealizado asks the CONTACTO table whether a campaign has finished
 * with a phone.
 */
namespace ZalleDexBD.DataSets {
    using System;
    using System.Data;

    /// <summary>
    /// Phones seen during a campaign (TERMINAL table), kept for the upload to the central server.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DsSincronizacionPendientesYDetectados : DataSet {

        public partial class TERMINALDataTable : DataTable {
            /// <summary>
            /// These columns are kept in fields so TERMINALRow can index by DataColumn.
            /// </summary>
            internal DataColumn columndireccion, columnnombre, columnenviadoACentral;

            public TERMINALDataTable() : base("TERMINAL") {
                columndireccion = Columns.Add("direccion", typeof(string));
                columnnombre = Columns.Add("nombre", typeof(string));
                columnenviadoACentral = Columns.Add("enviadoACentral", typeof(bool));
                // With direccion as the key, it is unique and non-null within the table.
                PrimaryKey = new DataColumn[] { columndireccion };
            }

            public int Count {
                get { return Rows.Count; }
            }

            public TERMINALRow this[int index] {
                get {
                    return ((TERMINALRow)(Rows[index]));
                }
            }

            protected override Type GetRowType() {
                return typeof(TERMINALRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new TERMINALRow(builder);
            }
        }

        public partial class TERMINALRow : DataRow {
            private TERMINALDataTable tableTERMINAL;

            internal TERMINALRow(DataRowBuilder rb) : base(rb) {
                // The typed table is cached so the accessors can reach its columns.
                tableTERMINAL = ((TERMINALDataTable)(Table));
            }

            public string nombre {
                // A NULL nombre read from the database makes this getter throw
                // InvalidCastException.
                get { return ((string)(this[tableTERMINAL.columnnombre])); }
                set { this[tableTERMINAL.columnnombre] = value; }
            }

            public bool enviadoACentral {
                get { return ((bool)(this[tableTERMINAL.columnenviadoACentral])); }
                set { this[tableTERMINAL.columnenviadoACentral] = value; }
            }
        }
    }
}

namespace ZalleDexBD.DataSets.DsSincronizacionPendientesYDetectadosTableAdapters {
    using System;
    using System.Data;

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TERMINALTableAdapter : global::System.ComponentModel.Component {
        private bool _clearBeforeFill = true;

        public bool ClearBeforeFill {
            get { return _clearBeforeFill; }
            set { _clearBeforeFill = value; }
        }

        public virtual int FillByDireccion(DsSincronizacionPendientesYDetectados.TERMINALDataTable dataTable, string direccion) {
            // The table is always emptied first. The result is the number of rows read, which is 0
            // when the address is unknown.
            return ComandosOdbc.Rellenar(dataTable, "SELECT direccion, nombre, enviadoACentral FROM TERMINAL WHERE direccion = ?", direccion);
        }

        public virtual int Insert(string direccion, string nombre, bool enviadoACentral) {
            // The row is written only to the database; reload the table with FillByDireccion to
            // see it there.
            return ComandosOdbc.Ejecutar("INSERT INTO TERMINAL (direccion, nombre, enviadoACentral) VALUES (?, ?, ?)", direccion, nombre, enviadoACentral);
        }

        // Writes back the modified rows, found by their original address.
        public virtual int Update(DsSincronizacionPendientesYDetectados.TERMINALDataTable dataTable) {
            // The return value is the total number of rows touched by all the UPDATEs.
            int filas = 0;
            // Only modified rows are written. Select returns an array, so accepting rows inside
            // the loop is allowed.
            foreach (DataRow fila in dataTable.Select(null, null, DataViewRowState.ModifiedCurrent)) {
                filas += ComandosOdbc.Ejecutar("UPDATE TERMINAL SET nombre = ?, enviadoACentral = ? WHERE direccion = ?",
                    fila["nombre"], fila["enviadoACentral"], fila["direccion", DataRowVersion.Original]);
                // Each row is accepted only after its own UPDATE succeeds, so a failure leaves the
                // remaining rows pending.
                fila.AcceptChanges();
            }
            return filas;
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class QueriesTableAdapter : global::System.ComponentModel.Component {
        // Counts the contact as done once it was sent or either attempt counter reached its limit.
        public virtual int? ContactoRealizado(int idCampanya, string direccionTerminal, short numeroIntentos, short numeroIntentosError) {
            // The result is a count, not a yes or no, and it is 0 when nothing matches. For
            // example, with limits 3 and 5, a row with enviado 0, numeroIntentos 2 and
            // numeroIntentosError 5 counts because 5 >= 5.
            object valor = ComandosOdbc.EjecutarEscalar("SELECT COUNT(*) FROM CONTACTO WHERE idCampanya = ? AND direccionTerminal = ? AND (enviado = 1 OR numeroIntentos >= ? OR numeroIntentosError >= ?)",
                idCampanya, direccionTerminal, numeroIntentos, numeroIntentosError);
            // COUNT(*) normally yields a number, so null comes back only when the driver returns
            // no value at all.
            if (valor == null || valor == DBNull.Value) {
                return null;
            }
            // Convert.ToInt32 accepts whatever numeric type the driver uses for the count.
            return Convert.ToInt32(valor);
        }
    }
}
