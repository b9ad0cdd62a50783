using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace LibrariesTests
{
	/// <summary>Python's smtpd on 127.0.0.1:25, printing every message it receives.</summary>
	public sealed class ReceptorSmtp : IDisposable
	{
		private readonly Process proceso;
		private readonly StringBuilder recibido = new StringBuilder();

		public ReceptorSmtp()
		{
			proceso = Process.Start(new ProcessStartInfo("python3", "-u -m smtpd -n -c DebuggingServer 127.0.0.1:25")
			{ UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
			proceso.OutputDataReceived += (s, e) => { lock (recibido) recibido.AppendLine(e.Data); };
			proceso.BeginOutputReadLine();
			proceso.BeginErrorReadLine();
			for (int i = 0; i < 100; i++)
			{
				try { new TcpClient("127.0.0.1", 25).Close(); return; }
				catch (SocketException) { Thread.Sleep(100); }
			}
			throw new Exception("smtpd no arrancó");
		}

		/// <summary>How many times the received mail holds the text, once one has arrived (or 5 s have passed) and a moment more.</summary>
		public int Contar(string texto)
		{
			for (int t = 0; t < 50 && Veces(texto) == 0; t++)
				Thread.Sleep(100);
			Thread.Sleep(300);
			return Veces(texto);
		}

		private int Veces(string texto)
		{
			lock (recibido) return Regex.Matches(recibido.ToString(), Regex.Escape(texto)).Count;
		}

		public void Dispose()
		{
			try { proceso.Kill(); } catch (InvalidOperationException) { }
			proceso.WaitForExit();
		}
	}
}
