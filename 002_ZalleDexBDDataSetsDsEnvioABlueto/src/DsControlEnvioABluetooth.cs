/*
 * A typed CONTACTO table and the adapters that read and write it through ComandosOdbc. The usual
 * path is to fill the table for one campaign and terminal, change the row through its typed
 * properties, and pass the table to Update, which sends one UPDATE per modified row. Insert writes
 * a new contact straight to the database without going through the table. QueriesTableAdapter sets
 * a campaign's state flags. Every statement uses positional ? parameters, so arguments must be
 * passed in the order their placeholders appear in the SQL.
 */
namespace ZalleDexBD.DataSets {
    using System;
    using System.Data;

    /// <summary>
    /// Contacts of a campaign with a phone (CONTACTO table), read and written while a campaign sends.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DsControlEnvioABluetooth : DataSet {

        public partial class CONTACTODataTable : DataTable {
            /// <summary>
            /// These columns are kept in fields so the row accessors can index by DataColumn rather
            /// than by name. They are internal so CONTACTORow can reach them.
            /// </summary>
            internal DataColumn columnidCampanya, columndireccionTerminal, columnfecha, columnrecursoEnviado, columnenviado,
                columnrechazado, columnningunFormatoValido, columnerror, columndescripcionError, columnnumeroIntentos,
                columntimeout, columnnumeroIntentosError, columnenviadoACentral;

            public CONTACTODataTable() : base("CONTACTO") {
                columnidCampanya = Columns.Add("idCampanya", typeof(int));
                columndireccionTerminal = Columns.Add("direccionTerminal", typeof(string));
                columnfecha = Columns.Add("fecha", typeof(DateTime));
                columnrecursoEnviado = Columns.Add("recursoEnviado", typeof(int));
                columnenviado = Columns.Add("enviado", typeof(bool));
                columnrechazado = Columns.Add("rechazado", typeof(bool));
                columnningunFormatoValido = Columns.Add("ningunFormatoValido", typeof(bool));
                columnerror = Columns.Add("error", typeof(bool));
                columndescripcionError = Columns.Add("descripcionError", typeof(string));
                // numeroIntentos and numeroIntentosError are short columns, so their accessors
                // unbox to short; a DBNull value makes the getter throw InvalidCastException.
                columnnumeroIntentos = Columns.Add("numeroIntentos", typeof(short));
                columntimeout = Columns.Add("timeout", typeof(bool));
                columnnumeroIntentosError = Columns.Add("numeroIntentosError", typeof(short));
                columnenviadoACentral = Columns.Add("enviadoACentral", typeof(bool));
                // The composite key makes both columns unique together and non-null. Adding a
                // second row with the same campaign and address throws ConstraintException, and a
                // Fill that returns an existing key updates that row in place instead of adding a
                // new one.
                PrimaryKey = new DataColumn[] { columnidCampanya, columndireccionTerminal };
            }

            /// <summary>
            /// The cast always succeeds because NewRowFromBuilder builds every row of this table as
            /// a CONTACTORow.
            /// </summary>
            public CONTACTORow this[int index] {
                get {
                    return ((CONTACTORow)(Rows[index]));
                }
            }

            protected override Type GetRowType() {
                return typeof(CONTACTORow);
            }

            /// <summary>
            /// DataTable calls this for every new row, including the rows created during a Fill.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new CONTACTORow(builder);
            }
        }

        public partial class CONTACTORow : DataRow {
            private CONTACTODataTable tableCONTACTO;

            internal CONTACTORow(DataRowBuilder rb) : base(rb) {
                // The typed table is cached once here so each accessor reaches the column fields
                // without casting Table again.
                tableCONTACTO = ((CONTACTODataTable)(Table));
            }

            public short numeroIntentos {
                get { return ((short)(this[tableCONTACTO.columnnumeroIntentos])); }
                set { this[tableCONTACTO.columnnumeroIntentos] = value; }
            }

            public short numeroIntentosError {
                get { return ((short)(this[tableCONTACTO.columnnumeroIntentosError])); }
                set { this[tableCONTACTO.columnnumeroIntentosError] = value; }
            }

            public bool ningunFormatoValido {
                // The getter throws InvalidCastException when the column holds DBNull.
                get { return ((bool)(this[tableCONTACTO.columnningunFormatoValido])); }
                set { this[tableCONTACTO.columnningunFormatoValido] = value; }
            }

            public bool enviadoACentral {
                get { return ((bool)(this[tableCONTACTO.columnenviadoACentral])); }
                set { this[tableCONTACTO.columnenviadoACentral] = value; }
            }
        }
    }
}

