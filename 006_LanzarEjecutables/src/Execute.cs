using System;
using System.Text;
using System.Diagnostics;

namespace LanzarEjecutables
{
	public class Execute
	{
		public void ExecComando(String p_comando, String p_parametros,bool p_esperarFin )
		{
			Process v_procEx = new Process();
			v_procEx.StartInfo.FileName			= p_comando;
			v_procEx.StartInfo.Arguments		= p_parametros;
			v_procEx.StartInfo.CreateNoWindow	= true;				// que no se abra una ventana nueva.
			// Redirecting any standard stream in .NET Framework requires UseShellExecute to be
			// false; with shell execution on, Start throws instead of launching.
			v_procEx.StartInfo.UseShellExecute	= false;
			v_procEx.EnableRaisingEvents		= true;				// que dispares el evento 'exited' cuando termine
			v_procEx.StartInfo.RedirectStandardOutput=true;
			v_procEx.StartInfo.StandardOutputEncoding = Encoding.ASCII;
			v_procEx.StartInfo.RedirectStandardInput =true;
			v_procEx.StartInfo.RedirectStandardError =true;
			v_procEx.StartInfo.StandardErrorEncoding = Encoding.ASCII;
			v_procEx.OutputDataReceived		+=new DataReceivedEventHandler(OutputDataReceived);
			v_procEx.ErrorDataReceived		+=new DataReceivedEventHandler(ErrorDataReceived);
			v_procEx.Exited					+=new EventHandler(Exited);
			v_procEx.Start();
			// Nothing is ever written to the child, so its input is closed: a program that reads it
			// finds its end instead of waiting forever.
			v_procEx.StandardInput.Close();
			// Asynchronous reads must begin after Start, and both pipes are drained so the child
			// cannot block on a full output or error buffer.
			v_procEx.BeginOutputReadLine();
			v_procEx.BeginErrorReadLine();

			// Wait for Exit
			if(p_esperarFin)
			{
				// WaitForExit without a timeout also waits for the asynchronous readers to reach
				// end of stream.
				v_procEx.WaitForExit();
			}
			// Releases the handles; a program not waited for keeps running.
			v_procEx.Dispose();
		}

		protected void Exited(object sender, System.EventArgs e)
		{
		}

		protected void ErrorDataReceived(object sender,DataReceivedEventArgs e)
		{
		}

		protected void OutputDataReceived(object sender,DataReceivedEventArgs e)
		{
		}

	}

}
