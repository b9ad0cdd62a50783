using System.Diagnostics;

namespace Comun
{
    /// <summary>Outside programs the tests run (ffmpeg, ffprobe).</summary>
    internal static class Procesos
    {
        /// <summary>Runs the program and returns what it wrote to standard output.</summary>
        public static string Ejecutar(string programa, string argumentos)
        {
            using (Process proceso = Process.Start(new ProcessStartInfo(programa, argumentos) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string salida = proceso.StandardOutput.ReadToEnd();
                proceso.WaitForExit();
                return salida;
            }
        }
    }
}
