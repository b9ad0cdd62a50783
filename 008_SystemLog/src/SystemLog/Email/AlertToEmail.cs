using System;
using System.Net;
using System.Diagnostics;
using SystemLog.Configuration;

namespace SystemLog.Email {
	/// <summary>
	/// Descripción breve de AlertToEmail.
	/// </summary>
	internal class AlertToEmail
	{
		/// <summary>
		/// Every alert goes to this one fixed address.
		/// </summary>
		public	bool Send(string texto) {
			return SendEmail("todos@empresa.example",texto);
		}

		public bool SendEmail(string empleado, string texto) {
			string hostName = Dns.GetHostName();

			SMTPMail.SMTPMail	message = new SMTPMail.SMTPMail();
			message.MailTo   = empleado;
			message.MailFrom = Config.EmailFrom;
			// Body is the send time followed by the trimmed text.
			message.MailData = DateTime.Now.ToString()+"\n"+texto.Trim();
			message.SmtpServer=Config.SmtpServer;			
			message.Subject = "[ALERTA] Host: "+hostName+". Proceso: "+Process.GetCurrentProcess().ProcessName;			
			message.SendMail();
			// SendMail reports failure through ErrorMessage rather than an exception; here it is
			// printed and handed back as false.
			if (message.ErrorMessage!="")
				Console.WriteLine("Error al mandar el email: "+message.ErrorMessage);
			return message.ErrorMessage=="";
		}
	}
}
