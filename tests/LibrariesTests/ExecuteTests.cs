using System.IO;
using LanzarEjecutables;
using Xunit;

namespace LibrariesTests
{
	public class ExecuteTests
	{
		[Fact]
		public void ExecComando_EsperandoFin_ElProgramaYaHaTerminado()
		{
			string marca = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			new Execute().ExecComando("touch", marca, true);
			Assert.True(File.Exists(marca));
			File.Delete(marca);
		}
	}
}
