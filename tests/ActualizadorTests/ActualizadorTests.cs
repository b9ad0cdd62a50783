using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using ActualizadorZalleDex;
using ActualizadorZalleDex.ParseoXML;
using ActualizadorZalleDex.Utilidad;
using ServidorStandIn;
using Xunit;

namespace ActualizadorTests
{
	/// <summary>
	/// Cada prueba tiene su carpeta del actualizador (.../ZalleDex, como la aplicación que actualiza) y su servidor stand-in.
	/// </summary>
	public class ActualizadorTests : IDisposable
	{
		/// <summary>
		/// A random name keeps separate test instances from sharing files, and Dispose deletes it
		/// recursively.
		/// </summary>
		readonly string carpeta = Path.Combine(Path.GetTempPath(), "zdx001-" + Path.GetRandomFileName());
		readonly string raiz, datos;
		readonly int puerto;
		/// <summary>
		/// Set only by ProcesoSensible, so it stays null in tests that never start one.
		/// </summary>
		Process sensible;

		public ActualizadorTests()
		{
			raiz = Path.Combine(carpeta, "ZalleDex");
			datos = Path.Combine(carpeta, "datos");
			Directory.CreateDirectory(raiz);
			Directory.CreateDirectory(datos);
			// The service runs from raiz (Iniciar makes it the working directory), so it needs its
			// own copies of these binaries rather than the test output folder.
			foreach (string f in new[] { "ActualizadorZalleDex.exe", "ComprobadorActualizaciones.exe", "SystemLog.dll", "SMTPMail.dll" })
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(raiz, f));
			puerto = Servidor.Start(datos);
			// This can only be written after Start, because the placeholder host is replaced with
			// the loopback address and the port Start returned.
			File.WriteAllText(Path.Combine(raiz, "ActualizadorZalleDex.exe.config"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ActualizadorZalleDex.exe.config"))
				.Replace("http://actualizador.example/", "http://127.0.0.1:" + puerto + "/"));
		}

		public void Dispose()
		{
			Servidor.Stop(puerto);
			// The HasExited check covers tests that have already killed the process themselves.
			if (sensible != null && !sensible.HasExited) sensible.Kill();
			// Both raiz and datos live under carpeta, so one recursive delete removes everything a
			// test wrote.
			Directory.Delete(carpeta, true);
		}

		string Servir(string nombre, string contenido)
		{
			File.WriteAllText(Path.Combine(datos, nombre), contenido);
			return "http://127.0.0.1:" + puerto + "/" + nombre;
		}

		static string Md5(string texto)
		{
			// BitConverter gives 16 bytes as "AB-CD-..." (47 characters), and removing the dashes
			// leaves 32 lowercase hex digits. Some tests call ToUpper on it to exercise
			// case-insensitive comparison.
			return BitConverter.ToString(MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(texto))).Replace("-", "").ToLower();
		}

		string Descarga(string nombre, string contenido, string destino, string md5)
		{
			return "<accion><tipo>download</tipo><fuente>" + Servir(nombre, contenido) + "</fuente><destino>" + destino + "</destino><claveMd5>" + md5 + "</claveMd5></accion>";
		}

		void XmlServidor(string proceso, string acciones, string atributos = "")
		{
			// atributos is pasted inside the ZalleDex start tag, so it must begin with a space, as
			// in " borrarOtros=\"Si\"".
			Servir("actualizacion.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?><xml><ZalleDex" + atributos + "><procesoSensible>" + proceso + "</procesoSensible>" + acciones + "</ZalleDex></xml>");
		}

		string Local(string ruta)
		{
			return Path.Combine(raiz, ruta);
		}

		string Leer(string ruta)
		{
			// Returning null instead of throwing lets a missing file show up as a failed
			// assertion.
			return File.Exists(Local(ruta)) ? File.ReadAllText(Local(ruta)) : null;
		}

		Process Iniciar(string programa, string argumentos)
		{
			// EnvironmentVariables can only be applied with UseShellExecute false. MONO_IOMAP=all
			// makes Mono match paths ignoring case and accept backslashes, which the backslash
			// destinations in these tests depend on.
			ProcessStartInfo inicio = new ProcessStartInfo(programa, argumentos) { WorkingDirectory = raiz, UseShellExecute = false };
			inicio.EnvironmentVariables["MONO_IOMAP"] = "all";
			return Process.Start(inicio);
		}

