/*
 * Drives the networked installation end to end against a local HTTP server. The server is loaded
 * by reflection from the solution's stubs build and started on a temporary folder, which it reads
 * and writes as plain files. Tests set up the server side by writing those files (the list of
 * registered issuers, one update dataset per installation guid, downloadable resources) and the
 * local side through AccesoDatos and Configuracion. They then call the form handlers directly and
 * check both sides. Limpiar runs before and after each test to drop the rows and gallery files
 * tied to the fixed central ids.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalmeTec;
using RalmeTec.Datasets;
using RalmeTec.Formularios;
using RalmeTec.Formularios.ConfigurarAutonomo;
using Xunit;
using static RalmeTecTests.Formularios;

namespace RalmeTecTests
{
    /// <summary>Networked installation against the central server stand-in: configuring it and one sync cycle.</summary>
    public class InstalacionEnRedTests : IDisposable
    {
        /// <summary>
        /// The phone address used by the sync test; Limpiar deletes its contact and terminal rows.
        /// </summary>
        private const string kTelefono = "0A0B0C0D0E10";
        /// <summary>
        /// The guid the server knows. It names the per-installation files central/&lt;guid&gt;.xml,
        /// which the server hands out, and central/&lt;guid&gt;-recibidos.xml, where it keeps what
        /// it received.
        /// </summary>
        private const string kGuid = "guid-instalacion-010";
        /// <summary>
        /// A fresh folder for each test instance. The server serves and stores its files under it,
        /// and Dispose deletes it recursively.
        /// </summary>
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Type servidor;
        private readonly int puerto;
        /// <summary>
        /// Read during field initialization, before the constructor body, so it holds the settings
        /// in force before any test changes them. Dispose writes them back in this order.
        /// </summary>
        private readonly string[] configuracion = { Configuracion.UrlConexion, Configuracion.Usuario, Configuracion.Password, Configuracion.NombreInstalacion, Configuracion.GuidInstalacion };
        /// <summary>Closes any error box (the forms show them in their catch blocks) so a failing test cannot hang.</summary>
        private readonly Timer vigilante;

        public InstalacionEnRedTests()
        {
            // Runs before anything is created, so rows and files left by an interrupted earlier
            // run cannot skew the assertions.
            Limpiar();
            Directory.CreateDirectory(Path.Combine(carpeta, "central"));
            // The stand-in's build output, as the solution builds it
            DirectoryInfo raiz = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Climbs from the test binaries' folder to the first ancestor holding the solution
            // file, whatever depth the runner uses.
            while (!File.Exists(Path.Combine(raiz.FullName, "ZalleDex.slnx")))
                raiz = raiz.Parent;
            servidor = Assembly.LoadFrom(Path.Combine(raiz.FullName, "stubs", "ServidorStandIn", "bin", "Debug", "net48", "ServidorStandIn.exe")).GetType("ServidorStandIn.Servidor");
            // Start takes the shared folder and returns the port it listens on. Url and the
            // resource URLs are built from that port, and Stop needs it back.
            puerto = (int)servidor.GetMethod("Start", new[] { typeof(string) }).Invoke(null, new object[] { carpeta });
            vigilante = Vigilante();
        }

        public void Dispose()
        {
            vigilante.Stop();
            servidor.GetMethod("Stop").Invoke(null, new object[] { puerto });
            // Restoring and then saving the snapshot keeps later tests and the configuration file
            // on disk from inheriting the url, user, password, name and guid set here.
            Configuracion.UrlConexion = configuracion[0];
            Configuracion.Usuario = configuracion[1];
            Configuracion.Password = configuracion[2];
            Configuracion.NombreInstalacion = configuracion[3];
            Configuracion.GuidInstalacion = configuracion[4];
            Configuracion.GuardarConfiguracion();
            // ToList copies the open-forms collection first, because disposing a form removes it
            // from Application.OpenForms while the loop is running. This also catches forms a
            // failed test left open.
            foreach (Form abierto in Application.OpenForms.Cast<Form>().ToList())
                abierto.Dispose();
            Limpiar();
            Directory.Delete(carpeta, true);
        }

        /// <summary>
        /// The web service address the forms are given; the local server answers this path on the
        /// test's port.
        /// </summary>
        private string Url { get { return "http://127.0.0.1:" + puerto + "/actualizacion.asmx"; } }

        [Fact]
        public void Configurar_GuardaElGuidQueDaElCentralYDesregistrarLoQuita()
        {
            // Starts without a guid, so the guid checked afterwards can only have come from
            // registering.
            Configuracion.GuidInstalacion = "";
            FrmConfigurarEnRed frm = new FrmConfigurarEnRed();
            // Show is needed because Button.PerformClick only raises Click on a button that can be
            // selected, which requires it to be visible and enabled.
            frm.Show();
            Campo<TextBox>(frm, "txtUrl").Text = Url;
            Campo<TextBox>(frm, "txtUsuario").Text = "tienda";
            Campo<TextBox>(frm, "txtPassword").Text = "clave";
            Campo<TextBox>(frm, "txtNombre").Text = "Tienda 010";
            Campo<Button>(frm, "btnRegistrar").PerformClick();

            // The server writes one line per registered issuer, as guid|user|name, and Single
            // fails on zero lines or several. For example, "g|tienda|Tienda 010" splits into [g,
            // tienda, Tienda 010], and Skip(1) leaves the user and the name.
            string[] emisor = File.ReadAllLines(Path.Combine(carpeta, "central", "emisores.txt")).Single().Split('|');
            Assert.Equal(new[] { "tienda", "Tienda 010" }, emisor.Skip(1));
            Assert.Equal(emisor[0], Configuracion.GuidInstalacion);
            Assert.Equal(Url, Configuracion.UrlConexion);
            // The guid also reached the XML configuration file on disk, not only the in-memory
            // property.
            Assert.Contains(emisor[0], File.ReadAllText(RalmeTec.Constantes.kRutasFicheros.kRutaFicheroXMLConfiguracion));
            Assert.False(Campo<Button>(frm, "btnRegistrar").Enabled);

            // Unregistering clears both the stored guid and the server's line, and re-enables
            // registering.
            Campo<Button>(frm, "btnDesregistrar").PerformClick();
            Assert.Equal("", Configuracion.GuidInstalacion);
            Assert.Empty(File.ReadAllLines(Path.Combine(carpeta, "central", "emisores.txt")));
            Assert.True(Campo<Button>(frm, "btnRegistrar").Enabled);
        }

        [Fact]
        public void Sincronizar_TraeLasCampanyasDelCentralYLeEnviaLosContactos()
        {
            // Local state left by an earlier sync: campaign 91002 (changed on the server since) with
            // its image, campaign 91003 (removed from the server) with its audio file, and a contact
            // and a phone not yet sent.
            string sintonia = Path.Combine(carpeta, "sintonia");
            // The audio's stored path below has no extension, and its file on disk is
            // sintonia.mp3. The sync must delete that file along with the campaign that is gone
            // from the server.
            File.WriteAllText(sintonia + ".mp3", "audio");
            // Local resource 91112 maps to central 91012 through idRecursoCentral. Local and
            // central ids differ so the test can tell that the mapping was applied.
            AccesoDatos.Ejecutar("INSERT INTO RECURSO (idRecurso, descripcion, rutaFichero, nombreFichero, fechaCreacion, idRecursoCentral) VALUES (?, ?, ?, ?, ?, ?)", 91112, "cartel", "x", "cartel", DateTime.Now, 91012);
            AccesoDatos.Ejecutar("INSERT INTO IMAGEN (idImagen) VALUES (?)", 91112);
            AccesoDatos.Ejecutar("INSERT INTO ASIGNA_FORMATO_IMAGEN (idImagen, formatoImagen) VALUES (?, ?)", 91112, "jpg");
            AccesoDatos.Ejecutar("INSERT INTO RECURSO (idRecurso, descripcion, rutaFichero, nombreFichero, fechaCreacion, idRecursoCentral) VALUES (?, ?, ?, ?, ?, ?)", 91113, "sintonia", sintonia, "sintonia", DateTime.Now, 91013);
            AccesoDatos.Ejecutar("INSERT INTO AUDIO (idAudio) VALUES (?)", 91113);
            AccesoDatos.Ejecutar("INSERT INTO CAMPANYA (idCampanya, nombreCampanya, fechaCreacion, fechaInicio, fechaFin, imagenCampanya, prioridadImagen, remitente, intentosConexionDispositivo, intentosConexionError, idCampanyaCentral) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", 91102, "Antigua", DateTime.Now, DateTime.Now.AddYears(1), DateTime.Now.AddYears(2), 91112, 1, "Tienda", 3, 3, 91002);
            AccesoDatos.Ejecutar("INSERT INTO CAMPANYA (idCampanya, nombreCampanya, fechaCreacion, fechaInicio, fechaFin, audioCampanya, prioridadAudio, remitente, intentosConexionDispositivo, intentosConexionError, idCampanyaCentral) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", 91103, "Retirada", DateTime.Now, DateTime.Now.AddYears(1), DateTime.Now.AddYears(2), 91113, 1, "Tienda", 3, 3, 91003);
            // The pending contact uses the local ids 91102 and 91112; the server must receive them
            // as 91002 and 91012.
            AccesoDatos.Ejecutar("INSERT INTO CONTACTO (idCampanya, direccionTerminal, fecha, recursoEnviado, enviado, numeroIntentos, numeroIntentosError) VALUES (?, ?, ?, ?, ?, ?, ?)", 91102, kTelefono, DateTime.Now, 91112, 1, 1, 0);
            AccesoDatos.Ejecutar("INSERT INTO TERMINAL (direccion, nombre) VALUES (?, ?)", kTelefono, "Teléfono 010");

            // The server: campaign 91001 (new, a video and nothing else) and 91002 renamed
            File.WriteAllText(Path.Combine(carpeta, "central", "emisores.txt"), kGuid + "|tienda|Tienda 010\n");
            Directory.CreateDirectory(Path.Combine(carpeta, "recursos"));
            // Resource URLs carry no extension, and the server holds one file per listed extension
            // under the URL's base name.
            File.WriteAllText(Path.Combine(carpeta, "recursos", "anuncio010.3gp"), "video 3gp");
            File.WriteAllText(Path.Combine(carpeta, "recursos", "anuncio010.mp4"), "video mp4");
            // Fields shared by both server campaigns; only the id, the name and the linked
            // resource differ.
            string fechas = "<fechaCreacion>2026-01-01T00:00:00</fechaCreacion><fechaInicio>2030-01-01T00:00:00</fechaInicio><fechaFin>2031-01-01T00:00:00</fechaFin>"
                + "<finalizada>false</finalizada><enCurso>false</enCurso><abortada>false</abortada><remitente>Tienda</remitente>"
                + "<intentosConexionDispositivo>3</intentosConexionDispositivo><intentosConexionError>2</intentosConexionError>";
            // The update dataset for this guid holds two CAMPANYA rows and one
            // ObtenerRecursosCampanyasEmisor row per resource format. Resource 91011 therefore
            // appears twice (3gp with priority 1, mp4 with priority 2), and 91012 appears once.
            File.WriteAllText(Path.Combine(carpeta, "central", kGuid + ".xml"), "<DsActualizacionZalleDex>"
                + "<CAMPANYA><idCampanya>91001</idCampanya><nombreCampanya>Estreno</nombreCampanya>" + fechas + "<videoCampanya>91011</videoCampanya><prioridadVideo>1</prioridadVideo></CAMPANYA>"
                + "<CAMPANYA><idCampanya>91002</idCampanya><nombreCampanya>Renovada</nombreCampanya>" + fechas + "<imagenCampanya>91012</imagenCampanya><prioridadImagen>1</prioridadImagen></CAMPANYA>"
                + "<ObtenerRecursosCampanyasEmisor><idRecurso>91011</idRecurso><descripcion>anuncio</descripcion><urlRecurso>http://127.0.0.1:" + puerto + "/recursos/anuncio010</urlRecurso>"
                + "<nombreFichero>anuncio010</nombreFichero><fechaCreacion>2026-01-01T00:00:00</fechaCreacion><tipoRecurso>0</tipoRecurso><extension>3gp</extension><prioridad>1</prioridad></ObtenerRecursosCampanyasEmisor>"
                + "<ObtenerRecursosCampanyasEmisor><idRecurso>91011</idRecurso><descripcion>anuncio</descripcion><urlRecurso>http://127.0.0.1:" + puerto + "/recursos/anuncio010</urlRecurso>"
                + "<nombreFichero>anuncio010</nombreFichero><fechaCreacion>2026-01-01T00:00:00</fechaCreacion><tipoRecurso>0</tipoRecurso><extension>mp4</extension><prioridad>2</prioridad></ObtenerRecursosCampanyasEmisor>"
                + "<ObtenerRecursosCampanyasEmisor><idRecurso>91012</idRecurso><descripcion>cartel</descripcion><urlRecurso>http://127.0.0.1:" + puerto + "/recursos/cartel010</urlRecurso>"
                + "<nombreFichero>cartel010</nombreFichero><fechaCreacion>2026-01-01T00:00:00</fechaCreacion><tipoRecurso>2</tipoRecurso><extension>jpg</extension><prioridad>1</prioridad></ObtenerRecursosCampanyasEmisor>"
                + "</DsActualizacionZalleDex>");
            // Points the client at the local server with the registered user and guid; Dispose
            // puts the original values back.
            Configuracion.UrlConexion = Url;
            Configuracion.Usuario = "tienda";
            Configuracion.Password = "clave";
            Configuracion.GuidInstalacion = kGuid;

            FrmPrincipal principal = new FrmPrincipal(FrmPrincipal.EFuncionamientoZalleDex.EnRed);
            // Calls the private tick handler directly with a null sender. This runs one full sync
            // on the test thread instead of waiting for the timer.
            typeof(FrmPrincipal).GetMethod("timerZalleDexRed_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(principal, new object[] { null, EventArgs.Empty });
            // An empty error label means the sync finished without reporting a failure; the next
            // test shows that a failure leaves text here.
            Assert.Equal("", Campo<ToolStripStatusLabel>(principal, "lblError").Text);
            principal.Dispose();

            // The new campaign with its video downloaded into the gallery; its empty resources stay empty
            DataTable nueva = Tabla("SELECT c.nombreCampanya, c.audioCampanya, r.rutaFichero FROM CAMPANYA c JOIN RECURSO r ON r.idRecurso = c.videoCampanya WHERE c.idCampanyaCentral = ?", 91001);
            Assert.Equal("Estreno", nueva.Rows[0]["nombreCampanya"]);
            // The server row had no audioCampanya, and the local column stays NULL.
            Assert.Equal(DBNull.Value, nueva.Rows[0]["audioCampanya"]);
            Assert.StartsWith(RalmeTec.Constantes.kRutasFicheros.kDirectorioVideos, (string)nueva.Rows[0]["rutaFichero"]);
            Assert.Equal("video 3gp", File.ReadAllText(nueva.Rows[0]["rutaFichero"] + ".3gp"));
            // Every format of a resource beside the others, at its stored path
            Assert.Equal("video mp4", File.ReadAllText(nueva.Rows[0]["rutaFichero"] + ".mp4"));
            // One format row per downloaded extension: 3gp and mp4 give 2.
            Assert.Equal(2, AccesoDatos.EscalarEntero("SELECT COUNT(*) FROM ASIGNA_FORMATO_VIDEO f JOIN RECURSO r ON r.idRecurso = f.idVideo WHERE r.idRecursoCentral = ?", 91011));
            // The changed one updated, the removed one deleted with its resource and file
            Assert.Equal("Renovada", AccesoDatos.Escalar("SELECT nombreCampanya FROM CAMPANYA WHERE idCampanya = ?", 91102));
            Assert.Equal(0, AccesoDatos.EscalarEntero("SELECT COUNT(*) FROM CAMPANYA WHERE idCampanya = ?", 91103));
            Assert.Equal(0, AccesoDatos.EscalarEntero("SELECT COUNT(*) FROM RECURSO WHERE idRecurso = ?", 91113));
            // The .mp3 beside the deleted resource's stored path is gone too.
            Assert.False(File.Exists(sintonia + ".mp3"));
            // The contact and the phone reached the server with the central ids and are marked sent
            DataSet recibido = new DataSet();
            // The server saves what it received as DataSet XML, which is read back here to check
            // the ids it was sent.
            recibido.ReadXml(Path.Combine(carpeta, "central", kGuid + "-recibidos.xml"));
            // Single also fails if the contact was sent twice.
            DataRow contacto = recibido.Tables["CONTACTO"].Rows.Cast<DataRow>().Single(f => (string)f["direccionTerminal"] == kTelefono);
            // The values are the central ids, translated from the local 91102 and 91112.
            Assert.Equal(new object[] { 91002, 91012, true }, new[] { contacto["idCampanya"], contacto["recursoEnviado"], contacto["enviado"] });
            Assert.Contains(recibido.Tables["TERMINAL"].Rows.Cast<DataRow>(), f => (string)f["direccion"] == kTelefono && (string)f["nombre"] == "Teléfono 010");
            // enviadoACentral = 1 on both local rows records that they were uploaded.
            Assert.Equal(1, AccesoDatos.EscalarEntero("SELECT enviadoACentral FROM CONTACTO WHERE direccionTerminal = ?", kTelefono));
            Assert.Equal(1, AccesoDatos.EscalarEntero("SELECT enviadoACentral FROM TERMINAL WHERE direccion = ?", kTelefono));
        }

        [Fact]
        public void Sincronizar_UnTextoQueNoLlegaSeVuelveAPedirEnLaSiguiente()
        {
            // Only the registration and one resource, with no campaign; the resource's file is not
            // written until after the first sync.
            File.WriteAllText(Path.Combine(carpeta, "central", "emisores.txt"), kGuid + "|tienda|Tienda 010\n");
            File.WriteAllText(Path.Combine(carpeta, "central", kGuid + ".xml"), "<DsActualizacionZalleDex>"
                + "<ObtenerRecursosCampanyasEmisor><idRecurso>91014</idRecurso><descripcion>aviso</descripcion><urlRecurso>http://127.0.0.1:" + puerto + "/recursos/aviso010</urlRecurso>"
                + "<nombreFichero>aviso010</nombreFichero><fechaCreacion>2026-01-01T00:00:00</fechaCreacion><tipoRecurso>3</tipoRecurso><extension>txt</extension><prioridad>1</prioridad></ObtenerRecursosCampanyasEmisor>"
                + "</DsActualizacionZalleDex>");
            Configuracion.UrlConexion = Url;
            Configuracion.GuidInstalacion = kGuid;
            // The same form instance runs both syncs, so the second sync starts from whatever
            // state the first one left.
            FrmPrincipal principal = new FrmPrincipal(FrmPrincipal.EFuncionamientoZalleDex.EnRed);
            MethodInfo sincronizar = typeof(FrmPrincipal).GetMethod("timerZalleDexRed_Tick", BindingFlags.Instance | BindingFlags.NonPublic);

            // The file is not on the server yet: the sync fails and keeps no resource without its file
            sincronizar.Invoke(principal, new object[] { null, EventArgs.Empty });
            // Any text in the error label counts as the failure; its wording isn't checked.
            Assert.NotEqual("", Campo<ToolStripStatusLabel>(principal, "lblError").Text);
            // No RECURSO row for 91014 means the failed download left no record, which is what
            // lets the next sync ask for it again.
            Assert.Equal(0, AccesoDatos.EscalarEntero("SELECT COUNT(*) FROM RECURSO WHERE idRecursoCentral = ?", 91014));

            // Once it is there, the next sync brings it
            Directory.CreateDirectory(Path.Combine(carpeta, "recursos"));
            File.WriteAllText(Path.Combine(carpeta, "recursos", "aviso010.txt"), "aviso");
            sincronizar.Invoke(principal, new object[] { null, EventArgs.Empty });
            principal.Dispose();
            // The stored path plus the .txt extension locates the downloaded copy.
            Assert.Equal("aviso", File.ReadAllText(AccesoDatos.Escalar("SELECT rutaFichero FROM RECURSO WHERE idRecursoCentral = ?", 91014) + ".txt"));
        }

        [Fact]
        public void CopiarArchivo_ConSoloElNombreEscribeEnLaCarpetaActual()
        {
            // Written at the folder root, which the server serves as /aviso010.txt.
            File.WriteAllText(Path.Combine(carpeta, "aviso010.txt"), "aviso");
            string actual = Environment.CurrentDirectory;
            // The current directory belongs to the whole process, so the finally block restores it
            // even if the copy throws.
            Environment.CurrentDirectory = Path.Combine(carpeta, "central");
            try
            {
                // A bare file name with a null credential must land relative to the current
                // directory, here the central folder.
                GestorArchivos.CopiarArchivo("http://127.0.0.1:" + puerto + "/aviso010.txt", "copia010.txt", null);
            }
            finally
            {
                Environment.CurrentDirectory = actual;
            }
            Assert.Equal("aviso", File.ReadAllText(Path.Combine(carpeta, "central", "copia010.txt")));
        }

        [Fact]
        public void CopiarArchivo_UnaDireccionFtpsSeIntentaDescargar()
        {
            // Nada escucha en el puerto 1: falla la conexión, no el protocolo
            Exception error = Assert.Throws<Exception>(() => GestorArchivos.CopiarArchivo("ftps://127.0.0.1:1/a.txt", Path.Combine(carpeta, "a011.txt"), new System.Net.NetworkCredential("usuario", "clave")));
            // The message prefix shows that the ftps address went as far as a web request and
            // failed there.
            Assert.StartsWith("Error en la petición web", error.Message);
        }

        /// <summary>
        /// Wraps AccesoDatos.Llenar so a query with ? parameters can be read into a DataTable in
        /// one call.
        /// </summary>
        private static DataTable Tabla(string sql, params object[] valores)
        {
            DataTable tabla = new DataTable();
            AccesoDatos.Llenar(tabla, true, sql, valores);
            return tabla;
        }

        /// <summary>
        /// Removes the resources tied to central ids 91011 to 91014 (with their files), the
        /// campaigns tied to central ids 91001 to 91003, and the test phone's contact and terminal.
        /// With nothing left to remove, each step matches nothing.
        /// </summary>
        private static void Limpiar()
        {
            foreach (DataRow recurso in Tabla("SELECT idRecurso, rutaFichero FROM RECURSO WHERE idRecursoCentral IN (?, ?, ?, ?)", 91011, 91012, 91013, 91014).Rows)
            {
                // Backslashes are turned into '/' before Path splits the stored path. For example,
                // the test's own row stores "x", which has no directory. Directory.Exists("") is
                // false, so no files are deleted for it.
                string ruta = ((string)recurso["rutaFichero"]).Replace('\\', '/');
                if (Directory.Exists(Path.GetDirectoryName(ruta)))
                    foreach (string fichero in Directory.GetFiles(Path.GetDirectoryName(ruta), Path.GetFileName(ruta) + ".*"))
                        File.Delete(fichero);
                // One DELETE per table keyed by the resource id; tables without a row for that id
                // match nothing, so one loop covers every kind of resource. RECURSO comes last,
                // after the rows that share its id.
                foreach (string sql in new[] { "ASIGNA_FORMATO_VIDEO WHERE idVideo", "ASIGNA_FORMATO_IMAGEN WHERE idImagen", "VIDEO WHERE idVideo", "IMAGEN WHERE idImagen", "AUDIO WHERE idAudio", "TEXTO WHERE idTexto", "RECURSO WHERE idRecurso" })
                    AccesoDatos.Ejecutar("DELETE FROM " + sql + " = ?", recurso["idRecurso"]);
            }
            // Campaigns are found by central id and the contact and terminal by phone address,
            // because the sync creates them with local ids the test doesn't know.
            AccesoDatos.Ejecutar("DELETE FROM CAMPANYA WHERE idCampanyaCentral IN (?, ?, ?)", 91001, 91002, 91003);
            AccesoDatos.Ejecutar("DELETE FROM CONTACTO WHERE direccionTerminal = ?", kTelefono);
            AccesoDatos.Ejecutar("DELETE FROM TERMINAL WHERE direccion = ?", kTelefono);
        }
    }
}
