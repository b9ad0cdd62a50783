using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using Brecham.Obex;
using Xunit;
using static Comun.BaseDatos;
using ZalleDexCore;

// The phone list of the Bluetooth stand-in is an environment variable of the process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalleDexCoreTests
{
    /// <summary>
    /// xUnit builds a new instance for each test and calls Dispose after it, so every test starts
    /// with an empty folder and no phone list set.
    /// </summary>
    public class CampanyaTests : IDisposable
    {
        /// <summary>
        /// The GUID in the name keeps the folders of different tests and runs apart.
        /// </summary>
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "zdx003-" + Guid.NewGuid().ToString("N"));

        public CampanyaTests()
        {
            Directory.CreateDirectory(carpeta);
        }

        public void Dispose()
        {
            // Clearing the variable means a following test that sets no list sees no radio at all.
            Environment.SetEnvironmentVariable("ZALLEDEX_TELEFONOS", null);
            // The recursive delete also removes the per-phone subfolders holding received files.
            Directory.Delete(carpeta, true);
        }

        private void Telefonos(params string[] lineas)
        {
            // The list lives in the same folder that later holds each phone's received files.
            string ruta = Path.Combine(carpeta, "telefonos.txt");
            File.WriteAllLines(ruta, lineas);
            Environment.SetEnvironmentVariable("ZALLEDEX_TELEFONOS", ruta);
        }

        private static int NuevaCampanya()
        {
            // Only the name is given, so every other column takes its default. MAX(idCampanya) is
            // this new row only because tests here run one at a time.
            Sql("INSERT INTO CAMPANYA (nombreCampanya) VALUES (?)", "Prueba 003");
            return Convert.ToInt32(Sql("SELECT MAX(idCampanya) FROM CAMPANYA"));
        }

        private static string Contacto(int idCampanya, string direccion)
        {
            // Returns the enviado, rechazado, error and timeout flags as four digits, then the two
            // counters and the resource, e.g. "1000,1,2,12" for resource 12 sent with counters 1
            // and 2. It yields null when no row exists, or when any part is null, because || with
            // NULL gives NULL.
            return (string)Sql("SELECT enviado || rechazado || error || timeout || ',' || numeroIntentos || ',' || numeroIntentosError || ',' || recursoEnviado FROM CONTACTO WHERE idCampanya = ? AND direccionTerminal = ?", idCampanya, direccion);
        }

        // Each phone gets the first file of the list its model supports; the stop leaves the campaign aborted.
        [Fact]
        public void CampanyaMandaACadaTelefonoSuArchivoYPararLaAborta()
        {
            // Replaces any earlier MODELO rows for both prefixes, so the user agents, and with
            // them the supported formats, are known.
            Sql("DELETE FROM MODELO WHERE cabeceraDireccion IN (?, ?)", "0019B7", "001A8A");
            Sql("INSERT INTO MODELO (cabeceraDireccion, userAgent) VALUES (?, ?), (?, ?)", "0019B7", "Nokia6230/2.0 (03.15) Profile/MIDP-2.0", "001A8A", "SAMSUNG-SGH-E250");
            // Six phones: a Nokia 6230, an address with no model row, a Samsung, one that rejects,
            // one that never answers, and one with another device class that must get no contact
            // row.
            Telefonos("0019B7000001|Nokia 6230|0x20C|acepta", "00AA00000002|Desconocido|0x20C|acepta", "001A8A000003|Samsung|516|acepta",
                "0019B7000004|Rechaza|0x20C|rechaza", "0019B7000005|Callado|0x204|no responde", "0019B7000006|Portatil|0x10C|acepta");
            List<EnvioCampanya.ObjetoEnviable> lista = new List<EnvioCampanya.ObjetoEnviable>();
            // Order matters, because each phone gets the first entry its model supports. The Nokia
            // has no picture_png (see WurflSigueLaCadenaFallBack), so it skips the png and gets
            // the 3gp, 12. The phone with no model row gets the first entry, 11.
            lista.Add(new EnvioCampanya.ObjetoEnviable(EnvioCampanya.TipoArchivoEnvio.imagen, Path.Combine(carpeta, "r11.png"), "png", "oferta.png", 11));
            lista.Add(new EnvioCampanya.ObjetoEnviable(EnvioCampanya.TipoArchivoEnvio.video, Path.Combine(carpeta, "r12.3gp"), "3gp", "oferta.3gp", 12));
            lista.Add(new EnvioCampanya.ObjetoEnviable(EnvioCampanya.TipoArchivoEnvio.texto, Path.Combine(carpeta, "r13.txt"), "txt", "oferta.txt", 13));
            // 50,000 bytes make the video span many OBEX packets, and the byte-for-byte comparison
            // below checks that they arrive whole and in order.
            byte[] video = Enumerable.Range(0, 50000).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(lista[0].rutaFichero, new byte[] { 0x89, 0x50, 0x4E, 0x47 });
            File.WriteAllBytes(lista[1].rutaFichero, video);
            File.WriteAllText(lista[2].rutaFichero, "Oferta");
            int id = NuevaCampanya();
            // The limits 1 and 2 reappear as the counters of every sent row, "1000,1,2,..".
            EnvioCampanya campanya = new EnvioCampanya(id, DateTime.Now, DateTime.Now.AddHours(1), lista, 1, 2, "Tienda");
            // Short waits, in milliseconds, between checks for more devices and between searches
            // keep each round within a fraction of a second.
            campanya.MsTiempoEsperaHiloQueEnviaComprobMasDispositivos = 200;
            campanya.MsTiempoMinimoEntreBusquedasDispositivos = 500;
            ManualResetEvent fin = new ManualResetEvent(false);
            campanya.FinCampanya += delegate { fin.Set(); };

            // Starts the run and returns. The loop below polls every 100 ms, at most 600 times (60
            // s), until the silent phone's row shows one timeout with counters 1 and 0.
            campanya.EmpezarCampanya();
            // The silent phone times out once (about 32 s); meanwhile the rejecting one reaches its limit of 2.
            for (int i = 0; i < 600 && Contacto(id, "0019B7000005") != "0001,1,0,12"; i++)
            {
                Thread.Sleep(100);
            }
            // The stop runs even if polling ran out, so the asserts below report the state
            // actually reached.
            campanya.PararCampanya();

            // The rows are read only after FinCampanya has been raised following the stop.
            Assert.True(fin.WaitOne(10000));
            Assert.Equal(video, File.ReadAllBytes(Path.Combine(carpeta, "0019B7000001", "oferta.3gp")));
            Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, File.ReadAllBytes(Path.Combine(carpeta, "00AA00000002", "oferta.png")));
            Assert.Equal("Oferta", File.ReadAllText(Path.Combine(carpeta, "001A8A000003", "oferta.txt")));
            // The rejecting phone stored nothing, yet its row below still holds the resource
            // chosen for it, 12.
            Assert.False(Directory.Exists(Path.Combine(carpeta, "0019B7000004")));
            Assert.Equal("1000,1,2,12", Contacto(id, "0019B7000001"));
            Assert.Equal("1000,1,2,11", Contacto(id, "00AA00000002"));
            Assert.Equal("1000,1,2,13", Contacto(id, "001A8A000003"));
            // Rejected with the error counter at its limit 2 and the attempt counter at 0.
            Assert.Equal("0100,0,2,12", Contacto(id, "0019B7000004"));
            Assert.Equal("0001,1,0,12", Contacto(id, "0019B7000005"));
            // The phone with the other device class has no CONTACTO row, so Contacto returns null.
            Assert.Null(Contacto(id, "0019B7000006"));
            // Five of the six addresses must have a TERMINAL row marked as not yet sent to
            // central.
            Assert.Equal(5L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM TERMINAL WHERE direccion IN (?, ?, ?, ?, ?, ?) AND enviadoACentral = ?",
                "0019B7000001", "00AA00000002", "001A8A000003", "0019B7000004", "0019B7000005", "0019B7000006", 0)));
            // A stop by the user leaves only abortada set, with the fixed reason.
            Assert.Equal("0,0,1,Campaña abortada por el usuario", Sql("SELECT enCurso || ',' || finalizada || ',' || abortada || ',' || motivoAborto FROM CAMPANYA WHERE idCampanya = ?", id));
        }

        // The campaign waits for its start date, runs until its end date and is left finished.
        [Fact]
        public void CampanyaEmpiezaYTerminaEnSusFechas()
        {
            Telefonos("# ningún teléfono cerca");
            int id = NuevaCampanya();
            DateTime inicio = DateTime.Now.AddSeconds(1);
            // Starts one second ahead and ends one second later; with no files and no phones the
            // run only waits out its dates.
            EnvioCampanya campanya = new EnvioCampanya(id, inicio, inicio.AddSeconds(1), new List<EnvioCampanya.ObjetoEnviable>(), 3, 3, "Tienda");
            campanya.MsTiempoEsperaHiloQueEnviaComprobMasDispositivos = 200;
            campanya.MsTiempoMinimoEntreBusquedasDispositivos = 500;
            DateTime arranque = DateTime.MinValue;
            DateTime final = DateTime.MinValue;
            ManualResetEvent fin = new ManualResetEvent(false);
            // The events pass a DateTime, which is captured here to compare with the scheduled
            // dates.
            campanya.ArranqueCampanya += delegate (DateTime d) { arranque = d; };
            campanya.FinCampanya += delegate (DateTime d) { final = d; fin.Set(); };

            campanya.EmpezarCampanya();

            Assert.True(fin.WaitOne(10000));
            // The start is reported no earlier than scheduled, the end after the scheduled end,
            // and Finalizada is set.
            Assert.True(arranque >= inicio && final > inicio.AddSeconds(1) && campanya.Finalizada);
            Assert.Equal("0,1,0", Sql("SELECT enCurso || ',' || finalizada || ',' || abortada FROM CAMPANYA WHERE idCampanya = ?", id));
        }

        // Without a Bluetooth radio the campaign is aborted with the reason, reported through ErrorProducido.
        [Fact]
        public void SinRadioLaCampanyaQuedaAbortada()
        {
            Environment.SetEnvironmentVariable("ZALLEDEX_TELEFONOS", null);
            int id = NuevaCampanya();
            EnvioCampanya campanya = new EnvioCampanya(id, DateTime.Now, DateTime.Now.AddHours(1), new List<EnvioCampanya.ObjetoEnviable>(), 3, 3, "Tienda");
            string error = null;
            ManualResetEvent avisado = new ManualResetEvent(false);
            campanya.ErrorProducido += delegate (string d) { error = d; avisado.Set(); };

            campanya.EmpezarCampanya();

            // Only ErrorProducido is awaited, so the test does not depend on FinCampanya being
            // raised.
            Assert.True(avisado.WaitOne(10000));
            Assert.Equal("No existe dispositivo Bluetooth para mandar mensajes", error);
            Assert.Equal("0,0,1," + error, Sql("SELECT enCurso || ',' || finalizada || ',' || abortada || ',' || motivoAborto FROM CAMPANYA WHERE idCampanya = ?", id));
        }

        // Starting a running campaign again first ends the running one: its end comes before the new
        // start, and the new run is left running.
        [Fact]
        public void EmpezarDeNuevoTerminaLaCampanyaEnCursoAntesDeArrancar()
        {
            Telefonos("# ningún teléfono cerca");
            int id = NuevaCampanya();
            EnvioCampanya campanya = new EnvioCampanya(id, DateTime.Now, DateTime.Now.AddHours(1), new List<EnvioCampanya.ObjetoEnviable>(), 3, 3, "Tienda");
            campanya.MsTiempoEsperaHiloQueEnviaComprobMasDispositivos = 200;
            campanya.MsTiempoMinimoEntreBusquedasDispositivos = 500;
            List<string> sucesos = new List<string>();
            // An AutoResetEvent lets each WaitOne consume exactly one start, so the second wait
            // succeeds only on the restart.
            AutoResetEvent arrancada = new AutoResetEvent(false);
            campanya.ArranqueCampanya += delegate { lock (sucesos) sucesos.Add("arranque"); arrancada.Set(); };
            campanya.FinCampanya += delegate { lock (sucesos) sucesos.Add("fin"); };

            campanya.EmpezarCampanya();
            Assert.True(arrancada.WaitOne(10000));
            // Called while the run is going; the expected order arranque, fin, arranque shows the
            // first run ends before the second starts.
            campanya.EmpezarCampanya();
            Assert.True(arrancada.WaitOne(10000));
            // The pause gives any stray extra event time to arrive before the exact sequence is
            // checked.
            Thread.Sleep(1000);

            lock (sucesos) Assert.Equal(new[] { "arranque", "fin", "arranque" }, sucesos);
            Assert.True(campanya.EnCurso);
            Assert.Equal("1,0,0", Sql("SELECT enCurso || ',' || finalizada || ',' || abortada FROM CAMPANYA WHERE idCampanya = ?", id));
            // Stopping the new run must add a fourth event, its fin, within 10 s.
            campanya.PararCampanya();
            Assert.True(SpinWait.SpinUntil(() => { lock (sucesos) return sucesos.Count == 4; }, 10000));
        }

        // A campaign due to start more than 25 days ahead waits for its start.
        [Fact]
        public void CampanyaLejanaEsperaSuFechaDeInicio()
        {
            Telefonos("# ningún teléfono cerca");
            int id = NuevaCampanya();
            EnvioCampanya campanya = new EnvioCampanya(id, DateTime.Now.AddDays(30), DateTime.Now.AddDays(31), new List<EnvioCampanya.ObjetoEnviable>(), 3, 3, "Tienda");
            // One event serves both ErrorProducido and FinCampanya. The 2 s wait fails if either
            // fires early, and the later wait succeeds on either after the stop.
            ManualResetEvent avisado = new ManualResetEvent(false);
            campanya.ErrorProducido += delegate { avisado.Set(); };
            campanya.FinCampanya += delegate { avisado.Set(); };

            campanya.EmpezarCampanya();

            Assert.False(avisado.WaitOne(2000));
            // Not running yet, because it is still waiting for its start date.
            Assert.False(campanya.EnCurso);
            campanya.PararCampanya();
            Assert.True(avisado.WaitOne(10000));
            // Stopping during that wait still records the campaign as aborted by the user.
            Assert.Equal("0,0,1,Campaña abortada por el usuario", Sql("SELECT enCurso || ',' || finalizada || ',' || abortada || ',' || motivoAborto FROM CAMPANYA WHERE idCampanya = ?", id));
        }

        // A phone whose model supports none of the files is recorded once with no valid format and
        // is not tried again.
        [Fact]
        public void TelefonoSinFormatoValidoQuedaAnotadoYNoSeReintenta()
        {
            Sql("DELETE FROM MODELO WHERE cabeceraDireccion = ?", "001A8A");
            Sql("INSERT INTO MODELO (cabeceraDireccion, userAgent) VALUES (?, ?)", "001A8A", "SAMSUNG-SGH-E250");
            // Only a png is offered, and in the first campaign test the Samsung skipped the png
            // too, so no file fits this phone.
            Telefonos("001A8A000021|Samsung|516|acepta");
            List<EnvioCampanya.ObjetoEnviable> lista = new List<EnvioCampanya.ObjetoEnviable>();
            lista.Add(new EnvioCampanya.ObjetoEnviable(EnvioCampanya.TipoArchivoEnvio.imagen, Path.Combine(carpeta, "r21.png"), "png", "oferta.png", 21));
            File.WriteAllBytes(lista[0].rutaFichero, new byte[] { 0x89, 0x50, 0x4E, 0x47 });
            int id = NuevaCampanya();
            EnvioCampanya campanya = new EnvioCampanya(id, DateTime.Now, DateTime.Now.AddHours(1), lista, 3, 3, "Tienda");
            campanya.MsTiempoEsperaHiloQueEnviaComprobMasDispositivos = 200;
            campanya.MsTiempoMinimoEntreBusquedasDispositivos = 500;
            List<EnvioCampanya.TipoProcesamientoConexionBluetooth> procesados = new List<EnvioCampanya.TipoProcesamientoConexionBluetooth>();
            campanya.ProcesadaConexionBluetooth += delegate (BluetoothDeviceInfo d, EnvioCampanya.TipoProcesamientoConexionBluetooth t) { lock (procesados) procesados.Add(t); };
            ManualResetEvent fin = new ManualResetEvent(false);
            campanya.FinCampanya += delegate { fin.Set(); };

            campanya.EmpezarCampanya();
            // Three seconds cover several search rounds 500 ms apart, so any retry would show up
            // as a second event.
            Thread.Sleep(3000);
            campanya.PararCampanya();

            Assert.True(fin.WaitOne(10000));

            // Exactly one processing event across all those rounds, and its name is
            // noFormatoValido.
            lock (procesados) Assert.Equal("noFormatoValido", string.Join(",", procesados));
            // Both counters sit at the limits 3 and 3, which ContactoRealizado counts as done, and
            // recursoEnviado is null. Contacto is not used because the null resource would make
            // its whole string null.
            Assert.Equal("1,3,3,1", Sql("SELECT ningunFormatoValido || ',' || numeroIntentos || ',' || numeroIntentosError || ',' || (recursoEnviado IS NULL) FROM CONTACTO WHERE idCampanya = ? AND direccionTerminal = ?", id, "001A8A000021"));
            Assert.False(Directory.Exists(Path.Combine(carpeta, "001A8A000021")));
        }

        // When the database fails while a phone's failure is being recorded, the campaign is aborted
        // with that error.
        [Fact]
        public void FalloDeLaBaseDeDatosEnUnEnvioAbortaLaCampanya()
        {
            Telefonos("0019B7000031|Lejos|0x20C|fuera de alcance");
            List<EnvioCampanya.ObjetoEnviable> lista = new List<EnvioCampanya.ObjetoEnviable>();
            lista.Add(new EnvioCampanya.ObjetoEnviable(EnvioCampanya.TipoArchivoEnvio.texto, Path.Combine(carpeta, "r31.txt"), "txt", "oferta.txt", 31));
            int id = NuevaCampanya();
            // The campaign would end by itself after 5 s, but the awaited error comes first.
            EnvioCampanya campanya = new EnvioCampanya(id, DateTime.Now, DateTime.Now.AddSeconds(5), lista, 3, 3, "Tienda");
            campanya.MsTiempoEsperaHiloQueEnviaComprobMasDispositivos = 200;
            campanya.MsTiempoMinimoEntreBusquedasDispositivos = 500;
            string error = null;
            ManualResetEvent avisado = new ManualResetEvent(false);
            campanya.ErrorProducido += delegate (string d) { error = d; avisado.Set(); };
            // The trigger makes every UPDATE on CONTACTO fail with 'disco lleno', so recording the
            // unreachable phone's failure raises a database error.
            Sql("CREATE TRIGGER contacto_sin_disco BEFORE UPDATE ON CONTACTO BEGIN SELECT RAISE(ABORT, 'disco lleno'); END");
            try
            {
                campanya.EmpezarCampanya();
                Assert.True(avisado.WaitOne(10000));
            }
            finally
            {
                // Dropped in finally, so later tests can update CONTACTO even if the wait above
                // fails.
                Sql("DROP TRIGGER contacto_sin_disco");
            }

            Assert.Contains("disco lleno", error);
            // Only CONTACTO is blocked, so the abort, with the error as its reason, is still
            // written to CAMPANYA.
            Assert.Equal("0,0,1," + error, Sql("SELECT enCurso || ',' || finalizada || ',' || abortada || ',' || motivoAborto FROM CAMPANYA WHERE idCampanya = ?", id));
        }

        // OBEX Object Push: a phone keeps the file it accepts under the name sent (a Unicode name, a body
        // of many packets); a refusal or a phone out of reach ends in an exception.
        [Fact]
        public void ObexMandaElFicheroYFallaSiSeRechazaONoSeAlcanza()
        {
            Telefonos("0019B7000011|Acepta|0x20C|acepta", "0019B7000012|Rechaza|0x20C|rechaza", "0019B7000013|Lejos|0x20C|fuera de alcance");
            // The test takes the returned phones in list order: index 0 accepts, 1 rejects and 2
            // is out of reach.
            BluetoothDeviceInfo[] telefonos = ZalleDexCommunication.DescubrirDispositivosBluetooth();
            // 100,000 bytes need many packets, and the byte comparison below checks that none is
            // lost or reordered.
            byte[] datos = Enumerable.Range(0, 100000).Select(i => (byte)(i % 251)).ToArray();
            string ruta = Path.Combine(carpeta, "video.3gp");
            File.WriteAllBytes(ruta, datos);
            ObexHeaderCollection cabeceras = new ObexHeaderCollection();
            // The Count header announces a single object in the push.
            cabeceras.Add(ObexHeaderId.Count, 1);

            BluetoothClient cliente = ZalleDexCommunication.ConectarConDispositivoBluetooth(telefonos[0], BluetoothService.ObexObjectPush, 30000);
            // The name contains "ñ", so the stored file name shows whether a non-ASCII name
            // arrives unchanged.
            ZalleDexObex.MandarFicheroPorObex(cliente, cabeceras, ruta, "oferta año.3gp");
            ZalleDexCommunication.DesconectarDeBluetooth(cliente);
            cliente = ZalleDexCommunication.ConectarConDispositivoBluetooth(telefonos[1], BluetoothService.ObexObjectPush, 30000);
            // A refusal surfaces from the push as IOException, and no folder is created for that
            // phone.
            Assert.Throws<IOException>(() => ZalleDexObex.MandarFicheroPorObex(cliente, cabeceras, ruta, "oferta.3gp"));
            ZalleDexCommunication.DesconectarDeBluetooth(cliente);

            Assert.Equal(datos, File.ReadAllBytes(Path.Combine(carpeta, "0019B7000011", "oferta año.3gp")));
            Assert.False(Directory.Exists(Path.Combine(carpeta, "0019B7000012")));
            // Throws<Exception> matches the exact type, so connecting to the unreachable phone
            // must throw Exception itself, not a subclass.
            Assert.Throws<Exception>(() => ZalleDexCommunication.ConectarConDispositivoBluetooth(telefonos[2], BluetoothService.ObexObjectPush, 30000));
        }

        // WURFL: the device matching the user agent (cut from its end), then its fall_back chain up to generic.
        [Fact]
        public void WurflSigueLaCadenaFallBack()
        {
            // The long user agent, with its version and profile, must resolve to a device that
            // supports video_3gpp.
            Assert.True(Wurfl.SoportaCapacidad("Nokia6230/2.0 (03.15) Profile/MIDP-2.0", "video_3gpp"));
            Assert.True(Wurfl.SoportaCapacidad("Nokia6230", "picture_gif"));
            // Nokia6230 supports gif but not png, which is why the first campaign test sends it
            // the 3gp instead of the png.
            Assert.False(Wurfl.SoportaCapacidad("Nokia6230", "picture_png"));
            Assert.True(Wurfl.SoportaCapacidad("Nokia3310", "picture_jpg"));
            // An unmatched user agent gives false rather than an error.
            Assert.False(Wurfl.SoportaCapacidad("Desconocido/1.0", "mp3"));
            // Asking for video_avi throws ArgumentNullException instead of returning false, unlike
            // the unknown user agent above.
            Assert.Throws<ArgumentNullException>(() => Wurfl.SoportaCapacidad("Nokia6230", "video_avi"));
        }
    }
}