		/// <summary>
		/// El servicio en mono-service desde su carpeta hasta que hecho() se cumple (por defecto, al escribir
		/// actualizaciones.xml al final de su primer ciclo); luego se para como un servicio.
		/// </summary>
		void Ciclo(Func<bool> hecho = null)
		{
			string bloqueo = Path.Combine(carpeta, "servicio.lock");
			// Deleting the marker first makes the default wait see this cycle's write rather than
			// one left by an earlier cycle.
			File.Delete(Local("actualizaciones.xml"));
			hecho = hecho ?? (() => File.Exists(Local("actualizaciones.xml")));
			Process servicio = Iniciar("mono-service", "--no-daemon -l:" + bloqueo + " ActualizadorZalleDex.exe");
			// Polls every 50 ms for at most 400 rounds, about 20 seconds. The 200 ms pause after
			// the loop gives the service time to finish what it was writing.
			for (int i = 0; i < 400 && !hecho(); i++) Thread.Sleep(50);
			Thread.Sleep(200);
			// A plain kill sends SIGTERM, which mono-service handles as a stop request. The next
			// asserts therefore expect a clean exit that removes the lock file.
			Process.Start("kill", servicio.Id.ToString()).WaitForExit();
			Assert.True(servicio.WaitForExit(10000));
			Assert.False(File.Exists(bloqueo));
			// The condition is checked last, and the log is included in the message so a stalled
			// cycle shows why.
			Assert.True(hecho(), "el ciclo no terminó; log: " + Leer("logActualizador.log"));
		}

		string ProcesoSensible()
		{
			// Run by Mono, as ZalleDex is: a copy of the stand-in server, on a free port of its own
			string nombre = "zdx" + Path.GetRandomFileName().Substring(0, 6) + ".exe";
			// The random six-character name makes the process name unique, so only this test's
			// process matches procesoSensible.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServidorStandIn.exe"), Path.Combine(carpeta, nombre));
			TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
			libre.Start();
			// Port 0 lets the OS choose a free port. Stopping the listener releases it for the
			// child process to bind.
			int puertoLibre = ((IPEndPoint)libre.LocalEndpoint).Port;
			libre.Stop();
			sensible = Process.Start("mono", Path.Combine(carpeta, nombre) + " " + puertoLibre + " " + datos);
			return nombre;
		}

		[Fact]
		public void Descarga_ElArchivoLlegaYSeRenuevaCuandoCambiaSuMD5()
		{
			// The first cycle uses an uppercase MD5 and backslash separators. The test expects the
			// file in bin and no action left pending in config.xml.
			XmlServidor("zdxninguno", Descarga("lib1.dll", "version 1", "\\bin\\", Md5("version 1").ToUpper()));
			Ciclo();
			Assert.Equal("version 1", Leer("bin/lib1.dll"));
			Assert.DoesNotContain("<accion>", Leer("config.xml"));

			// Same file with new content and the matching MD5, using forward slashes. The log must
			// show the new file was moved into place.
			XmlServidor("zdxninguno", Descarga("lib1.dll", "version 2", "/bin/", Md5("version 2")));
			Ciclo();
			Assert.Equal("version 2", Leer("bin/lib1.dll"));
			Assert.Contains("Movemos un archivo de", Leer("logActualizador.log"));

			// El MD5 del servidor coincide con el archivo local: no se descarga aunque el servidor tenga otros bytes
			XmlServidor("zdxninguno", Descarga("lib1.dll", "version 3", "/bin/", Md5("version 2")));
			Ciclo();
			Assert.Equal("version 2", Leer("bin/lib1.dll"));
		}

		[Fact]
		public void ProcesoSensible_LaActualizacionQuedaPendienteYSeAplicaAlTerminar()
		{
			// "R&amp;D" is the XML escape for R&D. While the watched process runs, the test
			// expects ZalleDex.exe to be staged in tmp with a move pending in config.xml.
			XmlServidor(ProcesoSensible(), Descarga("ZalleDex.exe", "nuevo", "\\", Md5("nuevo")) + Descarga("lib1.dll", "nuevo", "\\R&amp;D\\", Md5("nuevo")));
			File.WriteAllText(Local("ZalleDex.exe"), "viejo");
			Ciclo();
			Assert.Equal("viejo", Leer("ZalleDex.exe"));
			Assert.Equal("nuevo", Leer("tmp/ZalleDex.exe"));
			Assert.Contains("<tipo>move</tipo>", Leer("config.xml"));
			Assert.DoesNotContain("ZalleDex", Leer("actualizaciones.xml"));

			// Once the process is gone, the next cycle must apply the pending moves and clear both
			// tmp and config.xml.
			sensible.Kill();
			sensible.WaitForExit();
			Ciclo();
			Assert.Equal("nuevo", Leer("ZalleDex.exe"));
			Assert.Equal("nuevo", Leer("R&D/lib1.dll"));
			Assert.Contains("ZalleDex", Leer("actualizaciones.xml"));
			Assert.False(File.Exists(Local("tmp/ZalleDex.exe")));
			Assert.DoesNotContain("ZalleDex", Leer("config.xml"));
		}

		[Fact]
		public void Fichero_SeEscribeSuContenidoEnLaCarpetaDeLaAplicacion()
		{
			XmlServidor("zdxninguno", "<fichero destino=\"\\conf\\opciones.xml\"><root><nombre>test</nombre></root></fichero>");
			Ciclo();
			// The fichero element's children are written wrapped in an xml root element.
			Assert.Equal("<xml><root><nombre>test</nombre></root></xml>", Leer("conf/opciones.xml"));
		}

