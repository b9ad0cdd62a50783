using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using Brecham.Obex;
using Xunit;
using ZalleDexCore;

// The phone list of the Bluetooth stand-in is an environment variable of the process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalleDexCoreTests
{
    public class CampanyaTests : IDisposable
    {
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "zdx003-" + Guid.NewGuid().ToString("N"));

        // Wurfl finds wurfl.xml beside the program named on the command line, here the SDK's test host:
        // the file is loaded from this folder instead, as the program loads the one beside it.
        static CampanyaTests()
        {
            typeof(Wurfl).GetField("procesadorFichero", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, new wurflApi.deviceFileProcessor(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wurfl.xml")));
        }

        public CampanyaTests()
        {
            Directory.CreateDirectory(carpeta);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ZALLEDEX_TELEFONOS", null);
            Directory.Delete(carpeta, true);
        }

        private void Telefonos(params string[] lineas)
        {
            string ruta = Path.Combine(carpeta, "telefonos.txt");
            File.WriteAllLines(ruta, lineas);
            Environment.SetEnvironmentVariable("ZALLEDEX_TELEFONOS", ruta);
        }

        private static object Sql(string sql, params object[] valores)
        {
            using (OdbcConnection conexion = new OdbcConnection("Driver=SQLite3;Database=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZalleDex.db") + ";Timeout=5000"))
            {
                conexion.Open();
                OdbcCommand comando = new OdbcCommand(sql, conexion);
                foreach (object valor in valores)
                {
                    comando.Parameters.AddWithValue("?", valor);
                }
                return comando.ExecuteScalar();
            }
        }

        private static int NuevaCampanya()
        {
            Sql("INSERT INTO CAMPANYA (nombreCampanya) VALUES (?)", "Prueba 003");
            return Convert.ToInt32(Sql("SELECT MAX(idCampanya) FROM CAMPANYA"));
        }

        private static string Contacto(int idCampanya, string direccion)
        {
            return (string)Sql("SELECT enviado || rechazado || error || timeout || ',' || numeroIntentos || ',' || numeroIntentosError || ',' || recursoEnviado FROM CONTACTO WHERE idCampanya = ? AND direccionTerminal = ?", idCampanya, direccion);
        }

        // Each phone gets the first file of the list its model supports; the stop leaves the campaign aborted.
        [Fact]
        public void CampanyaMandaACadaTelefonoSuArchivoYPararLaAborta()
        {
            Sql("DELETE FROM MODELO WHERE cabeceraDireccion IN ('0019B7', '001A8A')");
            Sql("INSERT INTO MODELO (cabeceraDireccion, userAgent) VALUES ('0019B7', 'Nokia6230/2.0 (03.15) Profile/MIDP-2.0'), ('001A8A', 'SAMSUNG-SGH-E250')");
            Telefonos("0019B7000001|Nokia 6230|0x20C|acepta", "00AA00000002|Desconocido|0x20C|acepta", "001A8A000003|Samsung|516|acepta",
                "0019B7000004|Rechaza|0x20C|rechaza", "0019B7000005|Callado|0x204|no responde", "0019B7000006|Portatil|0x10C|acepta");
            List<EnvioCampanya.ObjetoEnviable> lista = new List<EnvioCampanya.ObjetoEnviable>();
            lista.Add(new EnvioCampanya.ObjetoEnviable(EnvioCampanya.TipoArchivoEnvio.imagen, Path.Combine(carpeta, "r11.png"), "png", "oferta.png", 11));
            lista.Add(new EnvioCampanya.ObjetoEnviable(EnvioCampanya.TipoArchivoEnvio.video, Path.Combine(carpeta, "r12.3gp"), "3gp", "oferta.3gp", 12));
            lista.Add(new EnvioCampanya.ObjetoEnviable(EnvioCampanya.TipoArchivoEnvio.texto, Path.Combine(carpeta, "r13.txt"), "txt", "oferta.txt", 13));
            byte[] video = Enumerable.Range(0, 50000).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(lista[0].rutaFichero, new byte[] { 0x89, 0x50, 0x4E, 0x47 });
            File.WriteAllBytes(lista[1].rutaFichero, video);
            File.WriteAllText(lista[2].rutaFichero, "Oferta");
            int id = NuevaCampanya();
            EnvioCampanya campanya = new EnvioCampanya(id, DateTime.Now, DateTime.Now.AddHours(1), lista, 1, 2, "Tienda");
            campanya.MsTiempoEsperaHiloQueEnviaComprobMasDispositivos = 200;
            campanya.MsTiempoMinimoEntreBusquedasDispositivos = 500;
            ManualResetEvent fin = new ManualResetEvent(false);
            campanya.FinCampanya += delegate { fin.Set(); };

            campanya.EmpezarCampanya();
            // The silent phone times out once (about 32 s); meanwhile the rejecting one reaches its limit of 2.
            for (int i = 0; i < 600 && Contacto(id, "0019B7000005") != "0001,1,0,12"; i++)
            {
                Thread.Sleep(100);
            }
            campanya.PararCampanya();

            Assert.True(fin.WaitOne(10000));
            Assert.Equal(video, File.ReadAllBytes(Path.Combine(carpeta, "0019B7000001", "oferta.3gp")));
            Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, File.ReadAllBytes(Path.Combine(carpeta, "00AA00000002", "oferta.png")));
            Assert.Equal("Oferta", File.ReadAllText(Path.Combine(carpeta, "001A8A000003", "oferta.txt")));
            Assert.False(Directory.Exists(Path.Combine(carpeta, "0019B7000004")));
            Assert.Equal("1000,1,2,12", Contacto(id, "0019B7000001"));
            Assert.Equal("1000,1,2,11", Contacto(id, "00AA00000002"));
            Assert.Equal("1000,1,2,13", Contacto(id, "001A8A000003"));
            Assert.Equal("0100,0,2,12", Contacto(id, "0019B7000004"));
            Assert.Equal("0001,1,0,12", Contacto(id, "0019B7000005"));
            Assert.Null(Contacto(id, "0019B7000006"));
            Assert.Equal(5L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM TERMINAL WHERE direccion IN ('0019B7000001', '00AA00000002', '001A8A000003', '0019B7000004', '0019B7000005', '0019B7000006') AND enviadoACentral = 0")));
            Assert.Equal("0,0,1,Campaña abortada por el usuario", Sql("SELECT enCurso || ',' || finalizada || ',' || abortada || ',' || motivoAborto FROM CAMPANYA WHERE idCampanya = ?", id));
        }
    }
}
