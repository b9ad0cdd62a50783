// Stand-in for the servers ZalleDex talks to: the SOAP services (update server actualizacion.asmx,
// central server, unregistered-use registry, SMS gateway) and the file host. One HttpListener on
// 127.0.0.1 answers SOAP 1.1 operations from and into the files of a data folder, and serves that
// folder's files for GET (http://127.0.0.1:<puerto>/<ruta en la carpeta>).
//   mono ServidorStandIn.exe <puerto> <carpetaDatos>
//   in-process (tests): int puerto = Servidor.Start(carpetaDatos); ... Servidor.Stop(puerto);
//
// Adding a service: don't edit this file. Write your own file (ServicioCentral.cs, ServicioUsos.cs,
// ServicioSms.cs) implementing your hook, which fills Operaciones (SOAPAction -> handler):
//   namespace ServidorStandIn {
//     public static partial class Servidor {
//       static partial void RegistrarServicioCentral() {
//         Operaciones["http://zalledex.taldefen.org/MiOperacion"] = (peticion, carpetaDatos) =>
//           Respuesta(peticion, SecurityElement.Escape(...));   // or typed XML for a DataSet result
//       } } }
// peticion is the operation element of the request's soap:Body; read a parameter with
// Parametro(peticion, "nombre") ("" when absent). The handler returns the inner XML of soap:Body;
// Respuesta wraps a result as <OpResponse xmlns=ns><OpResult>...</OpResult></OpResponse>.
// A handler's exception goes back as a soap:Fault (HTTP 500).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace ServidorStandIn
{
    public static partial class Servidor
    {
        /// <summary>
        /// SOAPAction (sin comillas) -> (elemento de la operación, carpeta de datos) -> contenido de soap:Body.
        /// </summary>
        public static readonly Dictionary<string, Func<XmlElement, string, string>> Operaciones = new Dictionary<string, Func<XmlElement, string, string>>();

        private static readonly Dictionary<int, HttpListener> servidores = new Dictionary<int, HttpListener>();

        static Servidor()
        {
            RegistrarServicioActualizacion();
            RegistrarServicioCentral();
            RegistrarServicioUsos();
            RegistrarServicioSms();
        }

        static partial void RegistrarServicioActualizacion();
        static partial void RegistrarServicioCentral();
        static partial void RegistrarServicioUsos();
        static partial void RegistrarServicioSms();

        static void Main(string[] args)
        {
            Start(int.Parse(args[0]), args[1]);
            Console.WriteLine("ServidorStandIn en http://127.0.0.1:" + args[0] + "/ (datos: " + Path.GetFullPath(args[1]) + ")");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Arranca en un puerto libre de 127.0.0.1 y lo devuelve.
        /// </summary>
        public static int Start(string carpetaDatos)
        {
            TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            Start(puerto, carpetaDatos);
            return puerto;
        }

        public static void Start(int puerto, string carpetaDatos)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
            listener.Start();
            lock (servidores)
            {
                servidores[puerto] = listener;
            }
            string carpeta = Path.GetFullPath(carpetaDatos);
            new Thread(() => Escuchar(listener, carpeta)) { IsBackground = true }.Start();
        }

        public static void Stop(int puerto)
        {
            lock (servidores)
            {
                servidores[puerto].Close();
                servidores.Remove(puerto);
            }
        }

        /// <summary>
        /// Envuelve el resultado como lo espera un proxy de wsdl.exe: OpResponse/OpResult en el espacio de nombres de la operación.
        /// </summary>
        public static string Respuesta(XmlElement peticion, string resultado)
        {
            string op = peticion.LocalName;
            return "<" + op + "Response xmlns=\"" + peticion.NamespaceURI + "\"><" + op + "Result>" + resultado + "</" + op + "Result></" + op + "Response>";
        }

        /// <summary>
        /// Texto de un parámetro de la operación ("" si no viene).
        /// </summary>
        public static string Parametro(XmlElement peticion, string nombre)
        {
            XmlElement parametro = peticion[nombre, peticion.NamespaceURI];
            return parametro == null ? "" : parametro.InnerText;
        }

        private static void Escuchar(HttpListener listener, string carpetaDatos)
        {
            while (true)
            {
                HttpListenerContext contexto;
                try
                {
                    contexto = listener.GetContext();
                }
                catch
                {
                    return; // Stop
                }
                ThreadPool.QueueUserWorkItem(estado => Atender(contexto, carpetaDatos));
            }
        }

        private static void Atender(HttpListenerContext contexto, string carpetaDatos)
        {
            HttpListenerRequest peticion = contexto.Request;
            string accion = (peticion.Headers["SOAPAction"] ?? "").Trim('"');
            int codigo = 200;
            string tipo = "text/xml; charset=utf-8";
            byte[] cuerpo;
            try
            {
                if (peticion.HttpMethod == "GET")
                {
                    string ruta = Path.Combine(carpetaDatos, Uri.UnescapeDataString(peticion.Url.AbsolutePath).TrimStart('/'));
                    tipo = "application/octet-stream";
                    if (File.Exists(ruta))
                    {
                        cuerpo = File.ReadAllBytes(ruta);
                    }
                    else
                    {
                        codigo = 404;
                        cuerpo = new byte[0];
                    }
                }
                else
                {
                    string contenido;
                    try
                    {
                        XmlDocument sobre = new XmlDocument();
                        sobre.Load(peticion.InputStream);
                        XmlElement operacion = (XmlElement)sobre.SelectSingleNode("/*[local-name()='Envelope']/*[local-name()='Body']/*");
                        Func<XmlElement, string, string> manejador;
                        if (!Operaciones.TryGetValue(accion, out manejador))
                        {
                            throw new Exception("Operación desconocida: " + accion);
                        }
                        contenido = manejador(operacion, carpetaDatos);
                    }
                    catch (Exception e)
                    {
                        codigo = 500;
                        contenido = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(e.Message) + "</faultstring></soap:Fault>";
                    }
                    cuerpo = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>"
                        + contenido + "</soap:Body></soap:Envelope>");
                }
                Console.WriteLine(peticion.HttpMethod + " " + peticion.Url.AbsolutePath + " " + accion + " -> " + codigo);
                contexto.Response.StatusCode = codigo;
                contexto.Response.ContentType = tipo;
                contexto.Response.ContentLength64 = cuerpo.Length;
                contexto.Response.OutputStream.Write(cuerpo, 0, cuerpo.Length);
            }
            finally
            {
                contexto.Response.Close();
            }
        }
    }
}
