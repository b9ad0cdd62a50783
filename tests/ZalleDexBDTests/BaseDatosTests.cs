/*
 * Checks the adapters of three typed datasets against the shared database: CONTACTO rows keyed by
 * campaign and phone address, TERMINAL rows keyed by address, CAMPANYA state flags and MODELO user
 * agents. Rows are set up through adapter Insert calls or through the Sql helper. Sql runs text
 * with positional ? parameters and returns one value. Rows are read back through the FillBy
 * methods or through Sql. No test deletes what it writes, so keeping tests apart rests on the
 * random addresses and names from NuevaDireccion.
 */
using System;
using System.Data;
using Xunit;
using static Comun.BaseDatos;
using ZalleDexBD.DataSets;
using Consultas = ZalleDexBD.DataSets.DsEnvioABluetoothTableAdapters.QueriesTableAdapter;
using ConsultasControl = ZalleDexBD.DataSets.DsControlEnvioABluetoothTableAdapters.QueriesTableAdapter;
using ConsultasSincronizacion = ZalleDexBD.DataSets.DsSincronizacionPendientesYDetectadosTableAdapters.QueriesTableAdapter;
using ZalleDexBD.DataSets.DsControlEnvioABluetoothTableAdapters;
using ZalleDexBD.DataSets.DsSincronizacionPendientesYDetectadosTableAdapters;

// Runs the adapters against ZalleDex.db, made from ZalleDex.sql by the build beside the test assembly.
// Each test works on its own phone address or campaign, so they share the database.
public class BaseDatosTests
{
    /// <summary>
    /// Keeps the first 12 of the 32 hex digits of a new GUID, upper-cased, for example
    /// "3F2A9C01B7D4". The value has the length of a Bluetooth address and in practice is never
    /// reused by another test or run.
    /// </summary>
    static string NuevaDireccion() { return Guid.NewGuid().ToString("N").Substring(0, 12).ToUpperInvariant(); }

    static DsControlEnvioABluetooth.CONTACTORow LeerContacto(int idCampanya, string direccion)
    {
        var tabla = new DsControlEnvioABluetooth.CONTACTODataTable();
        // Exactly one row must match, so a missing row, or a duplicate for the same campaign and
        // address, fails here before any column is checked.
        Assert.Equal(1, new CONTACTOTableAdapter().FillByCampanyaDireccion(tabla, idCampanya, direccion));
        return tabla[0];
    }

    // As the sending worker does: the row is inserted holding the limits (3, 2) while the attempt
    // runs, then the outcome query sets one flag and writes the counters back.
    [Theory]
    [InlineData("enviado", 3, 2)]
    [InlineData("rechazado", 0, 1)]
    [InlineData("timeout", 1, 0)]
    [InlineData("error", 0, 1)]
    public void CadaResultadoMarcaSuIndicadorYSusContadores(string resultado, short intentos, short intentosError)
    {
        string direccion = NuevaDireccion();
        // The enviado case passes no counters, so its expected 3 and 2 can only come from this
        // insert. That makes the 10th and 12th arguments numeroIntentos and numeroIntentosError,
        // and the 4th, 12, recursoEnviado.
        new CONTACTOTableAdapter().Insert(7, direccion, DateTime.Now, 12, false, false, false, false, null, 3, false, 2, false);
        var consultas = new Consultas();
        // The three failure queries take the new counters first, numeroIntentos then
        // numeroIntentosError, then the campaign and the address. For timeout that writes 1 and 0
        // over the inserted 3 and 2.
        int filas = resultado == "enviado" ? consultas.PonerContactoEnviado(7, direccion)
            : resultado == "rechazado" ? consultas.PonerContactoRechazo("rechazado por el teléfono", 0, 1, 7, direccion)
            : resultado == "timeout" ? consultas.PonerContactoTimeout("sin respuesta", 1, 0, 7, direccion)
            : consultas.PonerContactoError("Thread was being aborted", 0, 1, 7, direccion);

        Assert.Equal(1, filas);
        var fila = LeerContacto(7, direccion);
        // Only the flag named by resultado may be true. ningunFormatoValido is set by none of the
        // four queries, so it must stay false in each case.
        foreach (string indicador in new[] { "enviado", "rechazado", "timeout", "error", "ningunFormatoValido" })
            Assert.Equal(indicador == resultado, (bool)fila[indicador]);
        Assert.Equal(intentos, fila.numeroIntentos);
        Assert.Equal(intentosError, fila.numeroIntentosError);
        // None of the outcome queries touches the chosen resource or the sent-to-central mark, so
        // the inserted 12 and false survive.
        Assert.Equal(12, (int)fila["recursoEnviado"]);
        Assert.False(fila.enviadoACentral);
    }

