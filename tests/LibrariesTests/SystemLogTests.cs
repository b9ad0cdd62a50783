/*
 * Exercises SystemLog's line types, its console fallback, recovery after a failed write,
 * concurrent writes to one file, and the alert being retried after a failed mail. It shares the
 * "smtp" collection with the mail tests, so its own receiver never competes with theirs for port
 * 25.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace LibrariesTests
{
	[Collection("smtp")]
	public class SystemLogTests
	{
		[Fact]
		public void CadaTipoDeLinea_VaAlFicheroQueLeAsignoElConstructor()
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			string general = Path.Combine(dir, "general.log"), errores = Path.Combine(dir, "errores.log"),
				avisos = Path.Combine(dir, "avisos.log"), criticos = Path.Combine(dir, "criticos.log");
			// No receiver runs for this class (same collection as the mail tests): the alert only prints its failure.
			SystemLog.SystemLog log = new SystemLog.SystemLog(general, errores, avisos, criticos);

			// The newline inside the text must be written as a space, so each record stays on one
			// line.
			log.InsertLineLog("linea\nnormal");
			// The date line carries "(undefined)" in the field before the text.
			log.InsertDateTime("fecha");
			log.InsertLineLogOnDebug("depurando", true);
			// With false the debug line is skipped, which is why the general file has exactly
			// three lines.
			log.InsertLineLogOnDebug("oculta", false);
			// Error, warning and critical lines must go only to their own files, not to the
			// general one.
			log.InsertLineLogError("un error");
			log.InsertLineLogWarning("un aviso");
			log.InsertLineLogErrorCritical("un critico");

			string[] lineas = File.ReadAllLines(general);
			Assert.Equal(3, lineas.Length);
			Assert.EndsWith("\tlinea normal", lineas[0]);
			Assert.EndsWith("\t(undefined)\tfecha", lineas[1]);
			Assert.EndsWith("\tDEBUG: depurando", lineas[2]);
			Assert.EndsWith("\tun error", File.ReadAllText(errores).TrimEnd());
			Assert.EndsWith("\tun aviso", File.ReadAllText(avisos).TrimEnd());
			Assert.EndsWith("\tun critico", File.ReadAllText(criticos).TrimEnd());
			Directory.Delete(dir, true);
		}

		[Fact]
		public void NombreVacio_EscribeEnLaConsola()
		{
			TextWriter anterior = Console.Out;
			StringWriter salida = new StringWriter();
			Console.SetOut(salida);
			// The parameterless constructor has no file, so lines go to Console.Out; Out is
			// restored in finally so a failure does not redirect the console for later tests.
			try { new SystemLog.SystemLog().InsertLineLogWarning("a la consola"); }
			finally { Console.SetOut(anterior); }
			Assert.Contains("\ta la consola", salida.ToString());
		}

		[Fact]
		public async Task EscrituraFallida_NoBloqueaLasSiguientesDeOtroHilo()
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			SystemLog.SystemLog log = new SystemLog.SystemLog(Path.Combine(dir, "general.log"));
			// The folder does not exist yet, so the write must throw an IOException such as
			// DirectoryNotFoundException.
			Assert.ThrowsAny<IOException>(() => log.InsertLineLog("sin carpeta"));
			Directory.CreateDirectory(dir);
			// The next write runs on another thread with a 10 s limit, so if the failed write had
			// left a lock held, the test fails instead of hanging.
			Task escritura = Task.Run(() => log.InsertLineLog("con carpeta"));
			Assert.Same(escritura, await Task.WhenAny(escritura, Task.Delay(10000)));
			Assert.EndsWith("\tcon carpeta", File.ReadAllText(Path.Combine(dir, "general.log")).TrimEnd());
			Directory.Delete(dir, true);
		}

		[Fact]
		public async Task UnSoloFichero_LineasCriticasYGeneralesALaVez_SeEscribenTodas()
		{
			string fichero = Path.GetTempFileName();
			SystemLog.SystemLog log = new SystemLog.SystemLog(fichero);
			// 100 critical lines from a pool thread race 100 general lines from this thread into
			// the same file, and all 200 must appear.
			Task criticas = Task.Run(() => { for (int i = 0; i < 100; i++) log.InsertLineLogErrorCritical("critico " + i); });
			for (int i = 0; i < 100; i++) log.InsertLineLog("general " + i);
			await criticas;
			Assert.Equal(200, File.ReadAllLines(fichero).Length);
			File.Delete(fichero);
		}

		[Fact]
		public void AlertaFallida_LaSiguienteLineaCriticaVuelveAAvisar()
		{
			string fichero = Path.GetTempFileName();
			SystemLog.SystemLog log = new SystemLog.SystemLog(fichero);
			// No receiver is running yet, so this alert fails; the next critical line must try
			// again rather than count the failed attempt as the one alert of its window.
			log.InsertLineLogErrorCritical("sin receptor");
			// Disposing the receiver kills its process and frees port 25 before the test ends.
			using (ReceptorSmtp receptor = new ReceptorSmtp())
			{
				log.InsertLineLogErrorCritical("con receptor");
				Assert.Equal(1, receptor.Contar("[ALERTA] Host:"));
			}
			File.Delete(fichero);
		}
	}
}
