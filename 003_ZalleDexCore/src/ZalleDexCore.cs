using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using System;
using System.Threading;
using System.IO;
using System.Net.Sockets;

using Brecham.Obex;

namespace ZalleDexCore{
	public static class ZalleDexCommunication{

		/// <summary>
		/// Blocks the caller until the worker thread connects, fails or runs past msTimeOut
		/// milliseconds. Timeouts throw TimeOutConexionDispositivoBlueToothException and every
		/// other failure throws a plain Exception, so callers can tell them apart.
		/// </summary>
		public static InTheHand.Net.Sockets.BluetoothClient ConectarConDispositivoBluetooth(BluetoothDeviceInfo devInfo, Guid servicio, int msTimeOut){
			BluetoothClient client = null;
			BluetoothEndPoint endPoint = new BluetoothEndPoint(devInfo.DeviceAddress, servicio);

			Thread threadConexion = null;

			try{
				client = new BluetoothClient();
				endPoint = new BluetoothEndPoint(devInfo.DeviceAddress, servicio);
				ParametrosIntentoConexion parametros = new ParametrosIntentoConexion(endPoint, client, devInfo.DeviceName); //Le paso el cliente y el endpoint para la conexión

				//Obtenemos el tiempo máximo que pasaremos intentando conectar
				TimeSpan tiempoMaximo = new TimeSpan(0,0,0,0, msTimeOut);

				//Si no hemos estamos conectamos intentaremos conectar hasta que superemos porque recibamos un error
				threadConexion = new Thread(IntentarConectarConBluetooh);
				threadConexion.Priority = ThreadPriority.AboveNormal; //Es importante ser prioritarios
				threadConexion.Start(parametros);

				//Obtenemos el tiempo actual
				DateTime tiempoDesconexion = DateTime.Now;

				// Each pass sleeps twice, so the deadline is checked about every two seconds. With
				// msTimeOut 5000 the abort can come up to about two seconds after the limit.
				while(true){
					//Si la conexion ha fallado o ha ido ok nos vamos
					lock(parametros){
						// The worker thread sets these flags under the same lock, so they are read
						// consistently here.
						if(parametros.conectado || parametros.errorConexion || parametros.timeOut){
							break;
						}
					}

					Thread.Sleep(1000);//Solo comprobamos una vez por cada segundo

					//Si ha pasado el tiempo maximo asumimos un error y nos vamos
					if(DateTime.Now - tiempoDesconexion > tiempoMaximo){
						lock(parametros){
							// Set before the abort so the throw below takes the timeout path even
							// if the worker's handler has not run yet.
							parametros.timeOut = true;
						}

						threadConexion.Abort();
						// Gives the aborted worker time to write motivoNoConexion before it is
						// read below.
						Thread.Sleep(1000);

						break;
					}

					Thread.Sleep(1000);
				}

				//Si no hemos conectado lanzamos la excepcion con el motivo
				lock(parametros){
					if(!parametros.conectado){
						if(parametros.timeOut){
							throw new TimeOutConexionDispositivoBlueToothException(parametros.motivoNoConexion);
						}else{
							throw new Exception (parametros.motivoNoConexion);
						}
					}
				}

			}catch(Exception ex){
				throw ex;
			}

			// This is the same client the worker connected, handed over through parametros.
			return client;
		}

		/// <summary>
		/// A null client is ignored. The socket is shut down only if connected, but the client is
		/// always disposed.
		/// </summary>
		public static void DesconectarDeBluetooth(BluetoothClient clienteBluetooth){
			if (clienteBluetooth != null) {
				if (clienteBluetooth.Client.Connected) {
					clienteBluetooth.Client.Shutdown (SocketShutdown.Both);
					clienteBluetooth.Client.Disconnect (true);
					clienteBluetooth.Client.Close ();
				}

				clienteBluetooth.Dispose ();	
			}
		}

		/// <summary>
		/// Throws when no local Bluetooth radio exists.
		/// </summary>
		public static BluetoothDeviceInfo[] DescubrirDispositivosBluetooth(){
			BluetoothDeviceInfo [] listaDispositivosBluetooth = null;
			using(BluetoothClient client = new BluetoothClient()){

				//Comprobamos que existe un adaptador bluetooth
				if(BluetoothRadio.PrimaryRadio == null){
					throw new Exception("No existe dispositivo Bluetooth para mandar mensajes");
				}

				//Buscamos los dispositivos bluetooth
				listaDispositivosBluetooth = client.DiscoverDevices ();
			}

			return listaDispositivosBluetooth;

		}