    [Fact]
    public void ResultadoSinFilaDeContactoNoCambiaNada()
    {
        // A fresh address has no row, so the update matches nothing and returns 0 instead of
        // failing.
        Assert.Equal(0, new Consultas().PonerContactoRechazo("x", 0, 1, 7, NuevaDireccion()));
        // A null address is rejected with ArgumentNullException instead of simply matching no row.
        Assert.Throws<ArgumentNullException>(() => new Consultas().PonerContactoEnviado(7, null));
    }

    // A later attempt: the stored counters are read, the row holds the limits while it runs.
    [Fact]
    public void ReintentoGuardaLosLimitesEnLaFilaExistente()
    {
        string direccion = NuevaDireccion();
        var adaptador = new CONTACTOTableAdapter();
        // Starts from a row already rejected once: the rechazado flag and description are set, the
        // counters are 0 and 1, and the row is already marked as sent to central.
        adaptador.Insert(8, direccion, DateTime.Now, 5, false, true, false, false, "rechazado", 0, false, 1, true);
        var tabla = new DsControlEnvioABluetooth.CONTACTODataTable();
        adaptador.FillByCampanyaDireccion(tabla, 8, direccion);
        tabla[0].numeroIntentos = 3;
        tabla[0].numeroIntentosError = 2;
        tabla[0].enviadoACentral = false;

        // Update writes back the one modified row, and the asserts below show that the untouched
        // flag and description survive it.
        Assert.Equal(1, adaptador.Update(tabla));
        var fila = LeerContacto(8, direccion);
        Assert.Equal((short)3, fila.numeroIntentos);
        Assert.Equal((short)2, fila.numeroIntentosError);
        Assert.False(fila.enviadoACentral);
        Assert.True((bool)fila["rechazado"]);
        Assert.Equal("rechazado", fila["descripcionError"]);
    }

    [Fact]
    public void ContactoRealizadoUnaVezEnviadoOAlcanzadoUnLimite()
    {
        var sincronizacion = new ConsultasSincronizacion();
        var consultas = new Consultas();
        string nuevo = NuevaDireccion(), enviado = NuevaDireccion(), sinTiempo = NuevaDireccion(), rechazos = NuevaDireccion();
        foreach (string d in new[] { enviado, sinTiempo, rechazos })
            new CONTACTOTableAdapter().Insert(9, d, DateTime.Now, 1, false, false, false, false, null, 3, false, 2, false);
        consultas.PonerContactoEnviado(9, enviado);
        consultas.PonerContactoTimeout("t", 3, 1, 9, sinTiempo);
        consultas.PonerContactoRechazo("r", 1, 1, 9, rechazos);

        // ContactoRealizado(campaign, address, attempt limit, error limit) returns 1 once a row is
        // sent or a counter equals its limit. Here the new address has no row (0), and rechazos
        // holds 1 and 1, below 3 and 2 (0). enviado is sent (1), and sinTiempo holds 3 attempts,
        // equal to its limit (1).
        Assert.Equal(0, sincronizacion.ContactoRealizado(9, nuevo, 3, 2));
        Assert.Equal(0, sincronizacion.ContactoRealizado(9, rechazos, 3, 2));
        Assert.Equal(1, sincronizacion.ContactoRealizado(9, enviado, 3, 2));
        Assert.Equal(1, sincronizacion.ContactoRealizado(9, sinTiempo, 3, 2));
        // Raising the error counter to 2 meets the error limit, so the same phone now counts as
        // done.
        consultas.PonerContactoRechazo("r", 1, 2, 9, rechazos);
        Assert.Equal(1, sincronizacion.ContactoRealizado(9, rechazos, 3, 2));
        // The same address has no row under campaign 10, so it is not done there.
        Assert.Equal(0, sincronizacion.ContactoRealizado(10, enviado, 3, 2));
    }

