using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Text.RegularExpressions;
using SystemLog.Configuration;
using SystemLog.Email;

namespace SystemLog
{
    /// <summary>
    /// Writes one timestamped line per call to the general, error, warning or critical target, and
    /// emails administrators on critical messages.
    /// </summary>
    public class SystemLog
    {
		private string filenameLog;
		private string filenameLogError;
		private string filenameLogWarnings;
		private string filenameLogCritical;
		private bool alertCritical;
		private DateTime lastAlert;

		/// <summary>
		/// Unnamed mutexes, one per file name, so they only order writes among threads sharing this
		/// instance, not other instances or processes.
		/// </summary>
		Mutex mutexLog;
		Mutex mutexLogError;
		Mutex mutexLogWarnings;
		Mutex mutexLogCritical;

        /// <summary>
        /// Empty names send every kind of message to the console instead of a file.
        /// </summary>
        public	SystemLog() {
			Configure("","","","");		
        }

        public	SystemLog(string filenameLog) {
			Configure(filenameLog, filenameLog, filenameLog, filenameLog);		
        }

        public	SystemLog(string filenameLog, string filenameLogError) {
			Configure(filenameLog, filenameLogError, filenameLogError, filenameLogError);		
        }

		/// <summary>
		/// With three names, critical messages go to the error file.
		/// </summary>
		public	SystemLog(string filenameLog, string filenameLogError, string filenameLogWarnings) {
			Configure(filenameLog, filenameLogError, filenameLogWarnings, filenameLogError);		
		}

		public	SystemLog(string filenameLog, string filenameLogError, string filenameLogWarnings, string filenameLogCritical) {
			Configure(filenameLog, filenameLogError, filenameLogWarnings, filenameLogCritical);		
		}

		/// <summary>
		/// alertCritical true means an email went out less than WaitMinutes ago; this state lives
		/// per instance, so each instance sends its own first alert.
		/// </summary>
		void AlertToAdmins(string texto) {		
			if (alertCritical) {
				// Ticks are 100 ns units, so dividing by 10,000,000 gives whole seconds; for
				// example, 7200 seconds after the last alert equals 120*60 and allows a new email.
				long tiempoTranscurrido = (DateTime.Now.Ticks-lastAlert.Ticks)/TimeSpan.TicksPerSecond;//tiempo en segundos entre los dos
				if (tiempoTranscurrido >= Config.WaitMinutes*60) {
					alertCritical = false;
				}
			}

			if (alertCritical == false) {
				//enviar el log por email a todos los admin
				AlertToEmail alertToEmail = new AlertToEmail();
				// A failed send starts no window, so the next critical message tries again.
				if (!alertToEmail.Send(texto)) return;

				//una vez enviado el mensaje, poner la alerta a true
				alertCritical = true;
				// The window starts when the send returns, not when the critical line was written.
				lastAlert = DateTime.Now;			
			}
		}

		void Configure(string filenameLog, string filenameLogError, string filenameLogWarnings, string filenameLogCritical) {
			try {
				//inicializar colas
				// Kinds that write to the same file share its mutex, so they never open it at once.
				mutexLog = new Mutex();
				mutexLogError = filenameLogError == filenameLog ? mutexLog : new Mutex();
				mutexLogWarnings = filenameLogWarnings == filenameLog ? mutexLog : filenameLogWarnings == filenameLogError ? mutexLogError : new Mutex();
				mutexLogCritical = filenameLogCritical == filenameLog ? mutexLog : filenameLogCritical == filenameLogError ? mutexLogError :
					filenameLogCritical == filenameLogWarnings ? mutexLogWarnings : new Mutex();

				//inicializar system Log
				this.filenameLog = filenameLog;
				this.filenameLogError = filenameLogError;
				this.filenameLogWarnings = filenameLogWarnings;
				this.filenameLogCritical = filenameLogCritical;					                
				alertCritical = false;
				// lastAlert is set here, but alertCritical is false, so the first critical message
				// emails at once.
				lastAlert = DateTime.Now;
			}
			catch (Exception	e)	{
				throw e;
			}
		}

		private void ErrorGrave(string texto) {
			FileStream	fic	= null;			
			StreamWriter sw	= null;

			mutexLog.WaitOne();				
			try {			
				fic= new FileStream(Config.FilenameErrorGrave,FileMode.Append,FileAccess.Write);
				sw= new StreamWriter(fic);
				sw.WriteLine(FormatLine(texto));											
			} catch(Exception e) {
				Console.WriteLine("SystemLog. ERROR: "+e.Message);
				throw e;
			} finally {
				if (sw != null) 
					sw.Close(); 
				if (fic != null) 
					fic.Close();
				mutexLog.ReleaseMutex();
			}
		}

		string FormatLine(string texto) {
			// Only "\n" is replaced, so a message stays on one line; a "\r" is kept as is.
			string	textoAlterado = Regex.Replace(texto, "\n", " ");//quitar los saltos de linea
			return DateTime.Now.ToString()+"\t("+Process.GetCurrentProcess().ProcessName+")\t"+textoAlterado;
		}

		/// <summary>
		/// Same layout as FormatLine, with "(undefined)" in place of the process
		/// name.
		/// </summary>
		string FormatLineWithoutProcess(string texto) {
			string	textoAlterado = Regex.Replace(texto, "\n", " ");//quitar los saltos de linea
			return DateTime.Now.ToString()+"\t(undefined)\t"+textoAlterado;
		}

