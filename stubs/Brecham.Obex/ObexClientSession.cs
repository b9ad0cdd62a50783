// Stand-in for Brecham.Obex (OBEX client library): an OBEX client session doing CONNECT, PUT and
// DISCONNECT over a stream, with the headers ZalleDex uses.
namespace Brecham.Obex
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    public enum ObexHeaderId
    {
        Name = 0x01,
        Body = 0x48,
        EndOfBody = 0x49,
        Count = 0xC0,
        Length = 0xC3
    }

    public class ObexHeaderCollection
    {
        internal readonly MemoryStream bytes = new MemoryStream();

        // Cabecera de 4 bytes (los dos bits altos del id a 11).
        public void Add(ObexHeaderId id, int value)
        {
            bytes.WriteByte((byte)id);
            bytes.Write(new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value }, 0, 4);
        }

        // Cabecera de longitud variable: id, longitud de 2 bytes y datos.
        internal void Add(ObexHeaderId id, byte[] datos)
        {
            bytes.WriteByte((byte)id);
            bytes.WriteByte((byte)((datos.Length + 3) >> 8));
            bytes.WriteByte((byte)(datos.Length + 3));
            bytes.Write(datos, 0, datos.Length);
        }
    }

    public class ObexClientSession : IDisposable
    {
        private readonly Stream transporte;
        private int tamanyoPaquete;
        private bool conectado;

        public ObexClientSession(Stream unTransporte, int unTamanyoPaquete)
        {
            transporte = unTransporte;
            tamanyoPaquete = unTamanyoPaquete;
        }

        public void Connect(ObexHeaderCollection headers)
        {
            byte[] respuesta = Intercambiar(0x80, new byte[] { 0x10, 0, (byte)(tamanyoPaquete >> 8), (byte)tamanyoPaquete }, headers, 0xA0);
            tamanyoPaquete = Math.Min(tamanyoPaquete, (respuesta[2] << 8) | respuesta[3]);
            conectado = true;
        }

        public void PutFrom(Stream source, string name, string type, long length)
        {
            ObexHeaderCollection cabeceras = new ObexHeaderCollection();
            cabeceras.Add(ObexHeaderId.Name, Encoding.BigEndianUnicode.GetBytes(name + "\0"));
            cabeceras.Add(ObexHeaderId.Length, (int)length);
            if (type != null)
            {
                // The Type header, id 0x42, is written by number because this stub's ObexHeaderId
                // has no member for it, though OBEX and Brecham.Obex define one; its value is
                // null-terminated ASCII, as OBEX requires.
                cabeceras.Add((ObexHeaderId)0x42, Encoding.ASCII.GetBytes(type + "\0"));
            }
            Intercambiar(0x02, new byte[0], cabeceras, 0x90);
            byte[] trozo = new byte[tamanyoPaquete - 6];
            int leidos;
            do
            {
                leidos = source.Read(trozo, 0, trozo.Length);
                cabeceras = new ObexHeaderCollection();
                byte[] datos = new byte[leidos];
                Array.Copy(trozo, datos, leidos);
                cabeceras.Add(leidos > 0 ? ObexHeaderId.Body : ObexHeaderId.EndOfBody, datos);
                Intercambiar(leidos > 0 ? 0x02 : 0x82, new byte[0], cabeceras, leidos > 0 ? 0x90 : 0xA0);
            } while (leidos > 0);
        }

        public void Disconnect()
        {
            if (conectado)
            {
                conectado = false;
                Intercambiar(0x81, new byte[0], new ObexHeaderCollection(), 0xA0);
            }
        }

        public void Dispose()
        {
            conectado = false;
        }

        // Manda un paquete y lee la respuesta entera; si el código no es el esperado lanza la excepción.
        private byte[] Intercambiar(int operacion, byte[] campos, ObexHeaderCollection headers, int esperado)
        {
            byte[] cabeceras = headers.bytes.ToArray();
            int longitud = 3 + campos.Length + cabeceras.Length;
            MemoryStream paquete = new MemoryStream();
            paquete.WriteByte((byte)operacion);
            paquete.WriteByte((byte)(longitud >> 8));
            paquete.WriteByte((byte)longitud);
            paquete.Write(campos, 0, campos.Length);
            paquete.Write(cabeceras, 0, cabeceras.Length);
            bool estabaConectado = conectado;
            conectado = false;
            transporte.Write(paquete.ToArray(), 0, longitud);
            byte[] respuesta = Leer(3);
            byte[] resto = Leer(((respuesta[1] << 8) | respuesta[2]) - 3);
            conectado = estabaConectado;
            if (respuesta[0] != esperado)
            {
                throw new IOException(string.Format("OBEX server response 0x{0:X2} to operation 0x{1:X2}", respuesta[0], operacion));
            }
            return resto;
        }

        private byte[] Leer(int cuantos)
        {
            byte[] datos = new byte[cuantos];
            for (int leidos = 0, n; leidos < cuantos; leidos += n)
            {
                if ((n = transporte.Read(datos, leidos, cuantos - leidos)) <= 0)
                {
                    throw new EndOfStreamException("OBEX connection closed by the server");
                }
            }
            return datos;
        }
    }
}
