/*
 * Sends mail through SMTPMail, and through SystemLog's critical alert, to one local receiver and
 * counts what the receiver prints. Sharing the "smtp" collection with SystemLogTests makes xUnit
 * run the two classes one after the other, so only one receiver at a time binds port 25.
 */
using System;
using System.IO;
using Xunit;

namespace LibrariesTests
{
	/// <summary>Mail through SMTPMail and SystemLog's critical alert, against one local receiver.</summary>
	[Collection("smtp")]
	public class SMTPMailTests : IClassFixture<ReceptorSmtp>
	{
		/// <summary>
		/// The class fixture is one receiver for every test here, and its log accumulates, so each
		/// test counts text that no other test sends.
		/// </summary>
		private readonly ReceptorSmtp receptor;

		public SMTPMailTests(ReceptorSmtp receptor) { this.receptor = receptor; }

		[Fact]
		public void SendMail_EntregaElMensajeAlServidor()
		{
			SMTPMail.SMTPMail mensaje = new SMTPMail.SMTPMail();
			mensaje.SmtpServer = "127.0.0.1";
			mensaje.MailFrom = "zalledex@localhost";
			mensaje.MailTo = "admin@localhost";
			mensaje.Subject = "Prueba de entrega";
			mensaje.MailData = "cuerpo del mensaje";
			mensaje.SendMail();
			// An empty ErrorMessage means the send succeeded; the next test expects it to be
			// filled on failure.
			Assert.Equal("", mensaje.ErrorMessage);
			Assert.Equal(1, receptor.Contar("Subject: Prueba de entrega"));
			Assert.Equal(1, receptor.Contar("cuerpo del mensaje"));
		}

		[Fact]
		public void SendMail_SinServidor_RellenaErrorMessage()
		{
			SMTPMail.SMTPMail mensaje = new SMTPMail.SMTPMail();
			mensaje.SmtpServer = "127.0.0.2";
			mensaje.MailFrom = "zalledex@localhost";
			mensaje.MailTo = "admin@localhost";
			mensaje.SendMail();
			Assert.NotEqual("", mensaje.ErrorMessage);
		}

		[Fact]
		public void LineaCritica_AvisaPorCorreoUnaSolaVezEnLaVentana()
		{
			string fichero = Path.GetTempFileName();
			// The single-file constructor sends critical lines to the same file and triggers the
			// mail alert.
			SystemLog.SystemLog log = new SystemLog.SystemLog(fichero);
			log.InsertLineLogErrorCritical("disco lleno");
			log.InsertLineLogErrorCritical("disco lleno otra vez");
			// Two critical lines in a row must give one alert mail, yet both lines must be
			// written.
			Assert.Equal(1, receptor.Contar("[ALERTA] Host:"));
			Assert.Equal(2, File.ReadAllLines(fichero).Length);
			File.Delete(fichero);
		}
	}
}
