namespace ZalleDexCore
{
	using System;
    using System.IO;
    using InTheHand.Net;
    using InTheHand.Net.Sockets;
    using Brecham.Obex;

	public static class ZalleDexObex
	{
        public static void MandarFicheroPorObex(BluetoothClient clienteBluetooth, ObexHeaderCollection cabecerasObex, string rutaFichero, 
            string nombreFichero)
		{
			FileStream streamFichero = null;
            System.Net.Sockets.NetworkStream streamRed = null;
			ObexClientSession sesObex = null;

			try
			{
				// Abrimos el fichero para lectura en un stream.
				streamFichero = File.OpenRead(rutaFichero);
				streamRed = clienteBluetooth.GetStream();
				sesObex = new ObexClientSession(streamRed, 65535);
				sesObex.Connect(cabecerasObex);
				// The file length is passed so the receiver learns the object size.
				sesObex.PutFrom(streamFichero, nombreFichero, null, streamFichero.Length);
				sesObex.Disconnect();
			}
            catch (Exception e)
            {
                throw e;
            }
			finally
			{
				if (streamFichero != null)
				{
					streamFichero.Close();
				}
				// The session is disconnected after a send that went through and always disposed
				// here, so a failed Disconnect cannot hide the first failure. The Bluetooth
				// connection stays open; the caller closes it.
				if (sesObex != null)
				{
					sesObex.Dispose();
				}
			}
		}
	}
}
