/*
 * Tests the main window by building it directly and calling its private handlers through
 * reflection, with the sending, web and desktop sides replaced by files. Phones come from a list
 * file named in an environment variable, and files sent to a phone appear in a folder named after
 * its address under the temporary folder. A local HTTP server started on that folder records usage
 * reports. A 200 ms timer answers each message box and the prerequisites window with respuesta and
 * logs "caption|text" into mensajes, so modal dialogs neither block a test nor go unchecked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using RalmeTec;
using RalmeTec.Datasets;
using RalmeTec.Formularios;
using RalmeTec.Formularios.Utilidad;
using Xunit;
using static RalmeTecTests.Formularios;

namespace RalmeTecTests
{
    /// <summary>The main window's jobs: campaigns started and stopped, its menus, the tray and the usage report.</summary>
    public class VentanaPrincipalTests : IDisposable
    {
        /// <summary>
        /// The two phone addresses the sending tests list; Dispose deletes their TERMINAL rows.
        /// </summary>
        private const string kTelefono = "0019B7AABB06", kTelefonoK750 = "0017E5AABB07";
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Type servidor;
        private readonly int puerto;
        /// <summary>
        /// Checked at construction, so Dispose knows whether to remove only the id value (the key
        /// existed) or the whole subkey these tests created.
        /// </summary>
        private readonly bool habiaClaveRegistro = Registry.CurrentUser.OpenSubKey("Software\\TaldeFen") != null;
        /// <summary>Answers every message box (and the prerequisites window) with <see cref="respuesta"/> and keeps its caption and text.</summary>
        private readonly Timer respondedor = new Timer { Interval = 200 };
        /// <summary>
        /// Cancel by default, so an unexpected box is dismissed without confirming anything.
        /// </summary>
        private DialogResult respuesta = DialogResult.Cancel;
        /// <summary>
        /// Each entry is caption|text, for example "Actualizar|Hay actualizaciones disponibles".
        /// </summary>
        private readonly List<string> mensajes = new List<string>();
        /// <summary>
        /// The window under test; Dispose disposes it if a test created one.
        /// </summary>
        private FrmPrincipal principal;

        public VentanaPrincipalTests()
        {
            Directory.CreateDirectory(carpeta);
            DirectoryInfo raiz = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(raiz.FullName, "ZalleDex.slnx")))
                raiz = raiz.Parent;
            servidor = Assembly.LoadFrom(Path.Combine(raiz.FullName, "stubs", "ServidorStandIn", "bin", "Debug", "net48", "ServidorStandIn.exe")).GetType("ServidorStandIn.Servidor");
            puerto = (int)servidor.GetMethod("Start", new[] { typeof(string) }).Invoke(null, new object[] { carpeta });
            // Sends usage reports to the local server, which records them in usos-emisores.txt and
            // usos-registro.txt under the folder.
            RalmeTec.Properties.Settings.Default["RalmeTec_SWZalleDexNoReg_usosNoRegistradosZalleDex"] = "http://127.0.0.1:" + puerto + "/usosNoRegistradosZalleDex.asmx";
            respondedor.Tick += delegate
            {
                // Message boxes are matched by type name. ToList takes a copy because setting
                // DialogResult closes the form and changes OpenForms.
                foreach (Form caja in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" || f is FrmPrerequisitos).ToList())
                {
                    // msgbox_text is read by reflection. The prerequisites window has no such
                    // field, so its entry is its caption followed by an empty text.
                    FieldInfo texto = caja.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    mensajes.Add(caja.Text + "|" + (texto == null ? "" : texto.GetValue(caja)));
                    // Setting DialogResult on a form shown modally ends its ShowDialog with that
                    // result.
                    caja.DialogResult = respuesta;
                }
            };
            respondedor.Start();
        }

        public void Dispose()
        {
            respondedor.Stop();
            if (principal != null)
                principal.Dispose();
            servidor.GetMethod("Stop").Invoke(null, new object[] { puerto });
            // Rows go by the fixed ids that CampanyaDeTexto and the tests insert (60001, 60011 to
            // 60013). Format rows are deleted before their IMAGEN row, and subtype rows before
            // RECURSO.
            AccesoDatos.Ejecutar("DELETE FROM CAMPANYA WHERE idCampanya = ?", 60001);
            AccesoDatos.Ejecutar("DELETE FROM TEXTO WHERE idTexto = ?", 60011);
            AccesoDatos.Ejecutar("DELETE FROM ASIGNA_FORMATO_IMAGEN WHERE idImagen = ?", 60012);
            AccesoDatos.Ejecutar("DELETE FROM IMAGEN WHERE idImagen = ?", 60012);
            AccesoDatos.Ejecutar("DELETE FROM APLICACION_JAVA WHERE IdAplicacionJava = ?", 60013);
            AccesoDatos.Ejecutar("DELETE FROM RECURSO WHERE idRecurso IN (?, ?, ?)", 60011, 60012, 60013);
            AccesoDatos.Ejecutar("DELETE FROM CONTACTO WHERE idCampanya = ?", 60001);
            AccesoDatos.Ejecutar("DELETE FROM TERMINAL WHERE direccion IN (?, ?)", kTelefono, kTelefonoK750);
            // Clears the phone-list variable so later tests in the same process don't pick up this
            // folder's list.
            Environment.SetEnvironmentVariable("ZALLEDEX_TELEFONOS", null);
            // If the key existed, only the id value the usage tests write is removed; otherwise
            // the whole subkey is deleted.
            if (habiaClaveRegistro)
                Registry.CurrentUser.OpenSubKey("Software\\TaldeFen", true).DeleteValue("IdInternoEmisor", false);
            else if (Registry.CurrentUser.OpenSubKey("Software\\TaldeFen") != null)
                Registry.CurrentUser.DeleteSubKeyTree("Software\\TaldeFen");
            Directory.Delete(carpeta, true);
        }

        [Fact]
        public void Empezar_MandaLaCampanyaALosTelefonosConProgresoYContadores()
        {
            CampanyaDeTexto();
            // An image in every format before the text: the Nokia 6230 (jpg and gif) gets the first in the formats' priority order
            AccesoDatos.Ejecutar("INSERT INTO RECURSO (idRecurso, descripcion, rutaFichero, nombreFichero, fechaCreacion) VALUES (?, ?, ?, ?, ?)", 60012, "Oferta", Path.Combine(carpeta, "oferta006"), "oferta006", DateTime.Now);
            AccesoDatos.Ejecutar("INSERT INTO IMAGEN (idImagen) VALUES (?)", 60012);
            // Four formats of one image, with files oferta006.bmp, .png, .gif and .jpg beside the
            // extensionless stored path.
            foreach (string formato in new[] { "bmp", "png", "gif", "jpg" })
            {
                File.WriteAllText(Path.Combine(carpeta, "oferta006." + formato), "imagen " + formato);
                AccesoDatos.Ejecutar("INSERT INTO ASIGNA_FORMATO_IMAGEN (idImagen, formatoImagen) VALUES (?, ?)", 60012, formato);
            }
            // The image has priority 1 and the text priority 2, so the phone should receive the
            // image alone.
            AccesoDatos.Ejecutar("UPDATE CAMPANYA SET imagenCampanya = ?, prioridadImagen = ?, prioridadTexto = ? WHERE idCampanya = ?", 60012, 1, 2, 60001);
            // One phone per line, as address|name followed by two more fields; the variable tells
            // the application where the list is.
            File.WriteAllText(Path.Combine(carpeta, "telefonos.txt"), kTelefono + "|Teléfono 006|0x20C|acepta\n");
            Environment.SetEnvironmentVariable("ZALLEDEX_TELEFONOS", Path.Combine(carpeta, "telefonos.txt"));
            Abrir();

            Campo<Button>(principal, "btnEmpezar").PerformClick();
            // The contacts list sits inside the progress user control, so it is found in two
            // lookups.
            ListView lista = Campo<ListView>(Campo<Control>(principal, "ctrMostrarProgresoCampanya1"), "listViewContactos");
            string recibido = Path.Combine(carpeta, kTelefono, "oferta006.jpg");
            // Sending runs in the background. The wait ends once the file has arrived, the list
            // shows the contact and the database marks it sent.
            Esperar(() => File.Exists(recibido) && lista.Items.Count == 1 && AccesoDatos.EscalarEntero("SELECT COUNT(*) FROM CONTACTO WHERE idCampanya = ? AND enviado = ?", 60001, 1) == 1);
            // Only the jpg arrived, so the lower-priority text was not sent as well.
            Assert.Equal(new[] { recibido }, Directory.GetFiles(Path.Combine(carpeta, kTelefono)));
            // Column 0 holds the name from the phone list, 1 the address and 3 the model; column 2
            // is the time, checked to fall within the last minute.
            Assert.Equal(new[] { "Teléfono 006", kTelefono, "Nokia 6230" }, new[] { lista.Items[0].Text, lista.Items[0].SubItems[1].Text, lista.Items[0].SubItems[3].Text });
            Assert.InRange(DateTime.Parse(lista.Items[0].SubItems[2].Text), DateTime.Now.AddMinutes(-1), DateTime.Now);
            Assert.Equal("Saludo 006", Campo<ToolStripStatusLabel>(principal, "lblCampanya").Text);

            // The counters refresh on their own timer; one tick is run by hand so they show 1
            // detected and 1 sent now.
            Invocar("timerProgresoCampanya_Tick", null, EventArgs.Empty);
            Assert.Equal(new[] { "1", "1" }, new[] { Campo<ToolStripStatusLabel>(principal, "lblCantDetectados").Text, Campo<ToolStripStatusLabel>(principal, "lblCantEnviados").Text });

            // Stopping re-enables Empezar and resets the campaign label.
            Campo<Button>(principal, "btnParar").PerformClick();
            Assert.True(Campo<Button>(principal, "btnEmpezar").Enabled);
            Assert.Equal("<ninguna>", Campo<ToolStripStatusLabel>(principal, "lblCampanya").Text);
        }

        [Fact]
        public void Empezar_LaAplicacionJavaVaALosTelefonosQueLaSoportanYElTextoALosDemas()
        {
            CampanyaDeTexto();
            File.WriteAllText(Path.Combine(carpeta, "juego006.jar"), "jar 006");
            AccesoDatos.Ejecutar("INSERT INTO RECURSO (idRecurso, descripcion, rutaFichero, nombreFichero, fechaCreacion) VALUES (?, ?, ?, ?, ?)", 60013, "Juego", Path.Combine(carpeta, "juego006.jar"), "juego006", DateTime.Now);
            // The Java application has priority 1 and the text priority 2. The first phone should
            // get the jar, and the other should fall back to the text.
            AccesoDatos.Ejecutar("INSERT INTO APLICACION_JAVA (IdAplicacionJava, perfilMIDP) VALUES (?, ?)", 60013, "MIDP-2.0");
            AccesoDatos.Ejecutar("UPDATE CAMPANYA SET aplicacionJava = ?, prioridadAplicacionJava = ?, prioridadTexto = ? WHERE idCampanya = ?", 60013, 1, 2, 60001);
            File.WriteAllText(Path.Combine(carpeta, "telefonos.txt"), kTelefono + "|Nokia 006|0x20C|acepta\n" + kTelefonoK750 + "|K750 006|0x20C|acepta\n");
            Environment.SetEnvironmentVariable("ZALLEDEX_TELEFONOS", Path.Combine(carpeta, "telefonos.txt"));
            Abrir();

            Campo<Button>(principal, "btnEmpezar").PerformClick();
            // Both contacts must be marked sent before the received files are read.
            Esperar(() => AccesoDatos.EscalarEntero("SELECT COUNT(*) FROM CONTACTO WHERE idCampanya = ? AND enviado = ?", 60001, 1) == 2);
            Assert.Equal("jar 006", File.ReadAllText(Path.Combine(carpeta, kTelefono, "juego006.jar")));
            Assert.Equal("Hola 006", File.ReadAllText(Path.Combine(carpeta, kTelefonoK750, "saludo006.txt")));
            Campo<Button>(principal, "btnParar").PerformClick();
        }

        [Fact]
        public void Empezar_SinCampanyaEsperaYSinRadioMuestraLosPrerrequisitos()
        {
            Abrir();
            Campo<Button>(principal, "btnEmpezar").PerformClick();
            // With no campaign due, Empezar arms the retry timer and leaves Parar enabled.
            Assert.True(Campo<Timer>(principal, "timerBuscaCampanyas").Enabled);
            Assert.True(Campo<Button>(principal, "btnParar").Enabled);

            // A campaign becomes due: the next retry starts it, and with no Bluetooth radio the window says what sending needs
            CampanyaDeTexto();
            // Runs the retry tick by hand instead of waiting for its interval.
            Invocar("timerBuscaCampanyas_Tick", null, EventArgs.Empty);
            // The prerequisites window appears in mensajes as its caption with an empty text, and
            // a re-enabled Empezar shows the attempt has ended.
            Esperar(() => mensajes.Contains("Prerrequisitos de ZalleDex|") && Campo<Button>(principal, "btnEmpezar").Enabled);
            // After a real start attempt the retry timer is off.
            Assert.False(Campo<Timer>(principal, "timerBuscaCampanyas").Enabled);
        }

        [Fact]
        public void BarraProgreso_SeCierraAunqueSuVentanaYaSeHayaCerrado()
        {
            FrmBarraProgreso barra = new FrmBarraProgreso();
            barra.Show();
            // The bar's private field p holds its window process. Killing it and waiting for it to
            // exit leaves the form with that process already gone.
            Process ventana = Campo<Process>(barra, "p");
            ventana.Kill();
            ventana.WaitForExit();
            barra.Close();
            // IsDisposed shows that Close ran to completion despite the dead process.
            Assert.True(barra.IsDisposed);
        }

        [Fact]
        public void CargarModelos_LeeHastaLaPrimeraLineaVaciaYRecortaLosCampos()
        {
            // The real models file is overwritten, so its text is kept and written back in
            // finally, then loaded again.
            string fichero = RalmeTec.Constantes.kRutasFicheros.kRutaFicheroModelosTelefono;
            string original = File.ReadAllText(fichero);
            try
            {
                // Line one has a 12-character address, a 160-character user agent and a name. Line
                // two has only two fields. Then comes a blank line, and after it a line that must
                // not be read.
                File.WriteAllText(fichero, "0123456789AB|" + new string('u', 160) + "|Modelo 006\nsin|tres campos\n\nFFFFFF|tras la línea vacía|Otro\n");
                principal = new FrmPrincipal();
                Invocar("CargarModelosTelefono");
                // Expects one row: the address cut to 10 characters ("0123456789AB" becomes
                // "0123456789"), the user agent to 150, and the name kept. The two-field line is
                // left out, and reading stops at the blank line.
                DataTableAssert("SELECT cabeceraDireccion, length(userAgent), nombreUserFriendly FROM MODELO", "0123456789|150|Modelo 006");
            }
            finally
            {
                File.WriteAllText(fichero, original);
                // Reloads the original models so the MODELO table matches the file again.
                Invocar("CargarModelosTelefono");
            }
        }

        [Fact]
        public void Opciones_SeGuardanEnConfiguracionYSeLeenAlAbrir()
        {
            // The three settings the test changes are saved here and restored and saved again in
            // finally.
            bool[] antes = { Configuracion.Autoarranque, Configuracion.ArranqueMinimizado };
            int segundos = Configuracion.SegundosComprobaciones;
            try
            {
                FrmOpciones opciones = new FrmOpciones();
                opciones.Show();
                Campo<CheckBox>(opciones, "chkBoxautoarranque").Checked = true;
                Campo<CheckBox>(opciones, "chkMinimizar").Checked = false;
                Campo<NumericUpDown>(opciones, "numUpDownSegundosComprobaciones").Value = 45;
                Campo<Button>(opciones, "btnAceptar").PerformClick();
                // Aceptar saves and closes, leaving the form disposed.
                Assert.True(opciones.IsDisposed);

                DsConfiguracionZalleDex guardada = new DsConfiguracionZalleDex();
                // Read back from the XML file through the typed dataset, which shows the values
                // were written to disk.
                guardada.ReadXml(RalmeTec.Constantes.kRutasFicheros.kRutaFicheroXMLConfiguracion);
                Assert.Equal(new object[] { true, false, 45 }, new object[] { guardada.ARRANQUE[0].autoarranque, guardada.ARRANQUE[0].minimizado, guardada.INSTALACION_EN_RED[0].segComprobaciones });

                FrmOpciones otra = new FrmOpciones();
                otra.Show();
                // 45m because NumericUpDown.Value is a decimal, and Assert.Equal on boxed values
                // compares an int and a decimal as different.
                Assert.Equal(new object[] { true, false, 45m }, new object[] { Campo<CheckBox>(otra, "chkBoxautoarranque").Checked, Campo<CheckBox>(otra, "chkMinimizar").Checked, Campo<NumericUpDown>(otra, "numUpDownSegundosComprobaciones").Value });
                otra.Dispose();
            }
            finally
            {
                Configuracion.Autoarranque = antes[0];
                Configuracion.ArranqueMinimizado = antes[1];
                Configuracion.SegundosComprobaciones = segundos;
                Configuracion.GuardarConfiguracion();
            }
        }

        [Fact]
        public void ComprobarActualizaciones_PreguntaSiConfigXmlNombraZalleDexYAlNoBorraLosFicheros()
        {
            // The check reads and deletes files by relative name, so the current directory moves
            // to the test folder and is restored in finally.
            string actual = Environment.CurrentDirectory;
            Environment.CurrentDirectory = carpeta;
            try
            {
                principal = new FrmPrincipal();
                // With neither file present, nothing is asked.
                Invocar("ComprobarActualizacionesPendientes", false);
                Assert.Empty(mensajes);

                // config.xml names the application; actualizaciones.xml is there to check the
                // cleanup.
                File.WriteAllText("config.xml", "<aplicaciones><ZalleDex version=\"2\" /></aplicaciones>");
                File.WriteAllText("actualizaciones.xml", "<actualizaciones />");
                // Answering Cancel: the box is shown exactly once, and both files are removed
                // anyway.
                respuesta = DialogResult.Cancel;
                Invocar("ComprobarActualizacionesPendientes", false);
                Assert.Equal("Actualizar|Hay actualizaciones disponibles", mensajes.Single());
                Assert.False(File.Exists("config.xml") || File.Exists("actualizaciones.xml"));
            }
            finally
            {
                Environment.CurrentDirectory = actual;
            }
        }

        [Fact]
        public void ComprobarActualizaciones_AlSiArrancaElComprobadorYCierra()
        {
            string actual = Environment.CurrentDirectory;
            Environment.CurrentDirectory = carpeta;
            try
            {
                // The updater's checker, stood in for by a script that says it ran
                File.WriteAllText("ComprobadorActualizaciones.exe", "#!/bin/sh\ntouch " + Path.Combine(carpeta, "comprobado") + "\n");
                // The script needs execute permission before it can be started, so chmod runs and
                // is awaited before the window opens.
                Process.Start("chmod", "+x ComprobadorActualizaciones.exe").WaitForExit();
                Abrir();
                File.WriteAllText("config.xml", "<aplicaciones><ZalleDex version=\"2\" /></aplicaciones>");
                // OK accepts the update: the checker starts and the window closes itself, leaving
                // principal disposed.
                respuesta = DialogResult.OK;
                Invocar("actualizarToolStripMenuItem1_Click", null, EventArgs.Empty);
                Esperar(() => File.Exists(Path.Combine(carpeta, "comprobado")));
                Assert.True(principal.IsDisposed);
            }
            finally
            {
                Environment.CurrentDirectory = actual;
            }
        }

        [Fact]
        public void RegistrarUso_SinLicenciaPideUnIdLoGuardaYRegistraInicioYFin()
        {
            // Removes any stored id, so the first report has to ask the server for one.
            if (habiaClaveRegistro)
                Registry.CurrentUser.OpenSubKey("Software\\TaldeFen", true).DeleteValue("IdInternoEmisor", false);
            principal = new FrmPrincipal();
            // true reports a start and false an end.
            Invocar("RegistrarUsoAplicacion", true);
            Invocar("RegistrarUsoAplicacion", false);
            // The server issued id 1 and recorded it. Dropping each registration line's first
            // field, up to its first '|', leaves "1|inicio" and "1|fin".
            Assert.Equal(new[] { "1" }, File.ReadAllLines(Path.Combine(carpeta, "usos-emisores.txt")));
            Assert.Equal(new[] { "1|inicio", "1|fin" }, File.ReadAllLines(Path.Combine(carpeta, "usos-registro.txt")).Select(l => l.Substring(l.IndexOf('|') + 1)));

            // An id the registry never handed out is refused, and the copy forgets it
            Registry.CurrentUser.OpenSubKey("Software\\TaldeFen", true).SetValue("IdInternoEmisor", "77");
            // After this start report the stored value reads the string "0" instead of "77".
            Invocar("RegistrarUsoAplicacion", true);
            Assert.Equal("0", Registry.CurrentUser.OpenSubKey("Software\\TaldeFen").GetValue("IdInternoEmisor"));
        }

        [Fact]
        public void Registro_ArrancaLaHerramientaDeRegistro()
        {
            principal = new FrmPrincipal();
            Invocar("registroZalleDexToolStripMenuItem_Click_1", null, EventArgs.Empty);
            Process herramienta = null;
            // Scans every process's command line until one mentions the tool's executable. The
            // lambda assigns herramienta so the process can be killed afterwards.
            Esperar(() => (herramienta = Process.GetProcesses().FirstOrDefault(p => LineaDeOrdenes(p.Id).Contains("RegistroZalleDex.exe"))) != null);
            herramienta.Kill();
        }

        [Fact]
        public void Ayuda_VersionAcercaDeYAyudaLlamanASusProgramas()
        {
            principal = new FrmPrincipal();
            // OK closes the version box.
            respuesta = DialogResult.OK;
            Invocar("versiónToolStripMenuItem_Click", null, EventArgs.Empty);
            string exe = typeof(FrmPrincipal).Assembly.Location;
            // Expected text: the caption, then the application name with the assembly version, and
            // on a second line the executable's last-write date in short format.
            Assert.Equal("Versión de ZalleDex|ZalleDex " + typeof(FrmPrincipal).Assembly.GetName().Version + "\n" + File.GetLastWriteTime(exe).ToShortDateString(), mensajes.Single());

            // The desktop's URL opener and the help viewer, both stood in for by a script that keeps its arguments
            string guion = Path.Combine(carpeta, "xdg-open");
            // Each run of the script appends its arguments as one line to abiertos.txt.
            File.WriteAllText(guion, "#!/bin/sh\necho \"$@\" >> " + Path.Combine(carpeta, "abiertos.txt") + "\n");
            Process.Start("chmod", "+x " + guion).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Placed first on PATH so the URL opener resolves to the script; the help-viewer
            // variable names the script directly.
            Environment.SetEnvironmentVariable("PATH", carpeta + ":" + path);
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", guion);
            try
            {
                Invocar("acercaDeToolStripMenuItem_Click", null, EventArgs.Empty);
                Invocar("mostrarAyudaToolStripMenuItem_Click", null, EventArgs.Empty);
                // Two lines means each handler started its program once.
                Esperar(() => File.Exists(Path.Combine(carpeta, "abiertos.txt")) && File.ReadAllLines(Path.Combine(carpeta, "abiertos.txt")).Length == 2);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
            }
            // Sorted longest first because the two processes can finish in either order.
            Assert.Equal(new[] { "http://zalledex.example/acercade.htm", "Ayuda.chm" }, File.ReadAllLines(Path.Combine(carpeta, "abiertos.txt")).OrderByDescending(l => l.Length));
            // The help file is expected in the current directory.
            Assert.True(File.Exists("Ayuda.chm"));
        }

        [Fact]
        public void Bandeja_OcultaMuestraYSaleSoloSiSeConfirma()
        {
            Abrir();
            // Closing the window only hides it: it is neither visible nor disposed.
            principal.Close();
            Assert.False(principal.Visible);
            Invocar("mostrarToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(principal.Visible);
            Invocar("ocultarToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.False(principal.Visible);

            // The exit item asks for confirmation. Cancel keeps the window, and OK disposes it.
            respuesta = DialogResult.Cancel;
            Invocar("cerrarToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.False(principal.IsDisposed);
            respuesta = DialogResult.OK;
            Invocar("cerrarToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(principal.IsDisposed);
            Assert.Equal(new[] { "Salir|¿Seguro que quiere salir de ZalleDex?", "Salir|¿Seguro que quiere salir de ZalleDex?" }, mensajes);
            // Exiting records the end of use as the last line of the usage log.
            Assert.EndsWith("|fin", File.ReadAllLines(Path.Combine(carpeta, "usos-registro.txt")).Last());
        }

        /// <summary>A text campaign due now, sending saludo006.txt.</summary>
        private void CampanyaDeTexto()
        {
            // The stored path has no extension; TEXTO's "txt" makes the sent file saludo006.txt.
            File.WriteAllText(Path.Combine(carpeta, "saludo006.txt"), "Hola 006");
            AccesoDatos.Ejecutar("INSERT INTO RECURSO (idRecurso, descripcion, rutaFichero, nombreFichero, fechaCreacion) VALUES (?, ?, ?, ?, ?)", 60011, "Saludo", Path.Combine(carpeta, "saludo006"), "saludo006", DateTime.Now);
            AccesoDatos.Ejecutar("INSERT INTO TEXTO (idTexto, extension) VALUES (?, ?)", 60011, "txt");
            AccesoDatos.Ejecutar("INSERT INTO CAMPANYA (idCampanya, nombreCampanya, fechaCreacion, fechaInicio, fechaFin, textoCampanya, prioridadTexto, remitente, intentosConexionDispositivo, intentosConexionError) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                60001, "Saludo 006", DateTime.Now, new DateTime(2000, 1, 1), DateTime.Now.AddDays(1), 60011, 1, "ZalleDex", 3, 3);
        }

        /// <summary>Shows the standalone main window, as Program does (its Load reports the use and loads the models).</summary>
        private void Abrir()
        {
            // DoEvents lets Load run before the test touches any control.
            principal = new FrmPrincipal();
            principal.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Finds a public or non-public instance method by name and runs it on principal. No
        /// parameter types are given, so the name must not be overloaded.
        /// </summary>
        private object Invocar(string metodo, params object[] argumentos)
        {
            return typeof(FrmPrincipal).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(principal, argumentos);
        }

        /// <summary>
        /// Polls every 50 ms for up to 40 seconds, pumping messages between checks so UI handlers
        /// and the responder timer can run. At the limit the test fails with "timeout".
        /// </summary>
        private static void Esperar(Func<bool> condicion)
        {
            for (DateTime limite = DateTime.Now.AddSeconds(40); !condicion(); Application.DoEvents())
            {
                Assert.True(DateTime.Now < limite, "timeout");
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// /proc/&lt;pid&gt;/cmdline holds the process's arguments separated by NUL characters. A
        /// process that has exited or can't be read gives an empty string.
        /// </summary>
        private static string LineaDeOrdenes(int pid)
        {
            try { return File.ReadAllText("/proc/" + pid + "/cmdline"); }
            catch (Exception) { return ""; }
        }

        /// <summary>
        /// Each row becomes its values joined by '|' and is compared in order with the expected
        /// strings. For example, the row (0123456789, 150, Modelo 006) gives "0123456789|150|Modelo
        /// 006".
        /// </summary>
        private static void DataTableAssert(string sql, params string[] filas)
        {
            System.Data.DataTable tabla = new System.Data.DataTable();
            AccesoDatos.Llenar(tabla, true, sql);
            Assert.Equal(filas, tabla.Rows.Cast<System.Data.DataRow>().Select(f => string.Join("|", f.ItemArray)));
        }
    }
}
