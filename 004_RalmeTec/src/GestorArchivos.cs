using System;
using System.Collections.Generic;
using System.Net;
using System.IO;

namespace RalmeTec
{
    public static class GestorArchivos
    {
        #region Constant/Read Only
        private const int kTamBufferLectura = 2048;
        private const int kNumIntentosDescarga = 3;
        #endregion

        #region Attributes
        private static List<String> listaProtocolos;
        private static List<String> listaProtocolosSeguros;
        #endregion

        #region Constructor
        static GestorArchivos()
        {
            // Establecer la lista de protocolos
            listaProtocolos = new List<string>();
            listaProtocolosSeguros = new List<string>();
            listaProtocolos.Add("http://");
            listaProtocolos.Add("ftp://");
            listaProtocolosSeguros.Add("https://");
            listaProtocolosSeguros.Add("ftps://");
        }
        #endregion

        #region Methods
        /// <summary>
        /// <para>Copia el archivo desde la ruta indicada en uriOrigen y lo almacena en local en la ruta
        /// indicada en rutaFicheroDestino.</para>
        /// <para>uriOrigen debe ser de uno de los siguientes protocolos, sino lanza excepción.</para> 
        /// <para>    Protocolos posibles: [http, https, ftp y ftps]</para>
        /// </summary>
        /// <param name="uriOrigen">Uri del origen del archivo</param>
        /// <param name="rutaFicheroDestino">Fichero local donde se copiará el archivo</param>
        /// <param name="credenciales">Credenciales necesarias para el login en el directorio remoto</param>
        public static void CopiarArchivo(String uriOrigen, String rutaFicheroDestino, ICredentials credenciales)
        {
            WebRequest request = null;
            WebResponse response = null;
            Stream stream = null;
            FileStream fileStream = null;
            byte[] buffer = null;
            int length;
            String dirDestino;
            int intentosDescarga = 0;
            
            if (ProtocoloSoportado(uriOrigen))
            {
                try
                {
                    // ftps es ftp con EnableSsl
                    String uriPeticion = uriOrigen.StartsWith("ftps://") ? "ftp" + uriOrigen.Substring(4) : uriOrigen;
                    request = WebRequest.Create(uriPeticion);
                    if (request is FtpWebRequest) ((FtpWebRequest)request).EnableSsl = ProtocoloSeguro(uriOrigen);
                    request.Credentials = credenciales;

                    // Validar el certificado de seguridad si el protocolo es seguro
                    if (ProtocoloSeguro(uriOrigen))
                    {
                        // This callback is set on ServicePointManager, so it applies to every SSL
                        // connection in the process, not only this request. It stays in place
                        // after the method returns.
                        ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidarCertificado);
                    }

                    intentosDescarga = 0;
                    // Intentar obtener la respuesta del servidor
                    // Si se produce una excepción reintentar conectar
                    while (true)
                    {
                        try
                        {
                            response = request.GetResponse();
                            stream = response.GetResponseStream();
                            break;
                        }
                        catch (Exception ex)
                        {
                            intentosDescarga++;
                            // With kNumIntentosDescarga = 3 the call gets at most four tries in
                            // all, the first plus three retries; the fourth failure is rethrown
                            // and goes to the outer catch blocks.
                            if (intentosDescarga > kNumIntentosDescarga)
                            {
                                throw ex;
                            }
                            else
                            {
                                if (stream != null) { stream.Close(); stream = null; }
                                if (response != null) { response.Close(); response = null; }
                                // GetResponse is tried on a fresh request after each failure,
                                // because a WebRequest cannot be sent a second time. The stream
                                // and response left by the failed try are closed first so their
                                // connections are released.
                                request = WebRequest.Create(uriPeticion);
                                if (request is FtpWebRequest) ((FtpWebRequest)request).EnableSsl = ProtocoloSeguro(uriOrigen);
                                request.Credentials = credenciales;
                            }
                        }
                    }
                    
                    // Crear los directorios del archivo de destino que no existan
                    dirDestino = System.IO.Path.GetDirectoryName(rutaFicheroDestino);
                    // GetDirectoryName returns an empty string for a bare file name such as
                    // "a.txt", which is written to the current folder and needs none.
                    if (dirDestino != "" && !System.IO.Directory.Exists(dirDestino))
                    {
                        System.IO.Directory.CreateDirectory(dirDestino);
                    }
                    // File.Create overwrites an existing file. It only runs after a response was
                    // obtained, so a failed connection leaves any earlier file untouched.
                    fileStream = System.IO.File.Create(rutaFicheroDestino);
                    buffer = new byte[kTamBufferLectura];

                    // Leer datos del archivo de respuesta y copiarlos en la ruta local del archivo destino
                    while (true)
                    {
                        // A read of 0 bytes marks the end of the response. Each pass writes only
                        // the bytes actually read, which may be fewer than the 2048-byte buffer.
                        length = stream.Read(buffer, 0, buffer.Length);
                        if (length == 0) break;
                        fileStream.Write(buffer, 0, length);
                    }
                }
                catch (UriFormatException ex)
                {
                    // UriFormatException comes from WebRequest.Create when the text passes the
                    // prefix check but is not a valid URI.
                    throw new Exception("Error en el formato de la uri " + uriOrigen + " " + ex.Message);
                }
                catch (WebException ex)
                {
                    // A WebException here is either the last failed connection try or an error
                    // while reading the stream. The caller gets a plain Exception whose message is
                    // the address plus the original message.
                    throw new Exception("Error en la petición web " + uriOrigen + " " + ex.Message);
                }
                catch (IOException ex)
                {
                    throw new Exception("Error de entrada/salida " + ex.Message + ex.StackTrace);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Cerrar las conexiones abiertas
                    // A stream that failed partway through copying is closed here together with
                    // its response. The partially written local file stays on disk.
                    if (stream != null) { stream.Close();}
                    if (response != null) { response.Close(); }
                    if (fileStream != null) { fileStream.Close(); }                    
                }
            }
            else
            {
                throw new Exception("La dirección uri '" + uriOrigen + "' no es válida. Los protocolos posibles son http, https, ftp y ftps");
            }
        }
        #endregion