		[Fact]
		public void BorrarOtros_QuedanLosArchivosDefinidosYSeBorranLosDemas()
		{
			Directory.CreateDirectory(Local("bin/sub"));
			File.WriteAllText(Local("basura.txt"), "x");
			File.WriteAllText(Local("bin/basura.dll"), "x");
			File.WriteAllText(Local("bin/sub/basura.dll"), "x");
			// lib2 uses "\\bin" with no trailing separator and must still land in bin.
			// borrarOtros="Si" asks for every other file to be deleted, including those in
			// subfolders.
			XmlServidor("zdxninguno", Descarga("lib1.dll", "version 1", "\\bin\\", Md5("version 1")) + Descarga("lib2.dll", "version 2", "\\bin", Md5("version 2"))
				+ "<fichero destino=\"\\conf\\opciones.xml\"><root/></fichero>", " borrarOtros=\"Si\"");
			// bin/sub se recorre después de los archivos de bin
			Ciclo(() => !File.Exists(Local("basura.txt")) && !File.Exists(Local("bin/basura.dll")) && !File.Exists(Local("bin/sub/basura.dll")));
			Assert.Equal("version 1", Leer("bin/lib1.dll"));
			Assert.Equal("version 2", Leer("bin/lib2.dll"));
			Assert.Equal("<xml><root /></xml>", Leer("conf/opciones.xml"));
		}

		[Fact]
		public void ComprobadorActualizaciones_AplicaLosMovimientosPendientesCuandoSeCierraLaAplicacion()
		{
			Directory.CreateDirectory(Local("tmp/bin"));
			File.WriteAllText(Local("tmp/bin/lib1.dll"), "nuevo");
			File.WriteAllText(Local("actualizaciones.xml"), "<xml/>");
			// config.xml is written by hand with absolute paths and an already-running watched
			// process, so the checker starts with a move pending.
			File.WriteAllText(Local("config.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\" ?><xml><ZalleDex><procesoSensible>" + ProcesoSensible()
				+ "</procesoSensible><accion><tipo>move</tipo><fuente>" + Local("tmp/bin/lib1.dll") + "</fuente><destino>" + Local("bin/lib1.dll") + "</destino></accion></ZalleDex></xml>");
			Process comprobador = Iniciar("mono", "ComprobadorActualizaciones.exe");

			// Espera a que la aplicación se cierre
			Assert.False(comprobador.WaitForExit(1500));
			// After 1.5 seconds the checker is still waiting and has moved nothing.
			Assert.False(File.Exists(Local("bin/lib1.dll")));
			sensible.Kill();
			// After the process is killed, the checker must finish within 20 seconds, having moved
			// the file and removed config.xml and actualizaciones.xml.
			Assert.True(comprobador.WaitForExit(20000));
			Assert.Equal("nuevo", Leer("bin/lib1.dll"));
			Assert.False(File.Exists(Local("tmp/bin/lib1.dll")));
			Assert.False(File.Exists(Local("config.xml")));
			Assert.False(File.Exists(Local("actualizaciones.xml")));
		}

		[Fact]
		public void Reglas_LasAccionesFueraDeLaRaizSeRechazan()
		{
			// Destinations starting with "\\..\\" climb out of raiz. The test expects nothing
			// written beside it and a rejection in the log.
			XmlServidor("zdxninguno", Descarga("fuera.dll", "x", "\\..\\", Md5("x")) + "<fichero destino=\"\\..\\fuera.xml\"><root/></fichero>");
			Ciclo();
			Assert.False(File.Exists(Path.Combine(carpeta, "fuera.dll")));
			Assert.False(File.Exists(Path.Combine(carpeta, "fuera.xml")));
			Assert.Contains("queda fuera del directorio", Leer("logActualizador.log"));

			System.Xml.XmlDocument mover = new System.Xml.XmlDocument();
			mover.LoadXml("<accion><tipo>move</tipo><fuente>a.txt</fuente><destino>\\..\\b.txt</destino></accion>");
			// Assert.Throws matches the exact type, so CargarAccion must throw System.Exception
			// itself, not a subclass.
			Assert.Throws<Exception>(() => new AccionActualizacion().CargarAccion(mover.DocumentElement, raiz));
		}

		[Fact]
		public void Reglas_UnaDireccionFtpsSeIntentaDescargar()
		{
			// Nada escucha en el puerto 1: falla la conexión, no el protocolo
			Exception error = Assert.Throws<Exception>(() => GestorArchivos.CopiarArchivo("ftps://127.0.0.1:1/a.txt", Local("a.txt"), new NetworkCredential("usuario", "clave")));
			Assert.StartsWith("Error en la petición web", error.Message);
		}

		[Fact]
		public void Reglas_ElMD5SeComparaSinDistinguirMayusculas()
		{
			File.WriteAllText(Local("a.txt"), "version 1");
			string md5 = UtilidadMD5.CalcularStringHexadecimal(UtilidadMD5.CalcularCodigoMD5(Local("a.txt")));
			// CalcularStringHexadecimal yields uppercase hex, while SonIgualesMD5 must still match
			// the lowercase form.
			Assert.Equal(Md5("version 1").ToUpper(), md5);
			Assert.True(UtilidadMD5.SonIgualesMD5(md5, Md5("version 1")));
			Assert.False(UtilidadMD5.SonIgualesMD5(md5, Md5("version 2")));
		}
	}
}
