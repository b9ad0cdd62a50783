// Stand-in for the SMS gateway WSVallalin that 008 SystemLog's proxy calls. It keeps the credit count in
// the file sms-creditos.txt of the data folder (a number; no file means no credits) and records each
// message it sends as one line of sms-enviados.txt (date, phone numbers, text, route); each message
// costs one credit per phone number (numbers separated by ',' or ';').
using System;
using System.IO;

namespace ServidorStandIn
{
    public static partial class Servidor
    {
        private const string NsSms = "http://203.0.113.237:8080/WSVallalin/WSVallalin/";

        static partial void RegistrarServicioSms()
        {
            Operaciones[NsSms + "getCredits"] = (peticion, carpetaDatos) => Respuesta(peticion, Creditos(carpetaDatos).ToString());
            Operaciones[NsSms + "sendSMS"] = (peticion, carpetaDatos) =>
                Respuesta(peticion, EnviarSms(carpetaDatos, Parametro(peticion, "telefonos"), Parametro(peticion, "mensaje"), "sms"));
            Operaciones[NsSms + "sendDelayedSMS"] = (peticion, carpetaDatos) =>
                Respuesta(peticion, EnviarSms(carpetaDatos, Parametro(peticion, "telefonos"), Parametro(peticion, "mensaje"), "sms diferido " + Parametro(peticion, "fechaEnvio")));
            Operaciones[NsSms + "sendSMSByBlueTooth"] = (peticion, carpetaDatos) =>
                Respuesta(peticion, EnviarSms(carpetaDatos, Parametro(peticion, "numtelefono"), Parametro(peticion, "body"), "bluetooth").StartsWith("OK") ? "0" : "-1");
            Operaciones[NsSms + "sendSMSByOperator"] = (peticion, carpetaDatos) =>
                Respuesta(peticion, EnviarSms(carpetaDatos, Parametro(peticion, "numtelefono"), Parametro(peticion, "body"), "operador " + Parametro(peticion, "operator")).StartsWith("OK") ? "0" : "-1");
        }

        private static int Creditos(string carpetaDatos)
        {
            string fichero = Path.Combine(carpetaDatos, "sms-creditos.txt");
            return File.Exists(fichero) ? int.Parse(File.ReadAllText(fichero).Trim()) : 0;
        }

        /// <summary>"OK-&lt;credits left&gt;" once recorded, or "ERROR-..." when the credits don't cover it.</summary>
        private static string EnviarSms(string carpetaDatos, string telefonos, string mensaje, string via)
        {
            lock (Operaciones)
            {
                int coste = telefonos.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Length;
                int creditos = Creditos(carpetaDatos);
                if (coste == 0 || coste > creditos)
                    return "ERROR-Creditos insuficientes o sin destinatarios";
                File.WriteAllText(Path.Combine(carpetaDatos, "sms-creditos.txt"), (creditos - coste).ToString());
                File.AppendAllText(Path.Combine(carpetaDatos, "sms-enviados.txt"),
                    DateTime.Now.ToString("s") + "\t" + telefonos + "\t" + mensaje.Replace("\n", " ") + "\t" + via + Environment.NewLine);
                return "OK-" + (creditos - coste);
            }
        }
    }
}