		public	void InsertDateTime(string texto) {
			FileStream	fic	= null;			
			StreamWriter sw	= null;

			mutexLog.WaitOne();				
			try {
				// Empty filename means console output in the same line format.
				if (filenameLog=="")  {
					Console.WriteLine(FormatLineWithoutProcess(texto));				
				} else {
					fic= new FileStream(filenameLog,FileMode.Append,FileAccess.Write);
					sw= new StreamWriter(fic);
					sw.WriteLine(FormatLineWithoutProcess(texto));						
				}
			} catch(Exception e) {
				Console.WriteLine("SystemLog. ERROR: "+e.Message);
				throw e;
			} finally {
				if (sw != null) 
					sw.Close(); 
				if (fic != null) 
					fic.Close();
				mutexLog.ReleaseMutex();
			}
		}

		public	void InsertDateTimeError(string texto) {
			FileStream	fic	= null;			
			StreamWriter sw	= null;

			mutexLogError.WaitOne();				
			try {					
				if (filenameLogError =="") {
					Console.WriteLine(FormatLineWithoutProcess(texto));				
				} else {
					fic= new FileStream(filenameLogError,FileMode.Append,FileAccess.Write);
					sw= new StreamWriter(fic);
					sw.WriteLine(FormatLineWithoutProcess(texto));						
				}
			} catch(Exception e) {
				Console.WriteLine("SystemLog. ERROR: "+e.Message);
				throw e;
			} finally {
				if (sw != null) 
					sw.Close(); 
				if (fic != null) 
					fic.Close();
				mutexLogError.ReleaseMutex();
			}
		}

		public	void InsertLineLog(string texto) {
			FileStream	fic	= null;			
			StreamWriter sw	= null;

			mutexLog.WaitOne();			
			try {
				if (filenameLog=="") {
					Console.WriteLine(FormatLine(texto));				
				} else {					
					fic= new FileStream(filenameLog,FileMode.Append,FileAccess.Write);
					sw= new StreamWriter(fic);
					sw.WriteLine(FormatLine(texto));										
				}
			} catch(Exception e) {
				Console.WriteLine("SystemLog. ERROR: "+e.Message);
				throw e;
			} finally {
				if (sw != null) 
					sw.Close(); 
				if (fic != null) 
					fic.Close();
				mutexLog.ReleaseMutex();
			}			
		}

		public	void InsertLineLogError(string texto) {
			FileStream	fic	= null;			
			StreamWriter sw	= null;

			//si los LOGs tienen el mismo nombre no querremos que se repitan los mensajes en el mismo log
			if (filenameLog==filenameLogError) {
				// Goes through InsertLineLog so the general mutex guards the shared file.
				InsertLineLog(texto);
				return;
			}
			
			mutexLogError.WaitOne();			
			try {
				if (filenameLogError=="") {
					Console.WriteLine(FormatLine(texto));				
				} else {					
					fic= new FileStream(filenameLogError,FileMode.Append,FileAccess.Write);
					sw= new StreamWriter(fic);
					sw.WriteLine(FormatLine(texto));										
				}
			} catch(Exception e) {
				Console.WriteLine("SystemLog. ERROR: "+e.Message);
				throw e;
			} finally {
				if (sw != null) 
					sw.Close(); 
				if (fic != null) 
					fic.Close();
				mutexLogError.ReleaseMutex();
			}			
		}

		public	void InsertLineLogErrorCritical(string texto) {
			FileStream	fic	= null;			
			StreamWriter sw	= null;

			mutexLogCritical.WaitOne();
			try {
				if (filenameLogCritical=="") {
					Console.WriteLine(FormatLine(texto));				
				} else {					
					fic= new FileStream(filenameLogCritical,FileMode.Append,FileAccess.Write);
					sw= new StreamWriter(fic);
					sw.WriteLine(FormatLine(texto));										
				}				
				// Runs after the line is written and while the critical mutex is held, so other
				// writers of the critical file wait for the email send.
				AlertToAdmins(texto);//Enviamos el email solo a admins
			} catch(Exception e) {
				Console.WriteLine("SystemLog. ERROR: "+e.Message);
				throw e;
			} finally {
				if (sw != null) 
					sw.Close(); 
				if (fic != null) 
					fic.Close();
				mutexLogCritical.ReleaseMutex();
			}
		}

		/// <summary>
		/// The flag decides per call; lines go to the general log with a "DEBUG: " prefix.
		/// </summary>
		public	void InsertLineLogOnDebug(string texto, bool modeDEBUG) {						
			if (modeDEBUG) InsertLineLog("DEBUG: "+texto); 	
		}

		public	void InsertLineLogWarning(string texto) {
			FileStream	fic	= null;			
			StreamWriter sw	= null;
			
			//si los LOGs tienen el mismo nombre no querremos que se repitan los mensajes en el mismo log
			if (filenameLog == filenameLogWarnings) {
				InsertLineLog(texto);
				return;
			}

			mutexLogWarnings.WaitOne();			
			try {
				if (filenameLogWarnings=="") {
					Console.WriteLine(FormatLine(texto));			
				} else {					
					fic= new FileStream(filenameLogWarnings,FileMode.Append,FileAccess.Write);
					sw= new StreamWriter(fic);
					sw.WriteLine(FormatLine(texto));										
				}
			} catch(Exception e) {
				Console.WriteLine("SystemLog. ERROR: "+e.Message);
				throw e;
			} finally {
				if (sw != null) 
					sw.Close(); 
				if (fic != null) 
					fic.Close();
				mutexLogWarnings.ReleaseMutex();
			}			
		}
	}    
}
