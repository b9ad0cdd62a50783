/*
 * A serializable DataSet holding two tables, TERMINAL and CONTACTO, whose columns are defined in
 * code rather than by a schema. The constructor creates both tables and adds them to Tables, which
 * is what makes them part of the DataSet and of its XML under the root name DsEnviarContactos. The
 * TERMINAL and CONTACTO properties hand out those same instances. Rows stay plain DataRow objects,
 * and the Add methods pass values by position.
 */
namespace ActualizadorZalleDex.SWActualizacion {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Contactos y modelos de teléfono que ZalleDex envía a central (VolcarResultadosContactos).
    /// </summary>
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("DsEnviarContactos")]
    public class DsEnviarContactos : DataSet {
        
        private TERMINALDataTable tableTERMINAL;
        
        private CONTACTODataTable tableCONTACTO;
        
        public DsEnviarContactos() {
            this.DataSetName = "DsEnviarContactos";
            this.tableTERMINAL = new TERMINALDataTable();
            this.tableCONTACTO = new CONTACTODataTable();
            // Tables must be added to the DataSet here, or they would be left out of its
            // serialization even though the properties would still return them.
            base.Tables.Add(this.tableTERMINAL);
            base.Tables.Add(this.tableCONTACTO);
        }
        
        public TERMINALDataTable TERMINAL {
            get {
                return this.tableTERMINAL;
            }
        }
        
        public CONTACTODataTable CONTACTO {
            get {
                return this.tableCONTACTO;
            }
        }
        
        public class TERMINALDataTable : DataTable {
            
            /// <summary>
            /// No primary key is set, so two rows with the same direccion are both accepted.
            /// </summary>
            public TERMINALDataTable() : base("TERMINAL") {
                this.Columns.Add("direccion", typeof(string));
                this.Columns.Add("nombre", typeof(string));
            }
            
            public DataRow AddTERMINALRow(string direccion, string nombre) {
                // Rows.Add maps the values to columns by position: direccion first, then nombre.
                return this.Rows.Add(direccion, nombre);
            }
        }
        
        public class CONTACTODataTable : DataTable {
            
            /// <summary>
            /// This table has no key either, so repeated contacts for one campaign and terminal are
            /// all kept.
            /// </summary>
            public CONTACTODataTable() : base("CONTACTO") {
                this.Columns.Add("idEmisor", typeof(int));
                this.Columns.Add("idCampanya", typeof(int));
                this.Columns.Add("direccionTerminal", typeof(string));
                this.Columns.Add("fecha", typeof(DateTime));
                this.Columns.Add("recursoEnviado", typeof(int));
                this.Columns.Add("enviado", typeof(bool));
                this.Columns.Add("rechazado", typeof(bool));
                this.Columns.Add("ningunFormatoValido", typeof(bool));
                this.Columns.Add("error", typeof(bool));
                this.Columns.Add("descripcionError", typeof(string));
                this.Columns.Add("numeroIntentos", typeof(int));
                this.Columns.Add("timeout", typeof(bool));
                this.Columns.Add("numeroIntentosError", typeof(int));
            }
            
            public DataRow AddCONTACTORow(int idEmisor, int idCampanya, string direccionTerminal, DateTime fecha, int recursoEnviado, bool enviado, bool rechazado, bool ningunFormatoValido, bool error, string descripcionError, int numeroIntentos, bool timeout, int numeroIntentosError) {
                // The thirteen values must follow the constructor's column order. Each value is
                // stored as its column's type, and a value that cannot be converted makes Rows.Add
                // throw ArgumentException.
                return this.Rows.Add(idEmisor, idCampanya, direccionTerminal, fecha, recursoEnviado, enviado, rechazado, ningunFormatoValido, error, descripcionError, numeroIntentos, timeout, numeroIntentosError);
            }
        }
    }
}