        #region Private
        /// <summary>
        /// <para>Función que se ejecuta cuando se intenta conectar mediante el protocolo SSL
        /// para comprobar la autenticidad del certificado del servidor.</para>
        /// </summary>
        private static bool ValidarCertificado(
            Object sender, 
            System.Security.Cryptography.X509Certificates.X509Certificate certificado, 
            System.Security.Cryptography.X509Certificates.X509Chain cadenaX509, 
            System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Aceptar solo certificados válidos para la conexión ssl
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// An address is accepted when it starts with a prefix from either list. A null uri throws
        /// NullReferenceException from StartsWith before any request is made.
        /// </summary>
        private static bool ProtocoloSoportado(string uri)
        {
            // Comprobar que el protocolo es correcto
            bool existeProtocolo = false;
            foreach (string protocolo in listaProtocolos)
            {
                if (uri.StartsWith(protocolo))
                {
                    existeProtocolo = true;
                    break;
                }
            }
            if (!existeProtocolo)
            {
                foreach (string protocolo in listaProtocolosSeguros)
                {
                    if (uri.StartsWith(protocolo))
                    {
                        existeProtocolo = true;
                        break;
                    }
                }
            }
            return existeProtocolo;
        }

        private static bool ProtocoloSeguro(string uri)
        {
            // Comprobar que el protocolo es correcto
            bool existeProtocolo = false;
            foreach (string protocolo in listaProtocolosSeguros)
            {
                if (uri.StartsWith(protocolo))
                {
                    existeProtocolo = true;
                    break;
                }
            }
            return existeProtocolo;
        }
        #endregion
    }
}
