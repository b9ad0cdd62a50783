using System;
using SystemLog.WSvallaLin;

namespace EjemploSystemLog
{
	/// <summary>
	/// Writes every kind of line to ejemplo.log (and one to the console), raises a critical alert
	/// and sends an SMS through the gateway whose address is the first argument.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			SystemLog.SystemLog log = new SystemLog.SystemLog("ejemplo.log");
			log.InsertLineLog("Arranca el ejemplo");
			log.InsertDateTime("Fecha y hora");
			log.InsertLineLogOnDebug("Linea de depuracion", true);
			log.InsertLineLogWarning("Un aviso");
			log.InsertLineLogError("Un error");
			log.InsertLineLogErrorCritical("Un error critico: se avisa por correo");
			new SystemLog.SystemLog().InsertLineLog("Esta linea va a la consola");

			WSVallalin sms = new WSVallalin();
			sms.Url = args[0];
			Console.WriteLine("Creditos: " + sms.getCredits("usuario", "clave"));
			Console.WriteLine("Envio: " + sms.sendSMS("usuario", "clave", "600000001", "Hola desde ZalleDex"));
			Console.WriteLine("Creditos: " + sms.getCredits("usuario", "clave"));
		}
	}
}