namespace ZalleDexBD.DataSets.DsControlEnvioABluetoothTableAdapters {
    using System;
    using System.Data;

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CONTACTOTableAdapter : global::System.ComponentModel.Component {
        private bool _clearBeforeFill = true;

        public bool ClearBeforeFill {
            get { return _clearBeforeFill; }
            set { _clearBeforeFill = value; }
        }

        public virtual int FillByCampanyaDireccion(DsControlEnvioABluetooth.CONTACTODataTable dataTable, int idCampanya, string direccionTerminal) {
            // Rellenar empties the table before reading, so the table ends up holding only this
            // contact. The return value is the number of rows read, which is 0 when the contact
            // does not exist.
            return ComandosOdbc.Rellenar(dataTable, "SELECT idCampanya, direccionTerminal, fecha, recursoEnviado, enviado, rechazado, ningunFormatoValido, error, descripcionError, numeroIntentos, timeout, numeroIntentosError, enviadoACentral FROM CONTACTO WHERE idCampanya = ? AND direccionTerminal = ?", idCampanya, direccionTerminal);
        }

        // Writes back the modified rows, found by their original key.
        public virtual int Update(DsControlEnvioABluetooth.CONTACTODataTable dataTable) {
            // The return value adds up the rows each UPDATE touched. For example, two modified
            // rows that each match one record give 2.
            int filas = 0;
            // Only rows in the Modified state are written; added and deleted rows are skipped.
            // Select returns an array, so calling AcceptChanges inside the loop does not disturb
            // the iteration.
            foreach (DataRow fila in dataTable.Select(null, null, DataViewRowState.ModifiedCurrent)) {
                filas += ComandosOdbc.Ejecutar("UPDATE CONTACTO SET fecha = ?, recursoEnviado = ?, enviado = ?, rechazado = ?, ningunFormatoValido = ?, error = ?, descripcionError = ?, numeroIntentos = ?, timeout = ?, numeroIntentosError = ?, enviadoACentral = ? WHERE idCampanya = ? AND direccionTerminal = ?",
                    fila["fecha"], fila["recursoEnviado"], fila["enviado"], fila["rechazado"], fila["ningunFormatoValido"], fila["error"], fila["descripcionError"],
                    fila["numeroIntentos"], fila["timeout"], fila["numeroIntentosError"], fila["enviadoACentral"],
                    fila["idCampanya", DataRowVersion.Original], fila["direccionTerminal", DataRowVersion.Original]);
                // Each row is accepted right after its own UPDATE. If a later statement throws,
                // the rows already written are Unchanged and a retry only resends the rest.
                fila.AcceptChanges();
            }
            return filas;
        }

        /// <summary>
        /// A null fecha or recursoEnviado is stored as NULL. This writes to the database only; no
        /// DataTable is touched.
        /// </summary>
        public virtual int Insert(int idCampanya, string direccionTerminal, DateTime? fecha, int? recursoEnviado, bool enviado, bool rechazado, bool ningunFormatoValido, bool error, string descripcionError, short numeroIntentos, bool timeout, short numeroIntentosError, bool enviadoACentral) {
            return ComandosOdbc.Ejecutar("INSERT INTO CONTACTO (idCampanya, direccionTerminal, fecha, recursoEnviado, enviado, rechazado, ningunFormatoValido, error, descripcionError, numeroIntentos, timeout, numeroIntentosError, enviadoACentral) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                idCampanya, direccionTerminal, fecha, recursoEnviado, enviado, rechazado, ningunFormatoValido, error, descripcionError, numeroIntentos, timeout, numeroIntentosError, enviadoACentral);
        }
    }

    /// <summary>
    /// Campaign state changes (CAMPANYA table).
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class QueriesTableAdapter : global::System.ComponentModel.Component {
        public virtual int PonerCampanyaEnCurso(int Original_idCampanya) {
            // finalizada and abortada are cleared at the same time, so a campaign started again
            // loses its earlier outcome. The result is 0 when no campaign has this id.
            return ComandosOdbc.Ejecutar("UPDATE CAMPANYA SET enCurso = 1, finalizada = 0, abortada = 0 WHERE idCampanya = ?", Original_idCampanya);
        }

        public virtual int PonerCampanyaFinalizada(int Original_idCampanya) {
            // abortada is left as it was.
            return ComandosOdbc.Ejecutar("UPDATE CAMPANYA SET enCurso = 0, finalizada = 1 WHERE idCampanya = ?", Original_idCampanya);
        }

        public virtual int PonerCampanyaAbortada(string motivoAborto, int Original_idCampanya) {
            // motivoAborto is passed first because its placeholder comes first in the SQL; a null
            // reason is stored as NULL.
            return ComandosOdbc.Ejecutar("UPDATE CAMPANYA SET enCurso = 0, abortada = 1, motivoAborto = ? WHERE idCampanya = ?", motivoAborto, Original_idCampanya);
        }
    }
}
