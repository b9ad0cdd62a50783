/*
 * Drives the three campaign wizard steps and FrmGestionarCampanya over an audio, an image and a
 * campaign seeded under fixed ids. Tests reach the forms' private controls and methods through
 * reflection. The class passes itself as the IActualizable, so the wizard's refresh calls are
 * counted in avisos. The steps share their campaign row through the static
 * VariablesGlobales.dtCampanyaAsistente, which the constructor clears and some tests fill by hand.
 * xUnit creates a new instance per test, so the seeding in the constructor and the cleanup in
 * Dispose wrap every test.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalmeTec;
using RalmeTec.ClasesAuxiliares;
using RalmeTec.Datasets;
using RalmeTec.Formularios;
using RalmeTec.Formularios.AsistenteCampanyas;
using Xunit;
using static RalmeTecTests.Formularios;

namespace RalmeTecTests
{
    /// <summary>New-campaign wizard (three steps) and FrmGestionarCampanya, over rows put in the test database.</summary>
    public class AsistenteCampanyaTests : IDisposable, IActualizable
    {
        /// <summary>
        /// These ids are kept apart from GaleriaTests' 8080x ids, so neither class's cleanup
        /// deletes the other's rows.
        /// </summary>
        private const int idAudio = 70701, idImagen = 70702, idCampanya = 70703;
        /// <summary>
        /// The new campaign's id is assigned when it is saved, so Limpiar finds it by this name.
        /// </summary>
        private const string kNombreNueva = "Campaña del asistente 007";
        /// <summary>
        /// Counts calls to ActualizarContenidoCampanyas.
        /// </summary>
        private int avisos;
        /// <summary>Closes any error box (the forms show them in their catch blocks) so a failing test cannot hang.</summary>
        private readonly Timer vigilante;

        public AsistenteCampanyaTests()
        {
            vigilante = Vigilante();
            // Runs before the inserts too, clearing rows an interrupted earlier run left under the
            // same ids.
            Limpiar();
            // Each resource is a RECURSO row plus a row with the same id in its type table (AUDIO
            // here, IMAGEN below).
            AccesoDatos.Ejecutar("INSERT INTO RECURSO (idRecurso, descripcion, rutaFichero, nombreFichero, fechaCreacion) VALUES (?, ?, ?, ?, ?)", idAudio, "Sintonía", "x", "sintonia", DateTime.Now);
            AccesoDatos.Ejecutar("INSERT INTO AUDIO (idAudio) VALUES (?)", idAudio);
            AccesoDatos.Ejecutar("INSERT INTO RECURSO (idRecurso, descripcion, rutaFichero, nombreFichero, fechaCreacion) VALUES (?, ?, ?, ?, ?)", idImagen, "Cartel", "y", "cartel", DateTime.Now);
            AccesoDatos.Ejecutar("INSERT INTO IMAGEN (idImagen) VALUES (?)", idImagen);
            // The seeded campaign uses idAudio and the priorities video 2, audio 1, image 3, text
            // 4, Java 5 (a permutation of 1 to 5), and its dates lie in the future so they pass
            // step 1's checks when edited.
            AccesoDatos.Ejecutar("INSERT INTO CAMPANYA (idCampanya, nombreCampanya, fechaCreacion, fechaInicio, fechaFin, audioCampanya, prioridadVideo, prioridadAudio, prioridadImagen, prioridadTexto, prioridadAplicacionJava, remitente, intentosConexionDispositivo, intentosConexionError) " +
                "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", idCampanya, "Rebajas 007", DateTime.Now, DateTime.Now.AddDays(1), DateTime.Now.AddDays(2), idAudio, 2, 1, 3, 4, 5, "Tienda", 3, 3);
            // The wizard state is static, so clearing it keeps one test's row out of the next
            // test.
            VariablesGlobales.dtCampanyaAsistente = null;
        }

        public void Dispose()
        {
            vigilante.Dispose();
            // Disposes every form still open, whether or not the test closed it, so the OpenForms
            // lookups of the next test find no leftovers.
            foreach (Form abierto in Application.OpenForms.Cast<Form>().ToList())
                abierto.Dispose();
            Limpiar();
        }

        private static void Limpiar()
        {
            // Deletes rows that refer to others first: the campaign before its audio, and the type
            // rows before RECURSO.
            AccesoDatos.Ejecutar("DELETE FROM CAMPANYA WHERE idCampanya = ? OR nombreCampanya = ?", idCampanya, kNombreNueva);
            AccesoDatos.Ejecutar("DELETE FROM AUDIO WHERE idAudio = ?", idAudio);
            AccesoDatos.Ejecutar("DELETE FROM IMAGEN WHERE idImagen = ?", idImagen);
            AccesoDatos.Ejecutar("DELETE FROM RECURSO WHERE idRecurso IN (?, ?)", idAudio, idImagen);
        }

        /// <summary>
        /// Implemented explicitly; the wizard calls it on the IActualizable given to FrmAsistente1
        /// once a campaign is saved.
        /// </summary>
        void IActualizable.ActualizarContenidoCampanyas() { avisos++; }

        [Fact]
        public void Asistente_GuardaLaCampanyaDeLosTresPasos()
        {
            // Passing this makes the test class the object the wizard reports to.
            FrmAsistente1 paso1 = new FrmAsistente1(this);
            paso1.Show();
            Campo<TextBox>(paso1, "txtBoxNombre").Text = kNombreNueva;
            Campo<DateTimePicker>(paso1, "dtpFechaInicio").Value = DateTime.Now.AddDays(3);
            Campo<DateTimePicker>(paso1, "dtpFechaFin").Value = DateTime.Now.AddDays(4);
            FrmAsistente2 paso2 = Siguiente<FrmAsistente2>(paso1);
            // Assigns the image the way the gallery dialog's result would, without opening the
            // dialog.
            Asignar(paso2, "Imagen", idImagen);
            // Choosing priority 1 for the image swaps it with whichever field held 1 (as the Paso2
            // test shows), so the five priorities stay a permutation of 1 to 5.
            Campo<ComboBox>(paso2, "cmbBoxPrioridadImagen").SelectedValue = 1;
            FrmAsistente3 paso3 = Siguiente<FrmAsistente3>(paso2);
            Campo<TextBox>(paso3, "txtBoxRemitente").Text = "Emisor 007";
            Campo<NumericUpDown>(paso3, "numUpDownIntentosTimeout").Value = 4;
            Campo<NumericUpDown>(paso3, "numUpDownIntentosError").Value = 2;
            // Siguiente on the last step saves the campaign and closes the wizard.
            Pulsar(paso3, "btnSiguiente");

            // The save must trigger exactly one refresh, clear the static row and leave no wizard
            // form open.
            Assert.Equal(1, avisos);
            Assert.Null(VariablesGlobales.dtCampanyaAsistente);
            Assert.Empty(Application.OpenForms.OfType<FrmAsistenteCampanya>());
            DsAsistenteCampanya.CAMPANYADataTable guardada = new DsAsistenteCampanya.CAMPANYADataTable();
            AccesoDatos.Llenar(guardada, true, "SELECT * FROM CAMPANYA WHERE nombreCampanya = ?", kNombreNueva);
            DsAsistenteCampanya.CAMPANYARow fila = guardada.Single();
            Assert.Equal("Emisor 007", fila.remitente);
            Assert.Equal(4, fila.intentosConexionDispositivo);
            Assert.Equal(2, fila.intentosConexionError);
            // Compares dates only, because the picker value and this Now differ by the test's
            // running time.
            Assert.Equal(DateTime.Now.AddDays(3).Date, fila.fechaInicio.Date);
            Assert.Equal(idImagen, fila.imagenCampanya);
            // Only the image was assigned, so the video and audio columns stay NULL.
            Assert.True(fila.IsNull("videoCampanya") && fila.IsNull("audioCampanya"));
            Assert.Equal(1, fila.prioridadImagen);
            // Sorted before comparing: whatever swaps happened, the priorities must be exactly 1
            // to 5.
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, new[] { fila.prioridadVideo, fila.prioridadAudio, fila.prioridadImagen, fila.prioridadTexto, fila.prioridadAplicacionJava }.OrderBy(p => p));
        }

        [Fact]
        public void Gestionar_EditarGuardaLaCampanyaEnSuMismaFila()
        {
            FrmGestionarCampanya gestionar = AbrirGestionar();
            // Editar opens step 1 filled from the campaign selected in the grid.
            Pulsar(gestionar, "btnEditar");
            FrmAsistente1 paso1 = Application.OpenForms.OfType<FrmAsistente1>().Single();
            Assert.Equal("Rebajas 007", Campo<TextBox>(paso1, "txtBoxNombre").Text);
            Campo<TextBox>(paso1, "txtBoxNombre").Text = "Rebajas 007 bis";
            FrmAsistente2 paso2 = Siguiente<FrmAsistente2>(paso1);
            // Step 2 must show the description of the seeded audio, found through audioCampanya.
            Assert.Equal("Sintonía", Campo<TextBox>(paso2, "txtBoxAudio").Text);
            Pulsar(Siguiente<FrmAsistente3>(paso2), "btnSiguiente");

            // An edit must update the same id: the new name is stored, the audio is kept, no row
            // remains under the old name, and the grid shows the change.
            Assert.Equal("Rebajas 007 bis", AccesoDatos.Escalar("SELECT nombreCampanya FROM CAMPANYA WHERE idCampanya = ?", idCampanya));
            Assert.Equal(idAudio, AccesoDatos.EscalarEntero("SELECT audioCampanya FROM CAMPANYA WHERE idCampanya = ?", idCampanya));
            Assert.Equal(0, AccesoDatos.EscalarEntero("SELECT COUNT(*) FROM CAMPANYA WHERE nombreCampanya = ?", "Rebajas 007"));
            Assert.Contains(Campo<DataGridView>(gestionar, "dgvCampanyas").Rows.Cast<DataGridViewRow>(), f => "Rebajas 007 bis".Equals(f.Cells[0].Value));
        }

        [Fact]
        public void Gestionar_BorrarQuitaLaCampanya()
        {
            FrmGestionarCampanya gestionar = AbrirGestionar();
            // Borrar must delete the selected campaign from the table and remove it from the grid.
            Pulsar(gestionar, "btnBorrar");
            Assert.Equal(0, AccesoDatos.EscalarEntero("SELECT COUNT(*) FROM CAMPANYA WHERE idCampanya = ?", idCampanya));
            Assert.DoesNotContain(Campo<DataGridView>(gestionar, "dgvCampanyas").Rows.Cast<DataGridViewRow>(), f => "Rebajas 007".Equals(f.Cells[0].Value));
        }

        [Fact]
        public void Paso2_ElegirUnaPrioridadOcupadaLaIntercambia()
        {
            // A table with one new row stands in for what earlier steps leave, and
            // FrmAsistente2(null) reads it.
            VariablesGlobales.dtCampanyaAsistente = new DsAsistenteCampanya.CAMPANYADataTable();
            VariablesGlobales.dtCampanyaAsistente.Rows.Add(VariablesGlobales.dtCampanyaAsistente.NewRow());
            FrmAsistente2 paso2 = new FrmAsistente2(null);
            // Priority 1 belonged to video, so giving it to audio sends video to audio's old 2:
            // the values 1,2,3,4,5 become 2,1,3,4,5.
            Campo<ComboBox>(paso2, "cmbBoxPrioridadAudio").SelectedValue = 1;
            DsAsistenteCampanya.CAMPANYARow fila = VariablesGlobales.dtCampanyaAsistente[0];
            Assert.Equal(new[] { 2, 1, 3, 4, 5 }, new[] { fila.prioridadVideo, fila.prioridadAudio, fila.prioridadImagen, fila.prioridadTexto, fila.prioridadAplicacionJava });
            // The video combo must follow the swap.
            Assert.Equal(2, Campo<ComboBox>(paso2, "cmbBoxPrioridadVideo").SelectedValue);
        }

        [Fact]
        public void Paso2_SinFilaDeCampanyaAvisaDelError()
        {
            // An empty table gives step 2 no row to read, so its constructor shows an error box.
            VariablesGlobales.dtCampanyaAsistente = new DsAsistenteCampanya.CAMPANYADataTable();
            string aviso = null;
            // A WinForms timer ticks only while a message loop runs; the box's own loop drives it,
            // so the handler can read the box's Text and close it, letting the constructor return.
            using (Timer lector = new Timer { Interval = 100 })
            {
                lector.Tick += delegate
                {
                    foreach (Form caja in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        aviso = caja.Text;
                        caja.Close();
                    }
                };
                lector.Start();
                // The constructor stays inside the error box until the timer closes it.
                new FrmAsistente2(null);
            }
            Assert.Equal("Error al inicializar las prioridades de los recursos", aviso);
        }

        [Fact]
        public void Paso2_SeleccionarAsignaElElegidoYLiberaLaGaleria()
        {
            VariablesGlobales.dtCampanyaAsistente = new DsAsistenteCampanya.CAMPANYADataTable();
            VariablesGlobales.dtCampanyaAsistente.Rows.Add(VariablesGlobales.dtCampanyaAsistente.NewRow());
            FrmAsistente2 paso2 = new FrmAsistente2(null);
            paso2.Show();
            // The gallery dialog opens inside btnSeleccionarAudio's handler and runs its own loop,
            // so this timer finds it there, selects the seeded audio and presses Aceptar.
            FrmSeleccionarObjetoGaleria galeria = null;
            using (Timer elegir = new Timer { Interval = 100 })
            {
                elegir.Tick += delegate
                {
                    galeria = Application.OpenForms.OfType<FrmSeleccionarObjetoGaleria>().FirstOrDefault();
                    if (galeria == null)
                        return;
                    // Stopped at once, so later ticks do not act on a dialog that is already
                    // closing.
                    elegir.Stop();
                    Campo<ListView>(galeria, "listViewLista").Items.Cast<ListViewItem>().Single(e => (int)e.Tag == idAudio).Selected = true;
                    Pulsar(galeria, "btnAceptar");
                };
                elegir.Start();
                Pulsar(paso2, "btnSeleccionarAudio");
            }

            Assert.Equal("Sintonía", Campo<TextBox>(paso2, "txtBoxAudio").Text);
            // The step must dispose the dialog once it has read the chosen resource.
            Assert.True(galeria.IsDisposed);
        }

        [Fact]
        public void Pasos_RechazanLoQueNoPermiteUnaCampanya()
        {
            // Passing null is enough, because these checks never reach the save.
            FrmAsistente1 paso1 = new FrmAsistente1(null);
            Campo<DateTimePicker>(paso1, "dtpFechaInicio").Value = DateTime.Now.AddHours(-2);
            Campo<DateTimePicker>(paso1, "dtpFechaFin").Value = DateTime.Now.AddHours(-1);
            // Checks run in order and only the first failure's message comes back, so the empty
            // name is reported before the past dates.
            Assert.Equal("Debe dar un nombre a la campaña", Fallo(paso1));
            Campo<TextBox>(paso1, "txtBoxNombre").Text = "Pasada";
            // With a name given, an end date an hour ago is rejected before the order of the dates
            // is checked.
            Assert.Equal("La fecha de fin ya ha pasado", Fallo(paso1));
            Campo<DateTimePicker>(paso1, "dtpFechaInicio").Value = DateTime.Now.AddHours(3);
            Campo<DateTimePicker>(paso1, "dtpFechaFin").Value = DateTime.Now.AddHours(2);
            // Start 3 h ahead and end 2 h ahead puts the end before the start.
            Assert.Equal("La fecha de fin debe ser posterior a la de inicio", Fallo(paso1));
            Campo<DateTimePicker>(paso1, "dtpFechaInicio").Value = DateTime.Now.AddHours(1);
            // Start 1 h ahead and end 2 h ahead is valid, and an empty message means success.
            Assert.Equal("", Fallo(paso1));

            FrmAsistente2 paso2 = new FrmAsistente2(null);
            Assert.Equal("Debe seleccionar al menos un objeto para mandar durante la campaña", Fallo(paso2));
            Asignar(paso2, "Audio", idAudio);
            // One assigned resource, here an audio, is enough for step 2.
            Assert.Equal("", Fallo(paso2));
        }

        private FrmGestionarCampanya AbrirGestionar()
        {
            FrmGestionarCampanya gestionar = new FrmGestionarCampanya();
            gestionar.Show();
            DataGridView grid = Campo<DataGridView>(gestionar, "dgvCampanyas");
            // Selects the seeded campaign by the name in the first column; Single fails if it is
            // missing or listed twice.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(f => "Rebajas 007".Equals(f.Cells[0].Value)).Cells[0];
            return gestionar;
        }

        private static void Pulsar(Form formulario, string boton)
        {
            // PerformClick does nothing unless the button can be selected, which needs its form
            // shown; that is why tests call Show before pressing.
            Campo<Button>(formulario, boton).PerformClick();
        }

        /// <summary>Siguiente on one step: it closes and the next one is the open step of type T.</summary>
        private static T Siguiente<T>(Form paso) where T : Form
        {
            // The step must dispose itself, and the next step must be the only open form of type
            // T.
            Pulsar(paso, "btnSiguiente");
            Assert.True(paso.IsDisposed);
            return Application.OpenForms.OfType<T>().Single();
        }

        /// <summary>Step 2's own assignment, as Seleccionar and Importar do once their dialog returns a resource.</summary>
        private static void Asignar(FrmAsistente2 paso2, string tipo, int idRecurso)
        {
            // ETipoRecurso is a private nested enum, so its value is parsed from a name such as
            // "Audio" or "Imagen".
            Type tipoRecurso = typeof(FrmAsistente2).GetNestedType("ETipoRecurso", BindingFlags.NonPublic);
            // Passes the type, the resource id, and two strings: the fixed "fichero" and the type
            // name.
            typeof(FrmAsistente2).GetMethod("ActivarYAsignarRecurso", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(paso2, new object[] { Enum.Parse(tipoRecurso, tipo), idRecurso, "fichero", tipo });
        }

        private static string Fallo(Form paso)
        {
            // ValoresIntroducidosCorrectos returns its message through an out parameter, which
            // reflection writes back into this array slot; its return value is ignored.
            object[] argumentos = { null };
            paso.GetType().GetMethod("ValoresIntroducidosCorrectos", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(paso, argumentos);
            return (string)argumentos[0];
        }
    }
}
