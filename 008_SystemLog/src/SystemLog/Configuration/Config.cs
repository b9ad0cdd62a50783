using System;

namespace SystemLog.Configuration {
	/// <summary>
	/// Descripción breve de Config.
	/// </summary>
	internal class Config {
		public static String EmailFrom {
			get {
				return emailFrom;
			}

		}

		public static string FilenameErrorGrave {
			get {
				return filenameErrorGrave;
			}
		}

		public static string SmtpServer {
			get {
				return smtpServer;
			}

		}

		public static int WaitMinutes {
			get {
				return waitMinutes;//minutos
			}
		}

		//Configuración	general
        private static string filenameErrorGrave = "C:\\systemlog\\systemlog.log";
		/// <summary>
		/// Used as minutes by AlertToAdmins, which multiplies by 60 to compare with elapsed
		/// seconds, so 120 means no second alert email for 7200 seconds.
		/// </summary>
		private static int waitMinutes = 120;//2horas             

		//Email
		private static string emailFrom = "admin@empresa.example";
		/// <summary>
		/// Server handed to SMTPMail for every alert; EmailFrom above is the sender address. The
		/// appSettings key "SystemLog.SmtpServer" of the program's config points it elsewhere.
		/// </summary>
		private static string smtpServer = System.Configuration.ConfigurationManager.AppSettings["SystemLog.SmtpServer"] ?? "pop3.empresa.example";
		
	}
}
