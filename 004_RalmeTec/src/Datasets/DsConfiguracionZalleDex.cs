/*
 * Defines two configuration tables in one DataSet: ARRANQUE holds start-up flags and
 * INSTALACION_EN_RED holds connection and registration settings. The constructor names the DataSet
 * and adds both tables, so the typed properties can find them by table name. New rows come from
 * the NewXRow methods and take the column defaults. They must be added with the matching AddXRow
 * before they belong to the table.
 */
using System;
using System.Data;

namespace RalmeTec.Datasets
{
    /// <summary>
    /// Configuración de la instalación, guardada en Configuracion.xml (no está en la base de datos)
    /// </summary>
    public class DsConfiguracionZalleDex : DataSet
    {
        public DsConfiguracionZalleDex()
        {
            // DataSetName is the root element name that WriteXml produces.
            DataSetName = "DsConfiguracionZalleDex";
            Tables.Add(new ARRANQUEDataTable());
            Tables.Add(new INSTALACION_EN_REDDataTable());
        }

        /// <summary>
        /// The cast relies on the constructor having added an ARRANQUEDataTable under exactly this
        /// name.
        /// </summary>
        public ARRANQUEDataTable ARRANQUE { get { return (ARRANQUEDataTable)Tables["ARRANQUE"]; } }

        public INSTALACION_EN_REDDataTable INSTALACION_EN_RED { get { return (INSTALACION_EN_REDDataTable)Tables["INSTALACION_EN_RED"]; } }

        public class ARRANQUEDataTable : TablaTipada<ARRANQUERow>
        {
            public ARRANQUEDataTable() : base("ARRANQUE")
            {
                // Both flags default to false, so a fresh row reads as no autostart and not
                // minimized without any further assignment.
                Columna("autoarranque", typeof(bool)).DefaultValue = false;
                Columna("minimizado", typeof(bool)).DefaultValue = false;
            }

            public ARRANQUERow NewARRANQUERow() { return NewRow(); }

            public void AddARRANQUERow(ARRANQUERow fila) { Rows.Add(fila); }
        }

        public class ARRANQUERow : DataRow
        {
            internal ARRANQUERow(DataRowBuilder rb) : base(rb) { }

            public bool autoarranque { get { return (bool)this["autoarranque"]; } set { this["autoarranque"] = value; } }
            public bool minimizado { get { return (bool)this["minimizado"]; } set { this["minimizado"] = value; } }
        }

        public class INSTALACION_EN_REDDataTable : TablaTipada<INSTALACION_EN_REDRow>
        {
            public INSTALACION_EN_REDDataTable() : base("INSTALACION_EN_RED")
            {
                Columna("urlConexion", typeof(string)).DefaultValue = "";
                // guid has no default, so a new row holds DBNull here; the row's guid getter turns
                // that into null through as string instead of throwing.
                Columna("guid", typeof(string));
                Columna("nombreInstalacion", typeof(string)).DefaultValue = "";
                Columna("usuario", typeof(string)).DefaultValue = "";
                Columna("password", typeof(string)).DefaultValue = "";
                // Entre 30 y 3600, los límites de la ventana de opciones
                Columna("segComprobaciones", typeof(int)).DefaultValue = 180;
            }

            /// <summary>
            /// Rows from NewRow take the defaults: empty strings for the text settings and 180 for
            /// segComprobaciones.
            /// </summary>
            public INSTALACION_EN_REDRow NewINSTALACION_EN_REDRow() { return NewRow(); }

            public void AddINSTALACION_EN_REDRow(INSTALACION_EN_REDRow fila) { Rows.Add(fila); }
        }

        public class INSTALACION_EN_REDRow : DataRow
        {
            internal INSTALACION_EN_REDRow(DataRowBuilder rb) : base(rb) { }

            public string urlConexion { get { return (string)this["urlConexion"]; } set { this["urlConexion"] = value; } }
            /// <summary>null si no hay instalación registrada</summary>
            public string guid { get { return this["guid"] as string; } set { this["guid"] = value; } }
            public string nombreInstalacion { get { return (string)this["nombreInstalacion"]; } set { this["nombreInstalacion"] = value; } }
            public string usuario { get { return (string)this["usuario"]; } set { this["usuario"] = value; } }
            public string password { get { return (string)this["password"]; } set { this["password"] = value; } }
            /// <summary>
            /// This getter uses a direct int cast, which works on new rows because of the 180
            /// default.
            /// </summary>
            public int segComprobaciones { get { return (int)this["segComprobaciones"]; } set { this["segComprobaciones"] = value; } }
        }
    }
}