		/// <summary>
		/// State shared between the caller and the connecting thread. Both sides read and write the
		/// flags under a lock on this instance.
		/// </summary>
		class ParametrosIntentoConexion {
			public ParametrosIntentoConexion(BluetoothEndPoint unEndPoint, BluetoothClient unCliente, string unDeviceName){
				conectado = false;
				endPoint = unEndPoint;
				motivoNoConexion = "";
				cliente = unCliente;
				errorConexion = false;
				deviceName = unDeviceName;
				timeOut = false;
			}

			public ParametrosIntentoConexion(){
				conectado = false;
				endPoint = null;
				motivoNoConexion = "";
				cliente = null;
				errorConexion = false;
				deviceName = "";
				timeOut = false;
			}

			public bool conectado;
			public BluetoothEndPoint endPoint;
			public string motivoNoConexion;
			public BluetoothClient cliente;
			public bool errorConexion;
			public string deviceName;
			public bool timeOut;

		}

		/// <summary>
		/// Reports its outcome through the flags instead of throwing, because an exception on this
		/// thread would not reach the waiting caller.
		/// </summary>
		private static void IntentarConectarConBluetooh(object param){
			ParametrosIntentoConexion parametros = null;

			try{
				//Cambiamos el nombre del thread actual
				Thread.CurrentThread.Name = "Conexion";

				//Obtenemos los parametros
				parametros = param as ParametrosIntentoConexion;

				//Intentamos la conexion
				parametros.cliente.Connect(parametros.endPoint);

				lock(parametros){
					parametros.conectado = true;
				}
			
			}catch(ThreadAbortException){
				// Reached when the caller aborts on timeout. This handler must come before the
				// general one because ThreadAbortException is also an Exception.
				lock(parametros){
					if(parametros != null && parametros.endPoint != null && parametros.endPoint.Address != null){
						parametros.motivoNoConexion = "Superado el timeout de espera para conectar con el dispositivo Bluetooth " + parametros.endPoint.Address.ToString();
					}else{
						parametros.motivoNoConexion = "Superado el timeout de espera para conectar con el dispositivo Bluetooth";
					}

					parametros.conectado = false;
					parametros.timeOut = true;
				}

				DesconectarDeBluetooth(parametros.cliente);

			}catch(Exception ex){
				lock(parametros){
					parametros.motivoNoConexion = ex.Message;
					parametros.conectado = false;
					parametros.errorConexion = true;
				}
							
				DesconectarDeBluetooth(parametros.cliente);

			}

		}

	}

	public class TimeOutConexionDispositivoBlueToothException : Exception {
		public TimeOutConexionDispositivoBlueToothException() : base(){

		}

		public TimeOutConexionDispositivoBlueToothException(string mensaje) : base(mensaje){
			
		}
	}


	namespace ClasesCompartidas
	{
		public class ObjetoBool
		{
			public ObjetoBool(bool UnValor)
			{
				valor = UnValor;
			}

			public ObjetoBool()
			{
				valor = false;
			}

			public bool valor;
		}
	}

	/// <summary>
	/// ProcesarArchivoXml must run before SoportaCapacidad, or SoportaCapacidad throws.
	/// </summary>
	public static class Wurfl{

		static wurflApi.deviceFileProcessor procesadorFichero;
		static readonly string rutaFicheroXml;

		static Wurfl(){
			procesadorFichero = null;
			// wurfl.xml lies beside the program, in the folder it was loaded from.
			rutaFicheroXml = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "wurfl.xml");
		}

		public static void ProcesarArchivoXml(){
			// The file is parsed only once, and later calls reuse it.
			if(procesadorFichero == null){
				procesadorFichero = new wurflApi.deviceFileProcessor (rutaFicheroXml);			
			}
		}

		/// <summary>
		/// The capability value goes through bool.Parse, so anything other than true or false
		/// throws FormatException.
		/// </summary>
		public static bool SoportaCapacidad(string userAgent, string capacidad){
			wurflApi.capabilitiesGetter capabilitiesGetter = null;
			bool respuesta = false;

			//Comprobamos que se ha procesado el archivo xml
			if (procesadorFichero != null) {
				//Nos preparamos para obtener las capacidades
				capabilitiesGetter = new wurflApi.capabilitiesGetter (ref procesadorFichero);

				//Preparamos las capacidades
				capabilitiesGetter.prepareNavigatorModelCapabilities (userAgent);

				//Obtenemos la capacidad del cliente
				respuesta = bool.Parse (capabilitiesGetter.getCapability (capacidad));
			} else {
				throw new Exception ("No se ha procesado el archivo wurfl.xml");
			}
				
			return respuesta;
		}
			

	}
}
