/*
 * Imports media through the gallery importer forms, checks the database rows, and checks the
 * converted files with ffprobe or System.Drawing; it also drives the gallery window. Sources are
 * generated with ffmpeg into a random temp folder for each test. Every imported id goes into
 * importados, so Dispose can delete its files and its rows in all resource tables. Forms are
 * filled through their private controls, and Aceptar's handler is invoked directly rather than
 * clicked. Stored paths use backslashes, and Nativa converts them before any file access.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalmeTec.Datasets;
using RalmeTec.Formularios.AsistenteCampanyas;
using Xunit;
using static Comun.Procesos;
using static RalmeTecTests.Formularios;

// The 004 tests open forms and share one database and one list of open forms: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalmeTecTests
{
    /// <summary>The gallery importers (converting through the ffmpeg replacement beside the program) and the gallery window.</summary>
    public class GaleriaTests : IDisposable
    {
        /// <summary>
        /// Rows the gallery test inserts itself; Dispose deletes them whether or not the test got
        /// that far.
        /// </summary>
        private const int idVideoSembrado = 80801, idAudioSembrado = 80802;
        private readonly string temporal = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Ids of resources the importers created, kept so Dispose can remove them.
        /// </summary>
        private readonly List<int> importados = new List<int>();
        /// <summary>Closes any error box (the forms show them in their catch blocks) so a failing test cannot hang.</summary>
        private readonly Timer vigilante;

        public GaleriaTests()
        {
            Directory.CreateDirectory(temporal);
            vigilante = Vigilante();
        }

        public void Dispose()
        {
            vigilante.Stop();
            foreach (int id in importados.Concat(new[] { idVideoSembrado, idAudioSembrado }))
            {
                // Each format is saved as the stored path plus an extension, so the prefix pattern
                // catches every file; for example a path ending "tono" matches tono.aac, tono.amr
                // and so on.
                string ruta = (string)AccesoDatos.Escalar("SELECT rutaFichero FROM RECURSO WHERE idRecurso = ?", id);
                if (ruta != null)
                    foreach (string fichero in Directory.GetFiles(Path.GetDirectoryName(Path.GetFullPath(Nativa(ruta))), Path.GetFileName(Nativa(ruta)) + "*"))
                        File.Delete(fichero);
                // Deletes the id from every type table, since the resource could be any type;
                // tables without the row delete nothing, and RECURSO goes last.
                foreach (string sql in new[] { "ASIGNA_FORMATO_AUDIO WHERE idAudio", "ASIGNA_FORMATO_VIDEO WHERE idVideo", "ASIGNA_FORMATO_IMAGEN WHERE idImagen",
                    "AUDIO WHERE idAudio", "VIDEO WHERE idVideo", "IMAGEN WHERE idImagen", "TEXTO WHERE idTexto", "APLICACION_JAVA WHERE IdAplicacionJava", "RECURSO WHERE idRecurso" })
                    AccesoDatos.Ejecutar("DELETE FROM " + sql + " = ?", id);
            }
            // Closes forms the test left open, so none carries into the next test.
            foreach (Form abierto in Application.OpenForms.Cast<Form>().ToList())
                abierto.Dispose();
            Directory.Delete(temporal, true);
        }

        [Fact]
        public void ImportarAudio_ConvierteATodosLosFormatos()
        {
            // A 1 s sine tone saved as WAV.
            string ruta = Importar(new FrmImportarAudio(), Medio("-f lavfi -i sine=duration=1", "tono.wav"));

            // Formatos returns one value per ASIGNA_FORMATO_AUDIO row, sorted and comma-joined.
            Assert.Equal("aac,amr,mmf,mp3,wav", Formatos("formatoAudio FROM ASIGNA_FORMATO_AUDIO WHERE idAudio"));
            Assert.Equal(importados[0], AccesoDatos.EscalarEntero("SELECT idAudio FROM AUDIO WHERE idAudio = ?", importados[0]));
            // Each format sits at the stored path plus its extension; ffprobe reads mmf as
            // adpcm_yamaha and wav as 16-bit PCM.
            Assert.Equal("aac", Flujos(ruta + ".aac"));
            Assert.Equal("amr_nb", Flujos(ruta + ".amr"));
            Assert.Equal("adpcm_yamaha", Flujos(ruta + ".mmf"));
            Assert.Equal("mp3", Flujos(ruta + ".mp3"));
            Assert.Equal("pcm_s16le", Flujos(ruta + ".wav"));
        }

        [Fact]
        public void ImportarVideo_ConvierteA3gpYMp4()
        {
            // A 320x240 test pattern with a sine track, trimmed to 1 s by Medio's -shortest.
            string ruta = Importar(new FrmImportarVideo(), Medio("-f lavfi -i testsrc=duration=1:size=320x240 -f lavfi -i sine=duration=1", "clip.mp4"));

            Assert.Equal("3gp,mp4", Formatos("formatoVideo FROM ASIGNA_FORMATO_VIDEO WHERE idVideo"));
            Assert.Equal(importados[0], AccesoDatos.EscalarEntero("SELECT idVideo FROM VIDEO WHERE idVideo = ?", importados[0]));
            // 3gp is scaled to 176x144 with h263, while mp4 keeps 320x240; Flujos joins the video
            // and audio lines with a space.
            Assert.Equal("h263,176,144 aac", Flujos(ruta + ".3gp"));
            Assert.Equal("mpeg4,320,240 aac", Flujos(ruta + ".mp4"));
        }

        [Fact]
        public void ImportarImagen_GuardaCadaFormatoEnSuRuta()
        {
            // A single 64x48 frame saved as PNG.
            string ruta = Importar(new FrmImportarImagen(), Medio("-f lavfi -i testsrc=size=64x48 -frames:v 1", "foto.png"));

            Assert.Equal("bmp,gif,jpg,png", Formatos("formatoImagen FROM ASIGNA_FORMATO_IMAGEN WHERE idImagen"));
            Assert.Equal(importados[0], AccesoDatos.EscalarEntero("SELECT idImagen FROM IMAGEN WHERE idImagen = ?", importados[0]));
            // Each file's raw format GUID must match its extension, so a file written with the
            // wrong encoder fails; jpg is the one extension that differs from the format's
            // lowercased name.
            foreach (ImageFormat formato in new[] { ImageFormat.Bmp, ImageFormat.Gif, ImageFormat.Jpeg, ImageFormat.Png })
                using (Image imagen = Image.FromFile(Nativa(ruta) + "." + (formato == ImageFormat.Jpeg ? "jpg" : formato.ToString().ToLower())))
                    Assert.Equal(formato.Guid, imagen.RawFormat.Guid);
        }

        [Fact]
        public void ImportarTexto_GuardaElTextoEscrito()
        {
            FrmImportarTexto importar = new FrmImportarTexto();
            Campo<TextBox>(importar, "txtBoxTexto").Text = "Oferta: 2x1 hoy";
            // The text importer has no source file, only its text box, hence null.
            string ruta = Importar(importar, null);

            Assert.Equal("Oferta: 2x1 hoy", File.ReadAllText(ruta + ".txt"));
            Assert.Equal("txt", AccesoDatos.Escalar("SELECT extension FROM TEXTO WHERE idTexto = ?", importados[0]));
        }

        [Fact]
        public void ImportarJava_CopiaElJarConElPrimerPerfil()
        {
            string jar = Path.Combine(temporal, "juego.jar");
            // A small fixed byte content; the test only compares it byte for byte with the stored
            // copy.
            File.WriteAllBytes(jar, new byte[] { 0x50, 0x4b, 5, 6, 0, 0 });
            string ruta = Importar(new FrmImportarJava(), jar);

            // The copy keeps the jar's name, possibly with an _n suffix.
            Assert.Matches(@"juego(_\d+)?\.jar$", ruta);
            Assert.Equal(File.ReadAllBytes(jar), File.ReadAllBytes(ruta));
            // With no profile chosen, the first one must be stored.
            Assert.Equal("MIDP-1.0", AccesoDatos.Escalar("SELECT perfilMIDP FROM APLICACION_JAVA WHERE IdAplicacionJava = ?", importados[0]));
        }

        [Fact]
        public void Galeria_MuestraPorTipoYDevuelveElElegido()
        {
            // Both seeded resources point into the temp folder and share the send name "envio".
            foreach (int id in new[] { idVideoSembrado, idAudioSembrado })
                AccesoDatos.Ejecutar("INSERT INTO RECURSO (idRecurso, descripcion, rutaFichero, nombreFichero, fechaCreacion) VALUES (?, ?, ?, ?, ?)", id, "Recurso " + id, temporal + "/x", "envio", DateTime.Now);
            AccesoDatos.Ejecutar("INSERT INTO VIDEO (idVideo) VALUES (?)", idVideoSembrado);
            AccesoDatos.Ejecutar("INSERT INTO AUDIO (idAudio) VALUES (?)", idAudioSembrado);

            // Galería → Ver Galería: the type combo starts on videos.
            FrmSeleccionarObjetoGaleria galeria = new FrmSeleccionarObjetoGaleria();
            // Shows the type combo, which must start on videos.
            galeria.MostrarComboTipoObjeto = true;
            galeria.Show();
            // The expected count comes from the table itself, because VIDEO may hold rows other
            // than the seeded one.
            Assert.Equal("Videos: " + AccesoDatos.EscalarEntero("SELECT COUNT(*) FROM VIDEO") + " elemento(s)", Campo<ToolStripLabel>(galeria, "tlLblContaElementos").Text);
            Campo<ToolStripComboBox>(galeria, "cmbBoxTiposObjetos").SelectedIndex = 1;
            Assert.Equal("Audios: " + AccesoDatos.EscalarEntero("SELECT COUNT(*) FROM AUDIO") + " elemento(s)", Campo<ToolStripLabel>(galeria, "tlLblContaElementos").Text);
            // Entry 5 must list both seeded resources, with image index 0 for the video and 1 for
            // the audio.
            Campo<ToolStripComboBox>(galeria, "cmbBoxTiposObjetos").SelectedIndex = 5;
            Assert.Equal(0, Elemento(galeria, idVideoSembrado).ImageIndex);
            Assert.Equal(1, Elemento(galeria, idAudioSembrado).ImageIndex);

            // The wizard's Seleccionar: audios only, and Aceptar hands back the one picked.
            FrmSeleccionarObjetoGaleria seleccionar = new FrmSeleccionarObjetoGaleria();
            // Restricting the dialog to audio must leave the seeded video out of the list.
            seleccionar.TipoObjetoMuestra = EObjetoMuestraGaleria.Audio;
            seleccionar.Show();
            Assert.Null(Campo<ListView>(seleccionar, "listViewLista").Items.Cast<ListViewItem>().FirstOrDefault(e => (int)e.Tag == idVideoSembrado));
            Elemento(seleccionar, idAudioSembrado).Selected = true;
            // Calling the handler must set DialogResult, plus the chosen item's id, description
            // and send name.
            Invocar(seleccionar, "btnAceptar_Click");
            Assert.Equal(DialogResult.OK, seleccionar.DialogResult);
            Assert.Equal(idAudioSembrado, seleccionar.IdRecurso);
            Assert.Equal("Recurso " + idAudioSembrado, seleccionar.DescripcionFichero);
            Assert.Equal("envio", seleccionar.NombreFicheroAlEnviar);

            // Opened with no type set, it lists every resource, and Aceptar hands back the one picked.
            FrmSeleccionarObjetoGaleria todos = new FrmSeleccionarObjetoGaleria();
            todos.Show();
            // With no type set, the video can be picked as well.
            Elemento(todos, idVideoSembrado).Selected = true;
            Invocar(todos, "btnAceptar_Click");
            Assert.Equal(DialogResult.OK, todos.DialogResult);
            Assert.Equal(idVideoSembrado, todos.IdRecurso);
        }

        [Fact]
        public void Importar_UnFicheroQueNoSeConvierteNoDejaElRecurso()
        {
            // Each importer gets a text file that is not media; using its type name as the
            // extension keeps the three files apart.
            foreach (Form importar in new Form[] { new FrmImportarAudio(), new FrmImportarImagen(), new FrmImportarVideo() })
            {
                string fichero = Path.Combine(temporal, "roto." + importar.GetType().Name);
                File.WriteAllText(fichero, "no es un medio");
                importar.Show();
                Campo<TextBox>(importar, "txtBoxRutaFichero").Text = fichero;
                Campo<TextBox>(importar, "txtBoxDescripcion").Text = "Fallido en GaleriaTests";
                Campo<TextBox>(importar, "txtBoxNombreAlEnviar").Text = "envio";
                Invocar(importar, "btnAceptar_Click");
                // MAX gives NULL when nothing matches, so quedado is null if no row was left; any
                // id that is found is still recorded so Dispose removes it.
                int? quedado = AccesoDatos.EscalarEntero("SELECT MAX(idRecurso) FROM RECURSO WHERE descripcion = ?", "Fallido en GaleriaTests");
                if (quedado.HasValue)
                    importados.Add(quedado.Value);

                // A failed import must give no OK result and leave no RECURSO row.
                Assert.NotEqual(DialogResult.OK, importar.DialogResult);
                Assert.Null(quedado);
            }
        }

        /// <summary>Fills an importer as the user does and presses Aceptar; returns the stored path of the new resource.</summary>
        private string Importar(Form importar, string fichero)
        {
            importar.Show();
            if (fichero != null)
                Campo<TextBox>(importar, "txtBoxRutaFichero").Text = fichero;
            Campo<TextBox>(importar, "txtBoxDescripcion").Text = "Importado por GaleriaTests";
            Campo<TextBox>(importar, "txtBoxNombreAlEnviar").Text = "envio";
            Invocar(importar, "btnAceptar_Click");
            // Only positive ids are recorded for cleanup.
            int id = (int)importar.GetType().GetProperty("IdRecurso").GetValue(importar);
            if (id > 0)
                importados.Add(id);
            // Asserted after recording the id, so a resource from a failed import is still cleaned
            // up.
            Assert.Equal(DialogResult.OK, importar.DialogResult);
            // For media and text the stored path carries no extension, and callers add one per
            // format.
            return (string)AccesoDatos.Escalar("SELECT rutaFichero FROM RECURSO WHERE idRecurso = ?", id);
        }

        private string Medio(string entrada, string nombre)
        {
            // -shortest ends the output with its shortest input, so a video made with a sine track
            // lasts 1 s.
            Ejecutar("ffmpeg", "-v error " + entrada + " -shortest \"" + Path.Combine(temporal, nombre) + "\"");
            return Path.Combine(temporal, nombre);
        }

        private string Formatos(string consulta)
        {
            // Turns "formatoAudio FROM X WHERE idAudio" into "SELECT formatoAudio AS f FROM X
            // WHERE idAudio = ? ORDER BY 1" inside a subquery, and group_concat joins the results,
            // for example "aac,amr,mmf,mp3,wav".
            return (string)AccesoDatos.Escalar("SELECT group_concat(f) FROM (SELECT " + consulta.Replace(" FROM", " AS f FROM") + " = ? ORDER BY 1)", importados[0]);
        }

        /// <summary>Codec (and size) of each stream, as ffprobe decodes the file.</summary>
        private static string Flujos(string fichero)
        {
            // Each stream is one line; RemoveEmptyEntries drops the empty piece after the last
            // newline, giving for example "h263,176,144 aac".
            return string.Join(" ", Ejecutar("ffprobe", "-v error -show_entries stream=codec_name,width,height -of csv=p=0 \"" + Nativa(fichero) + "\"")
                .Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>The gallery stores Windows-style paths; outside programs and System.Drawing need this machine's.</summary>
        private static string Nativa(string ruta)
        {
            return ruta.Replace('\\', '/');
        }

        private static ListViewItem Elemento(Form galeria, int idRecurso)
        {
            // Items keep the resource id in Tag; Single fails if the id is absent or listed twice.
            return Campo<ListView>(galeria, "listViewLista").Items.Cast<ListViewItem>().Single(e => (int)e.Tag == idRecurso);
        }

        private static void Invocar(Form formulario, string manejador)
        {
            // Calls the handler directly with a null sender and empty arguments, so the form needs
            // no selectable button.
            formulario.GetType().GetMethod(manejador, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(formulario, new object[] { null, EventArgs.Empty });
        }
    }
}
