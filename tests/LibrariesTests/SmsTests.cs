/*
 * Starts a local SOAP server from ServidorStandIn on a data folder seeded with 3 credits, points
 * the WSVallalin client at it, and checks sends, credit counts and the file of sent messages. The
 * finally block stops the server and deletes the folder even when an assertion fails.
 */
using System.IO;
using System.Runtime.CompilerServices;
using ServidorStandIn;
using SystemLog.WSvallaLin;
using Xunit;

namespace LibrariesTests
{
	public class SmsTests
	{
		[Fact]
		public void SendSMS_QuedaRegistradoYDescuentaCreditos()
		{
			string datos = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(datos);
			File.WriteAllText(Path.Combine(datos, "sms-creditos.txt"), "3");
			// Start returns the port the server listens on; both the client URL and Stop use it.
			int puerto = Servidor.Start(datos);
			// Under Mono a SOAP client hides the test config's appSettings from then on, so SystemLog
			// reads its SMTP server before one is made, whichever test class runs first.
			RuntimeHelpers.RunClassConstructor(typeof(SystemLog.SystemLog).Assembly.GetType("SystemLog.Configuration.Config").TypeHandle);
			try
			{
				WSVallalin sms = new WSVallalin();
				sms.Url = "http://127.0.0.1:" + puerto + "/WSvallaLin/WSvallaLin.asmx";
				// Two recipients cost 2 of the 3 credits, leaving 1, so the next two-recipient
				// send must return an ERROR reply.
				Assert.Equal("OK-1", sms.sendSMS("usuario", "clave", "600000001;600000002", "Oferta de hoy"));
				Assert.Equal("1", sms.getCredits("usuario", "clave"));
				Assert.StartsWith("ERROR", sms.sendSMS("usuario", "clave", "600000001;600000002", "Sin creditos"));
				// A successful Bluetooth send returns 0, takes the last credit and writes the
				// second line of sms-enviados.txt; the refused send writes none.
				Assert.Equal(0, sms.sendSMSByBlueTooth("600000003", "Por bluetooth", "usuario", "clave"));
				string[] enviados = File.ReadAllLines(Path.Combine(datos, "sms-enviados.txt"));
				Assert.Equal(2, enviados.Length);
				// Each logged line is tab-separated, with the recipients and the text as inner
				// fields.
				Assert.Contains("\t600000001;600000002\tOferta de hoy\t", enviados[0]);
				Assert.Equal("0", sms.getCredits("usuario", "clave"));
			}
			finally
			{
				Servidor.Stop(puerto);
				Directory.Delete(datos, true);
			}
		}
	}
}
