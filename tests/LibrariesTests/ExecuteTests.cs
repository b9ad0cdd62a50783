/*
 * Runs small shell commands through Execute.ExecComando and checks three things: the third
 * argument decides whether the call waits, a program reading standard input does not block it, and
 * repeated runs leave no pipes open. Marker files under the temp path show whether the shell
 * command has finished.
 */
using System.IO;
using System.Threading.Tasks;
using LanzarEjecutables;
using Xunit;

namespace LibrariesTests
{
	public class ExecuteTests
	{
		[Fact]
		public void ExecComando_EsperaAlProgramaSoloCuandoSeLePide()
		{
			string marca = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			// The shell creates the marker after one second, so with false the call must return
			// while the file is still absent.
			new Execute().ExecComando("sh", "-c \"sleep 1; touch " + marca + "\"", false);
			Assert.False(File.Exists(marca));
			new Execute().ExecComando("sh", "-c \"sleep 1; touch " + marca + ".2\"", true);
			Assert.True(File.Exists(marca + ".2"));
			File.Delete(marca + ".2");
		}

		[Fact]
		public async Task ExecComando_ElProgramaQueLeeLaEntradaLaEncuentraCerrada()
		{
			string marca = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			// Runs on a pool thread with a 10 s limit, so a read that never reaches end of input
			// fails the test instead of hanging it.
			Task ejecucion = Task.Run(() => new Execute().ExecComando("sh", "-c \"read linea; touch " + marca + "\"", true));
			Assert.Same(ejecucion, await Task.WhenAny(ejecucion, Task.Delay(10000)));
			Assert.True(File.Exists(marca));
			File.Delete(marca);
		}

		[Fact]
		public void ExecComando_NoDejaAbiertasLasTuberiasDelPrograma()
		{
			// /proc/self/fd lists this process's open descriptors (Linux only); 200 runs that each
			// leaked a pipe would push the count far past 10.
			int antes = Directory.GetFiles("/proc/self/fd").Length;
			for (int i = 0; i < 200; i++)
				new Execute().ExecComando("true", "", true);
			// Other test classes run meanwhile and may hold a few descriptors of their own.
			Assert.InRange(Directory.GetFiles("/proc/self/fd").Length - antes, -10, 10);
		}
	}
}
