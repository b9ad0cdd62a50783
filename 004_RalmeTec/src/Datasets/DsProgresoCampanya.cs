/*
 * Answers the progress view's questions about one campaign and one phone: how many phones were
 * found and served, how many attempts a contact took, what came of it, and which model a Bluetooth
 * address belongs to. The adapters fill whichever table instance the caller passes in. Every
 * lookup reads CONTACTO except the model lookup, which reads MODELO.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace RalmeTec.Datasets
{
    /// <summary>
    /// Lo que muestra el progreso de la campaña de cada teléfono: intentos, resultado y modelo
    /// </summary>
    public class DsProgresoCampanya : DataSet
    {
        public class INTENTOS_CONTACTODataTable : TablaTipada<INTENTOS_CONTACTORow>
        {
            public INTENTOS_CONTACTODataTable() : base("INTENTOS_CONTACTO")
            {
                // Both columns are short, matching the short accessors on the row.
                Columna("numeroIntentos", typeof(short));
                Columna("numeroIntentosError", typeof(short));
            }
        }

        public class INTENTOS_CONTACTORow : DataRow
        {
            internal INTENTOS_CONTACTORow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Direct casts, so a DBNull in either column throws InvalidCastException.
            /// </summary>
            public short numeroIntentos { get { return (short)this["numeroIntentos"]; } }
            public short numeroIntentosError { get { return (short)this["numeroIntentosError"]; } }
        }

        public class MODELODataTable : TablaTipada<MODELORow>
        {
            public MODELODataTable() : base("MODELO")
            {
                Columna("nombreUserFriendly", typeof(string));
            }
        }

        public class MODELORow : DataRow
        {
            internal MODELORow(DataRowBuilder rb) : base(rb) { }

            public string nombreUserFriendly { get { return (string)this["nombreUserFriendly"]; } }
        }

        public class RESULTADO_CONTACTODataTable : TablaTipada<RESULTADO_CONTACTORow>
        {
            public RESULTADO_CONTACTODataTable() : base("RESULTADO_CONTACTO")
            {
                // Four separate bool columns. Nothing here makes them exclusive, so a contact can
                // carry any combination.
                Columna("enviado", typeof(bool));
                Columna("rechazado", typeof(bool));
                Columna("error", typeof(bool));
                Columna("ningunFormatoValido", typeof(bool));
            }
        }

        public class RESULTADO_CONTACTORow : DataRow
        {
            internal RESULTADO_CONTACTORow(DataRowBuilder rb) : base(rb) { }

            public bool enviado { get { return (bool)this["enviado"]; } }
            public bool rechazado { get { return (bool)this["rechazado"]; } }
            public bool error { get { return (bool)this["error"]; } }
            public bool ningunFormatoValido { get { return (bool)this["ningunFormatoValido"]; } }
        }
    }
}

namespace RalmeTec.Datasets.DsProgresoCampanyaTableAdapters
{
    public class QueriesTableAdapter : Component
    {
        public int? DispositivosDetectados(int idCampanya)
        {
            // Counts every CONTACTO row of the campaign, the same query as the history's total.
            return AccesoDatos.EscalarEntero("SELECT COUNT(*) FROM CONTACTO WHERE idCampanya = ?", idCampanya);
        }

        public int? DispositvosEnviados(int idCampanya)
        {
            // Only rows with enviado = 1; for example, 10 sent against 40 detected.
            return AccesoDatos.EscalarEntero("SELECT COUNT(*) FROM CONTACTO WHERE idCampanya = ? AND enviado = 1", idCampanya);
        }
    }

    public class INTENTOS_CONTACTOTableAdapter : Component
    {
        private bool clearBeforeFill = true;
        public bool ClearBeforeFill { get { return clearBeforeFill; } set { clearBeforeFill = value; } }

        public int FillIdCampanyaTerminal(DsProgresoCampanya.INTENTOS_CONTACTODataTable tabla, int idCampanya, string direccionTerminal)
        {
            // Filters on both campaign and terminal address, so it returns the attempts for one
            // phone in one campaign. A phone not yet contacted returns no row.
            return AccesoDatos.Llenar(tabla, clearBeforeFill, "SELECT idCampanya, direccionTerminal, numeroIntentos, numeroIntentosError FROM CONTACTO WHERE idCampanya = ? AND direccionTerminal = ?", idCampanya, direccionTerminal);
        }
    }

    public class MODELOTableAdapter : Component
    {
        private bool clearBeforeFill = true;
        public bool ClearBeforeFill { get { return clearBeforeFill; } set { clearBeforeFill = value; } }

        /// <summary>El modelo por la cabecera (6 primeros caracteres) de la dirección Bluetooth</summary>
        public int Fill(DsProgresoCampanya.MODELODataTable tabla, string cabeceraDireccion)
        {
            // An exact match on cabeceraDireccion, so the header passed in must be cut and cased
            // exactly as stored in MODELO. An unknown header returns no row.
            return AccesoDatos.Llenar(tabla, clearBeforeFill, "SELECT cabeceraDireccion, nombreUserFriendly FROM MODELO WHERE cabeceraDireccion = ?", cabeceraDireccion);
        }
    }

    public class RESULTADO_CONTACTOTableAdapter : Component
    {
        private bool clearBeforeFill = true;
        public bool ClearBeforeFill { get { return clearBeforeFill; } set { clearBeforeFill = value; } }

        public int Fill(DsProgresoCampanya.RESULTADO_CONTACTODataTable tabla, int idCampanya, string direccionTerminal)
        {
            // The same filter as the attempts query; the four flags of the returned row give the
            // contact's outcome.
            return AccesoDatos.Llenar(tabla, clearBeforeFill, "SELECT enviado, rechazado, error, ningunFormatoValido FROM CONTACTO WHERE idCampanya = ? AND direccionTerminal = ?", idCampanya, direccionTerminal);
        }
    }
}