    // Each scan: insert a phone seen for the first time, otherwise refresh its name and mark it unsent.
    [Fact]
    public void TerminalSeInsertaYLuegoSeActualiza()
    {
        string direccion = NuevaDireccion();
        var adaptador = new TERMINALTableAdapter();
        var tabla = new DsSincronizacionPendientesYDetectados.TERMINALDataTable();
        // An unknown address fills nothing and leaves the table empty, which is how a first
        // sighting is told apart from a known phone.
        Assert.Equal(0, adaptador.FillByDireccion(tabla, direccion));
        Assert.Equal(0, tabla.Count);
        adaptador.Insert(direccion, "Nokia Ana", false);
        // Raw SQL marks the row as already sent to central, so the Update below must really clear
        // the mark instead of just keeping the inserted false.
        Sql("UPDATE TERMINAL SET enviadoACentral = ? WHERE direccion = ?", 1, direccion);

        // Refilling the same table still leaves one row, not two, so the Update below sees a
        // single modified row.
        adaptador.FillByDireccion(tabla, direccion);
        Assert.Equal(1, tabla.Count);
        Assert.True(tabla[0].enviadoACentral);
        tabla[0].nombre = "Nokia de Ana";
        tabla[0].enviadoACentral = false;
        Assert.Equal(1, adaptador.Update(tabla));

        adaptador.FillByDireccion(tabla, direccion);
        Assert.Equal(1, tabla.Count);
        Assert.Equal("Nokia de Ana", tabla[0].nombre);
        Assert.False(tabla[0].enviadoACentral);
    }

    [Fact]
    public void CampanyaPasaAEnCursoFinalizadaYAbortada()
    {
        string nombre = "Rebajas " + NuevaDireccion();
        Sql("INSERT INTO CAMPANYA (nombreCampanya, intentosConexionDispositivo, intentosConexionError) VALUES (?, ?, ?)", nombre, 3, 2);
        // The random suffix makes the name unique, so this finds exactly the inserted campaign.
        int id = Convert.ToInt32(Sql("SELECT idCampanya FROM CAMPANYA WHERE nombreCampanya = ?", nombre));
        var consultas = new ConsultasControl();
        // Joins enCurso, finalizada and abortada as three digits plus the abort reason. ifnull
        // turns a missing reason into an empty string, so the result is never null.
        Func<string> estado = () => Sql("SELECT enCurso || finalizada || abortada || ifnull(motivoAborto, '') FROM CAMPANYA WHERE idCampanya = ?", id).ToString();

        // Trace: in progress gives "100", and finishing clears enCurso to give "010". Restarting
        // and then aborting leaves only abortada set and appends the reason.
        Assert.Equal(1, consultas.PonerCampanyaEnCurso(id));
        Assert.Equal("100", estado());
        consultas.PonerCampanyaFinalizada(id);
        Assert.Equal("010", estado());
        consultas.PonerCampanyaEnCurso(id);
        consultas.PonerCampanyaAbortada("Campaña abortada por el usuario", id);
        Assert.Equal("001Campaña abortada por el usuario", estado());
    }

    [Fact]
    public void UserAgentPorCabeceraDeDireccion()
    {
        string cabecera = NuevaDireccion().Substring(0, 6);
        Sql("INSERT INTO MODELO (cabeceraDireccion, userAgent, nombreUserFriendly) VALUES (?, ?, ?)", cabecera, "Nokia6230/2.0", "Nokia 6230");
        // This model row has no userAgent, so the lookup below returns null for it, just as it
        // does for a header with no row at all.
        Sql("INSERT INTO MODELO (cabeceraDireccion, nombreUserFriendly) VALUES (?, ?)", cabecera + "X", "Sin agente");

        Assert.Equal("Nokia6230/2.0", new Consultas().ObtenerUserAgent(cabecera));
        Assert.Null(new Consultas().ObtenerUserAgent(cabecera + "X"));
        Assert.Null(new Consultas().ObtenerUserAgent(NuevaDireccion().Substring(0, 6)));
    }
}
