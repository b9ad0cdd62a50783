/*
 * Copies a remote resource named by an http, https, ftp or ftps URI into a local file.
 * CopiarArchivo first checks the URI prefix against the two static lists filled by the static
 * constructor, and it turns ftps into an FTP request with SSL. It retries getting the response,
 * then creates the destination directory and file and streams the data across in fixed-size
 * blocks. Failures surface as plain Exception objects whose message carries the cause.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace ActualizadorZalleDex.Utilidad
{
    public static class GestorArchivos
    {
        private const int kTamBufferLectura = 2048;
        /// <summary>
        /// This counts retries after the first attempt, so the loop makes up to four GetResponse
        /// calls before rethrowing.
        /// </summary>
        private const int kNumIntentosDescarga = 3;

        private static List<string> listaProtocolos;
        private static List<string> listaProtocolosSeguros;

        static GestorArchivos() 
        {
            listaProtocolos = new List<string>();
            listaProtocolosSeguros = new List<string>();

            listaProtocolos.Add("http://");
            listaProtocolos.Add("ftp://");

            listaProtocolosSeguros.Add("https://");
            listaProtocolosSeguros.Add("ftps://");
        }

        public static void CopiarArchivo(string uriOrigen, string rutaFicheroDestino, ICredentials credenciales)
        {
            WebRequest peticionWeb = null;
            WebResponse respuestaWeb = null;
            Stream streamOrigen = null;
            FileStream streamDestino = null;
            string directorioDestino;
            byte[] buffer = null;
            int tamLeido;
            int numIntentos = 0;

            if (ProtocoloSoportado(uriOrigen))
            {
                try
                {
                    // ftps es ftp con EnableSsl
                    String uriPeticion = uriOrigen.StartsWith("ftps://") ? "ftp" + uriOrigen.Substring(4) : uriOrigen;
                    peticionWeb = WebRequest.Create(uriPeticion);
                    if (peticionWeb is FtpWebRequest) ((FtpWebRequest)peticionWeb).EnableSsl = ProtocoloSeguro(uriOrigen);

                    peticionWeb.Credentials = credenciales;
                    
                    // ServerCertificateValidationCallback is a static, process-wide setting. After
                    // one secure copy it stays in force for every later TLS connection in the
                    // process, not only this request.
                    if(ProtocoloSeguro(uriOrigen)){
                        ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidarCertificado);
                    }

                    numIntentos = 0;
                    while(true)
                    {
                        try
                        {
                            respuestaWeb = peticionWeb.GetResponse();
                            streamOrigen = respuestaWeb.GetResponseStream();

                            break;
                        }
                        catch (Exception e)
                        {
                            numIntentos++;
                            
                            // With kNumIntentosDescarga set to 3, failures one to three lead to a
                            // retry and the fourth is rethrown, after which the outer catch
                            // clauses wrap it.
                            if (numIntentos > kNumIntentosDescarga)
                            {
                                throw e;
                            }
                            else
                            {
                                // Whatever the failed attempt opened is closed before the retry,
                                // so no stale response keeps its connection.
                                if (streamOrigen != null)
                                {
                                    streamOrigen.Close();
                                    streamOrigen = null;
                                }
                                if (respuestaWeb != null)
                                {
                                    respuestaWeb.Close();
                                    respuestaWeb = null;
                                }
                                
                                // Each retry builds a new request with the same URI, SSL flag and
                                // credentials instead of reissuing the one that failed.
                                peticionWeb = WebRequest.Create(uriPeticion);
                                if (peticionWeb is FtpWebRequest) ((FtpWebRequest)peticionWeb).EnableSsl = ProtocoloSeguro(uriOrigen);
                                peticionWeb.Credentials = credenciales;
                            }
                        }
                    }
                    // A missing directory is created, including any intermediate levels.
                    directorioDestino = Path.GetDirectoryName(rutaFicheroDestino);
                    if (!Directory.Exists(directorioDestino))
                    {
                        Directory.CreateDirectory(directorioDestino);
                    }
                    // File.Create overwrites any existing file. If the copy fails partway, the
                    // partly written file stays on disk.
                    streamDestino = File.Create(rutaFicheroDestino);

                    buffer = new byte[kTamBufferLectura];

                    while (true)
                    {
                        // A Read that returns 0 marks the end of the remote stream. Each block of
                        // up to 2048 bytes is written using the count actually read.
                        tamLeido = streamOrigen.Read(buffer, 0, buffer.Length);
                        if (tamLeido == 0)
                        {
                            break;
                        }
                        else
                        {
                            streamDestino.Write(buffer, 0, tamLeido);
                        }
                    }
                }
                catch (UriFormatException e)
                {
                    // Known failure kinds are rewrapped with the URI or cause in the message; the
                    // IOException message also carries its stack trace.
                    throw new Exception("Error en el formato de la uri " + uriOrigen + " " + e.Message);
                }
                catch (WebException e)
                {
                    throw new Exception("Error en la petición web " + uriOrigen + " " + e.Message);
                }
                catch (IOException e)
                {
                    throw new Exception("Error de entrada/salida " + e.Message + e.StackTrace);
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    // Runs on both success and failure, closing the source stream, the response
                    // and the local file if each was opened.
                    if (streamOrigen != null)
                    {
                        streamOrigen.Close();
                    }
                    if (respuestaWeb != null)
                    {
                        respuestaWeb.Close();
                    }
                    if (streamDestino != null)
                    {
                        streamDestino.Close();
                    }
                }
            }
            else
            {
                throw new Exception("La dirección uri '" + uriOrigen + "' no es válida. Los protocolos posibles son http, https, ftp y ftps");
            }
        }

        private static bool ValidarCertificado(object sender, X509Certificate certificado, X509Chain cadenaX509, SslPolicyErrors sslPolicyErrors){
	        // Accepts a server certificate only when no chain, name or availability errors were
	        // reported.
	        return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Returns true when the URI starts with a prefix from either list; the secure list is
        /// checked only when no plain prefix matched.
        /// </summary>
        private static bool ProtocoloSoportado(string uri)
        {
            bool soportado = false;

            foreach(string protocolo in listaProtocolos){
                if(uri.StartsWith(protocolo)){
                    soportado = true;
                    break;
                }
            }
            if(!soportado){
                foreach (string protocolo in listaProtocolosSeguros)
                {
                    if (uri.StartsWith(protocolo))
                    {
                        soportado = true;
                        break;
                    }
                }
            }

            return soportado;
        }
        private static bool ProtocoloSeguro(string uri)
        {
            bool seguro = false;

            foreach (string protocolo in listaProtocolosSeguros)
            {
                if (uri.StartsWith(protocolo))
                {
                    seguro = true;
                    break;
                }
            }

            return seguro;
        }
    }
}
