// Stand-in for the phones around the radio of InTheHand.Net (32feet.NET). The text file named by
// the environment variable ZALLEDEX_TELEFONOS lists them, one a line:
//   DIRECCION|nombre|clase de dispositivo|comportamiento
// e.g. 0019B7AABB01|Nokia Ana|0x20C|acepta (behaviour: acepta, rechaza, no responde, fuera de
// alcance; lines starting with # are skipped). Each listed phone answers OBEX Object Push on a
// free port of 127.0.0.1 and keeps each file it accepts in <folder of the list>/<DIRECCION>/.
namespace InTheHand.Net
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    internal class Telefono
    {
        public BluetoothAddress direccion;
        public string nombre;
        public int clase;
        public string comportamiento;
        public string carpeta;
        public int puerto;
    }

    internal static class Telefonos
    {
        /// <summary>
        /// Phones already listening, keyed by upper-case address: a reread reuses the phone's port
        /// and thread, and a phone dropped from the list keeps listening.
        /// </summary>
        private static readonly Dictionary<string, Telefono> escuchando = new Dictionary<string, Telefono>();

        // Relee la lista en cada llamada; devuelve null si no hay lista (no hay radio).
        public static List<Telefono> Leer()
        {
            string ruta = Environment.GetEnvironmentVariable("ZALLEDEX_TELEFONOS");
            if (string.IsNullOrEmpty(ruta) || !File.Exists(ruta))
            {
                return null;
            }
            List<Telefono> lista = new List<Telefono>();
            lock (escuchando)
            {
                foreach (string linea in File.ReadAllLines(ruta))
                {
                    string[] campos = linea.Split('|');
                    if (campos.Length < 4 || linea.StartsWith("#"))
                    {
                        continue;
                    }
                    string clave = campos[0].Trim().ToUpper();
                    Telefono telefono;
                    if (!escuchando.TryGetValue(clave, out telefono))
                    {
                        telefono = new Telefono();
                        telefono.direccion = new BluetoothAddress(Convert.ToInt64(clave, 16));
                        TcpListener servidor = new TcpListener(IPAddress.Loopback, 0);
                        servidor.Start();
                        telefono.puerto = ((IPEndPoint)servidor.LocalEndpoint).Port;
                        Thread hilo = new Thread(delegate () { Escuchar(servidor, telefono); });
                        hilo.IsBackground = true;
                        hilo.Start();
                        escuchando[clave] = telefono;
                    }
                    telefono.nombre = campos[1].Trim();
                    telefono.clase = Convert.ToInt32(campos[2].Trim(), campos[2].Trim().StartsWith("0x") ? 16 : 10);
                    telefono.comportamiento = campos[3].Trim().ToLower();
                    telefono.carpeta = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(ruta)), clave);
                    lista.Add(telefono);
                }
            }
            return lista;
        }

        public static Telefono Buscar(BluetoothAddress direccion)
        {
            foreach (Telefono telefono in Leer() ?? new List<Telefono>())
            {
                if (telefono.direccion == direccion)
                {
                    return telefono;
                }
            }
            return null;
        }

        private static void Escuchar(TcpListener servidor, Telefono telefono)
        {
            while (true)
            {
                Socket conexion = servidor.AcceptSocket();
                Thread hilo = new Thread(delegate () { Atender(conexion, telefono); });
                hilo.IsBackground = true;
                hilo.Start();
            }
        }

        // Servidor OBEX: CONNECT, PUT (cabeceras Name, Body y End-of-Body) y DISCONNECT.
        private static void Atender(Socket conexion, Telefono telefono)
        {
            string nombre = null;
            MemoryStream cuerpo = new MemoryStream();
            try
            {
                using (NetworkStream red = new NetworkStream(conexion, true))
                {
                    byte[] cabecera;
                    while ((cabecera = LeerBytes(red, 3)) != null)
                    {
                        byte[] datos = LeerBytes(red, ((cabecera[1] << 8) | cabecera[2]) - 3);
                        byte[] respuesta = { 0xD1, 0, 3 };
                        if (cabecera[0] == 0x80)
                        {
                            // CONNECT answer: success, OBEX version 1.0, no flags and a maximum
                            // packet of 0x2000 (8192) bytes, so the client's packets shrink to at
                            // most 8192 bytes.
                            respuesta = new byte[] { 0xA0, 0, 7, 0x10, 0, 0x20, 0 };
                        }
                        else if (cabecera[0] == 0x81)
                        {
                            respuesta = new byte[] { 0xA0, 0, 3 };
                        }
                        else if ((cabecera[0] & 0x7F) == 0x02)
                        {
                            for (int i = 0; i < datos.Length; )
                            {
                                // Length comes from the id's top two bits: 11 means a 4-byte value
                                // (5 in all), 10 one byte (2), else the 2-byte length field; a
                                // Name of "a.txt" is 12 UTF-16 bytes with its null, so length 15,
                                // and the text read is 10 bytes.
                                int longitud = datos[i] >> 6 == 3 ? 5 : datos[i] >> 6 == 2 ? 2 : (datos[i + 1] << 8) | datos[i + 2];
                                if (datos[i] == 0x01)
                                {
                                    nombre = Encoding.BigEndianUnicode.GetString(datos, i + 3, longitud - 5);
                                }
                                else if (datos[i] == 0x48 || datos[i] == 0x49)
                                {
                                    cuerpo.Write(datos, i + 3, longitud - 3);
                                }
                                i += longitud;
                            }
                            respuesta[0] = 0x90;
                            if (cabecera[0] == 0x82)
                            {
                                // Final PUT: Forbidden for a phone that refuses, else the file is
                                // saved under the last Name and success is sent; the body restarts
                                // empty either way.
                                respuesta[0] = 0xC3;
                                if (telefono.comportamiento != "rechaza")
                                {
                                    Directory.CreateDirectory(telefono.carpeta);
                                    File.WriteAllBytes(Path.Combine(telefono.carpeta, Path.GetFileName(nombre)), cuerpo.ToArray());
                                    respuesta[0] = 0xA0;
                                }
                                cuerpo.SetLength(0);
                            }
                        }
                        red.Write(respuesta, 0, respuesta.Length);
                    }
                }
            }
            catch (Exception)
            {
                // El emisor cortó la conexión a medias: la sesión acaba sin guardar nada.
            }
        }

        // Null si la otra parte cierra antes de completar los bytes.
        private static byte[] LeerBytes(Stream red, int cuantos)
        {
            byte[] datos = new byte[cuantos];
            for (int leidos = 0, n; leidos < cuantos; leidos += n)
            {
                if ((n = red.Read(datos, leidos, cuantos - leidos)) <= 0)
                {
                    return null;
                }
            }
            return datos;
        }
    }
}
