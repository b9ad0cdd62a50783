/*
 * Records the outcome of sending to a contact by rewriting the status flags of a CONTACTO row, and
 * looks up the userAgent for a device address prefix in MODELO, all through ODBC. The first read
 * of CommandCollection builds all five commands, and each public method takes its command by a
 * fixed index. It fills that command's positional parameters in the order the '?' placeholders
 * appear, opens the connection if needed, runs the statement and closes the connection again only
 * if the call opened it. The four update methods each raise a different one of the enviado,
 * rechazado, error and timeout flags, clear the others, and reset ningunFormatoValido and
 * enviadoAcentral to 0. Each finds the row by campaign id and terminal address.
 */
namespace ZalleDexBD.DataSets.DsEnvioABluetoothTableAdapters {
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Diagnostics;

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class QueriesTableAdapter : global::System.ComponentModel.Component {
        /// <summary>
        /// Stays null until CommandCollection is first read, then holds the five commands for the
        /// life of the adapter. The same command objects are reused on every call, so parameter
        /// values set by one call stay on the command until the next call to that method overwrites
        /// them.
        /// </summary>
        private global::System.Data.IDbCommand[] _commandCollection;

        /// <summary>
        /// Builds the array lazily: the first read runs InitCommandCollection for all five commands
        /// at once, and every later read returns the same array without rebuilding it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        protected global::System.Data.IDbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        private void InitCommandCollection() {
            // The array positions are fixed and the public methods depend on them: 0 for
            // PonerContactoError, 1 for PonerContactoRechazo, 2 for PonerContactoEnviado, 3 for
            // ObtenerUserAgent and 4 for PonerContactoTimeout. ODBC binds '?' placeholders by
            // position, not by parameter name, so in every command the Parameters must be added in
            // the same order as the '?' marks appear in its SQL text. For command 0 that order is
            // descripcionError, numeroIntentos, numeroIntentosError, idCampanya,
            // direccionTerminal.
            this._commandCollection = new global::System.Data.IDbCommand[5];
            // Each command gets its own OdbcConnection built from the same connection string, so
            // the five commands never share an open connection.
            this._commandCollection[0] = new global::System.Data.Odbc.OdbcCommand();
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[0])).Connection = new global::System.Data.Odbc.OdbcConnection(global::ZalleDexBD.Properties.Settings.Default.ZalleDexConnectionString1);
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[0])).CommandText = "UPDATE    CONTACTO\r\nSET              enviado = 0, rechazado = 0, ningunFormatoVal" +
                "ido = 0, error = 1, descripcionError = ?, numeroIntentos = ?, timeout = 0, numero" +
                "IntentosError = ?,enviadoAcentral = 0\r\nWHERE     (idCampanya = ?) AND (direccionTe" +
                "rminal = ?)";
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[0])).CommandType = global::System.Data.CommandType.Text;
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[0])).Parameters.Add(new global::System.Data.Odbc.OdbcParameter("descripcionError", global::System.Data.Odbc.OdbcType.NVarChar, 150, global::System.Data.ParameterDirection.Input, 0, 0, "descripcionError", global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[0])).Parameters.Add(new global::System.Data.Odbc.OdbcParameter("numeroIntentos", global::System.Data.Odbc.OdbcType.SmallInt, 0, global::System.Data.ParameterDirection.Input, 0, 0, "numeroIntentos", global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[0])).Parameters.Add(new global::System.Data.Odbc.OdbcParameter("numeroIntentosError", global::System.Data.Odbc.OdbcType.SmallInt, 0, global::System.Data.ParameterDirection.Input, 0, 0, "numeroIntentosError", global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[0])).Parameters.Add(new global::System.Data.Odbc.OdbcParameter("Original_idCampanya", global::System.Data.Odbc.OdbcType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "idCampanya", global::System.Data.DataRowVersion.Original, false, null));
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[0])).Parameters.Add(new global::System.Data.Odbc.OdbcParameter("Original_direccionTerminal", global::System.Data.Odbc.OdbcType.NVarChar, 20, global::System.Data.ParameterDirection.Input, 0, 0, "direccionTerminal", global::System.Data.DataRowVersion.Original, false, null));
            // Same five parameters in the same order as command 0, so the same argument list binds
            // the same way. Only the flags differ: here rechazado becomes 1 and error becomes 0.
            this._commandCollection[1] = new global::System.Data.Odbc.OdbcCommand();
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[1])).Connection = new global::System.Data.Odbc.OdbcConnection(global::ZalleDexBD.Properties.Settings.Default.ZalleDexConnectionString1);
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[1])).CommandText = "update contacto set enviado = 0,rechazado = 1,ningunFormatoValido = 0,error = 0, " +
                "descripcionError = ? ,numeroIntentos = ?,timeOut=0,numeroIntentosError = ?,envia" +
                "doAcentral = 0\r\n where idCampanya = ?  and direccionTerminal = ?";
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[1])).CommandType = global::System.Data.CommandType.Text;
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[1])).Parameters.Add(new global::System.Data.Odbc.OdbcParameter("descripcionError", global::System.Data.Odbc.OdbcType.NVarChar, 150, global::System.Data.ParameterDirection.Input, 0, 0, "descripcionError", global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[1])).Parameters.Add(new global::System.Data.Odbc.OdbcParameter("numeroIntentos", global::System.Data.Odbc.OdbcType.SmallInt, 0, global::System.Data.ParameterDirection.Input, 0, 0, "numeroIntentos", global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[1])).Parameters.Add(new global::System.Data.Odbc.OdbcParameter("numeroIntentosError", global::System.Data.Odbc.OdbcType.SmallInt, 0, global::System.Data.ParameterDirection.Input, 0, 0, "numeroIntentosError", global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[1])).Parameters.Add(new global::System.Data.Odbc.OdbcParameter("Original_idCampanya", global::System.Data.Odbc.OdbcType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "idCampanya", global::System.Data.DataRowVersion.Original, false, null));
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[1])).Parameters.Add(new global::System.Data.Odbc.OdbcParameter("Original_direccionTerminal", global::System.Data.Odbc.OdbcType.NVarChar, 20, global::System.Data.ParameterDirection.Input, 0, 0, "direccionTerminal", global::System.Data.DataRowVersion.Original, false, null));
            // Sets enviado to 1 and takes only the two key parameters. descripcionError,
            // numeroIntentos and numeroIntentosError are not in the SET list, so a successful send
            // leaves those columns as they were.
            this._commandCollection[2] = new global::System.Data.Odbc.OdbcCommand();
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[2])).Connection = new global::System.Data.Odbc.OdbcConnection(global::ZalleDexBD.Properties.Settings.Default.ZalleDexConnectionString1);
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[2])).CommandText = "UPDATE    CONTACTO\r\nSET              enviado = 1, rechazado = 0, ningunFormatoValido =" +
                " 0, error = 0, timeout = 0,enviadoAcentral = 0\r\nWHERE     (idCampanya = ?) AND (" +
                "direccionTerminal = ?)";
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[2])).CommandType = global::System.Data.CommandType.Text;
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.Odbc.OdbcParameter("Original_idCampanya", global::System.Data.Odbc.OdbcType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "idCampanya", global::System.Data.DataRowVersion.Original, false, null));
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.Odbc.OdbcParameter("Original_direccionTerminal", global::System.Data.Odbc.OdbcType.NVarChar, 20, global::System.Data.ParameterDirection.Input, 0, 0, "direccionTerminal", global::System.Data.DataRowVersion.Original, false, null));
            // Reads one column from MODELO by the cabeceraDireccion value, declared as NVarChar of
            // size 10. This is the only command here that returns data instead of changing rows.
            this._commandCollection[3] = new global::System.Data.Odbc.OdbcCommand();
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[3])).Connection = new global::System.Data.Odbc.OdbcConnection(global::ZalleDexBD.Properties.Settings.Default.ZalleDexConnectionString1);
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[3])).CommandText = "SELECT     userAgent\r\nFROM         MODELO\r\nWHERE     (cabeceraDireccion = ?)";
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[3])).CommandType = global::System.Data.CommandType.Text;
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[3])).Parameters.Add(new global::System.Data.Odbc.OdbcParameter("cabeceraDireccion", global::System.Data.Odbc.OdbcType.NVarChar, 10, global::System.Data.ParameterDirection.Input, 0, 0, "cabeceraDireccion", global::System.Data.DataRowVersion.Current, false, null));
            // Same parameter layout as commands 0 and 1, but raises timeout to 1 and clears
            // enviado, rechazado and error.
            this._commandCollection[4] = new global::System.Data.Odbc.OdbcCommand();
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[4])).Connection = new global::System.Data.Odbc.OdbcConnection(global::ZalleDexBD.Properties.Settings.Default.ZalleDexConnectionString1);
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[4])).CommandText = "update contacto set  timeout = 1,enviado = 0,rechazado = 0,ningunFormatoValido = " +
                "0,error = 0, descripcionError = ? ,numeroIntentos = ?,numeroIntentosError = ?,en" +
                "viadoAcentral = 0 \r\nwhere idCampanya = ?  and direccionTerminal = ?";
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[4])).CommandType = global::System.Data.CommandType.Text;
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[4])).Parameters.Add(new global::System.Data.Odbc.OdbcParameter("descripcionError", global::System.Data.Odbc.OdbcType.NVarChar, 150, global::System.Data.ParameterDirection.Input, 0, 0, "descripcionError", global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[4])).Parameters.Add(new global::System.Data.Odbc.OdbcParameter("numeroIntentos", global::System.Data.Odbc.OdbcType.SmallInt, 0, global::System.Data.ParameterDirection.Input, 0, 0, "numeroIntentos", global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[4])).Parameters.Add(new global::System.Data.Odbc.OdbcParameter("numeroIntentosError", global::System.Data.Odbc.OdbcType.SmallInt, 0, global::System.Data.ParameterDirection.Input, 0, 0, "numeroIntentosError", global::System.Data.DataRowVersion.Current, false, null));
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[4])).Parameters.Add(new global::System.Data.Odbc.OdbcParameter("Original_idCampanya", global::System.Data.Odbc.OdbcType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "idCampanya", global::System.Data.DataRowVersion.Original, false, null));
            ((global::System.Data.Odbc.OdbcCommand)(this._commandCollection[4])).Parameters.Add(new global::System.Data.Odbc.OdbcParameter("Original_direccionTerminal", global::System.Data.Odbc.OdbcType.NVarChar, 20, global::System.Data.ParameterDirection.Input, 0, 0, "direccionTerminal", global::System.Data.DataRowVersion.Original, false, null));
        }

        /// <summary>
        /// Marks a contact as failed: sets error to 1, stores the error text and both attempt
        /// counters, and clears the other outcome flags. Returns the affected row count from
        /// ExecuteNonQuery, so a campaign id and terminal address that match no row return 0
        /// without an exception. For example, calling it with numeroIntentos 3, numeroIntentosError
        /// 1 and a matching key updates that row and returns 1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, false)]
        public virtual int PonerContactoError(string descripcionError, int numeroIntentos, int numeroIntentosError, int Original_idCampanya, string Original_direccionTerminal) {
            OdbcCommand command = ((global::System.Data.Odbc.OdbcCommand)(this.CommandCollection[0]));
            // A null description is sent as DBNull, which writes SQL NULL into descripcionError.
            // Any other string, including an empty one, is stored as given.
            if ((descripcionError == null)) {
                command.Parameters[0].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[0].Value = ((string)(descripcionError));
            }
            // The int arguments go into parameters declared as SmallInt.
            command.Parameters[1].Value = ((int)(numeroIntentos));
            command.Parameters[2].Value = ((int)(numeroIntentosError));
            command.Parameters[3].Value = ((int)(Original_idCampanya));
            // The terminal address is part of the WHERE key, so null is rejected with
            // ArgumentNullException before any connection is opened. Parameters 0 to 3 have
            // already been assigned by then and stay on the command until the next call.
            if ((Original_direccionTerminal == null)) {
                throw new global::System.ArgumentNullException("Original_direccionTerminal");
            }
            else {
                command.Parameters[4].Value = ((string)(Original_direccionTerminal));
            }
            // The state is captured before opening. The finally block then knows whether this call
            // opened the connection and must close it, or whether the caller opened it and expects
            // it to stay open.
            ConnectionState previousConnectionState = command.Connection.State;
            // Tests the Open bit of the ConnectionState flags instead of comparing for equality.
            // Open() is called only when that bit is not set.
            if (((command.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            // The finally block runs even when ExecuteNonQuery throws, so a connection opened here
            // is not left open on failure. The exception still reaches the caller.
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                // Only an exact Closed state before the call leads to Close here. A connection
                // that was already open keeps running for the caller.
                if ((previousConnectionState == ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Marks a contact as rejected: sets rechazado to 1 and clears error, timeout and enviado.
        /// It writes the text and counters the same way as PonerContactoError, and the null rules
        /// and returned row count match too.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, false)]
        public virtual int PonerContactoRechazo(string descripcionError, int numeroIntentos, int numeroIntentosError, int Original_idCampanya, string Original_direccionTerminal) {
            // Uses command 1, whose five parameters line up position by position with the five
            // method arguments, exactly as in PonerContactoError.
            OdbcCommand command = ((global::System.Data.Odbc.OdbcCommand)(this.CommandCollection[1]));
            if ((descripcionError == null)) {
                command.Parameters[0].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[0].Value = ((string)(descripcionError));
            }
            command.Parameters[1].Value = ((int)(numeroIntentos));
            command.Parameters[2].Value = ((int)(numeroIntentosError));
            command.Parameters[3].Value = ((int)(Original_idCampanya));
            if ((Original_direccionTerminal == null)) {
                throw new global::System.ArgumentNullException("Original_direccionTerminal");
            }
            else {
                command.Parameters[4].Value = ((string)(Original_direccionTerminal));
            }
            // Same open and close rule as the other methods: the connection is closed afterwards
            // only if it was closed on entry.
            ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Marks a contact as sent: sets enviado to 1 and clears the error, rejection and timeout
        /// flags. No text or counters are written. Returns how many rows matched the campaign id
        /// and terminal address, 0 when none did.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, false)]
        public virtual int PonerContactoEnviado(int Original_idCampanya, string Original_direccionTerminal) {
            OdbcCommand command = ((global::System.Data.Odbc.OdbcCommand)(this.CommandCollection[2]));
            // In this command the key values are parameters 0 and 1. In the other update commands
            // they are parameters 3 and 4, because those commands bind three SET values first.
            command.Parameters[0].Value = ((int)(Original_idCampanya));
            if ((Original_direccionTerminal == null)) {
                throw new global::System.ArgumentNullException("Original_direccionTerminal");
            }
            else {
                command.Parameters[1].Value = ((string)(Original_direccionTerminal));
            }
            // Captured before Open so the finally block can restore the connection to closed only
            // when this call opened it.
            ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the userAgent stored for a device address prefix. ExecuteScalar yields the first
        /// column of the first row, so if several MODELO rows share the same cabeceraDireccion,
        /// only the first row the driver returns is used. A null argument throws
        /// ArgumentNullException before any database access.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual string ObtenerUserAgent(string cabeceraDireccion) {
            OdbcCommand command = ((global::System.Data.Odbc.OdbcCommand)(this.CommandCollection[3]));
            if ((cabeceraDireccion == null)) {
                throw new global::System.ArgumentNullException("cabeceraDireccion");
            }
            else {
                command.Parameters[0].Value = ((string)(cabeceraDireccion));
            }
            // Uses the same open and close rule as the update methods. The connection is closed
            // before the result is examined, which works because ExecuteScalar has already
            // returned a plain value.
            ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                command.Connection.Open();
            }
            object returnValue;
            try {
                // ExecuteScalar returns null when the query yields no row, and DBNull when the row
                // exists but userAgent is NULL.
                returnValue = command.ExecuteScalar();
            }
            finally {
                if ((previousConnectionState == ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            // Both cases become a C# null for the caller, so "no matching model" and "model with
            // no userAgent" cannot be told apart from the return value.
            if (((returnValue == null) 
                        || (returnValue.GetType() == typeof(global::System.DBNull)))) {
                return null;
            }
            else {
                // A non-null result is cast directly to string, so the column has to come back
                // from the driver as a string value.
                return ((string)(returnValue));
            }
        }

        /// <summary>
        /// Marks a contact as timed out: sets timeout to 1, stores the error text and both attempt
        /// counters, and clears enviado, rechazado and error. It follows the same null handling and
        /// row-count return as PonerContactoError, using command 4.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, false)]
        public virtual int PonerContactoTimeout(string descripcionError, int numeroIntentos, int numeroIntentosError, int Original_idCampanya, string Original_direccionTerminal) {
            OdbcCommand command = ((global::System.Data.Odbc.OdbcCommand)(this.CommandCollection[4]));
            // As in the other updates with a text argument, a null description becomes SQL NULL
            // and does not cause an exception. Only the terminal address is required to be
            // non-null.
            if ((descripcionError == null)) {
                command.Parameters[0].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[0].Value = ((string)(descripcionError));
            }
            command.Parameters[1].Value = ((int)(numeroIntentos));
            command.Parameters[2].Value = ((int)(numeroIntentosError));
            command.Parameters[3].Value = ((int)(Original_idCampanya));
            if ((Original_direccionTerminal == null)) {
                throw new global::System.ArgumentNullException("Original_direccionTerminal");
            }
            else {
                command.Parameters[4].Value = ((string)(Original_direccionTerminal));
            }
            // The connection keeps whatever state the caller gave it. A closed connection is
            // opened for the statement and closed again in the finally block.
            ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}
#pragma warning restore 1591
