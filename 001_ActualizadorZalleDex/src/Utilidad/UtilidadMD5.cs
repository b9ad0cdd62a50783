/*
 * Computes MD5 hashes of files and compares hashes either as byte arrays or as hexadecimal
 * strings. A helper turns a byte hash into its uppercase hex form.
 */
using System;
using System.Security.Cryptography;
using System.IO;

namespace ActualizadorZalleDex.Utilidad
{
    public static class UtilidadMD5
    {
        #region Métodos Públicos
        /// <summary>
        /// Hashes the whole file and returns 16 bytes. A missing file throws before anything is
        /// opened. The finally block closes the file and clears the hasher even after the result
        /// has been computed.
        /// </summary>
        public static byte[] CalcularCodigoMD5(string rutaFichero)
        {
            MD5 generadorMD5 = null;
            FileStream fichero = null;

            try
            {
                if (!System.IO.File.Exists(rutaFichero))
                {
                    throw new Exception("No existe el fichero " + rutaFichero + " para calcular su MD5");
                }
                
                generadorMD5 = new MD5CryptoServiceProvider();
                
                fichero = new System.IO.FileStream(rutaFichero, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                return generadorMD5.ComputeHash(fichero);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (fichero != null)
                {
                    fichero.Close();
                }
                if (generadorMD5 != null)
                {
                    generadorMD5.Clear();
                }
            }
        }

        /// <summary>
        /// Writes two uppercase hex digits per byte, e.g. {0x0A, 0xFF} gives 0AFF; an empty array
        /// gives an empty string.
        /// </summary>
        public static string CalcularStringHexadecimal(byte[] hash)
        {
            string calculo = "";
            foreach (byte b in hash)
            {
                calculo += String.Format("{0:X2}", b);
            }

            return calculo;
        }

        public static bool SonIgualesMD5(byte[] hash1, byte[] hash2)
        {
            bool sonIguales = true;

            // Different lengths mean the hashes differ. Otherwise the bytes are compared in order
            // and the loop stops at the first difference.
            if (hash1.Length != hash2.Length)
            {
                sonIguales = false;
            }
            else
            {
                sonIguales = true;

                for (int i = 0; i < hash1.Length; i++)
                {
                    if (hash1[i] != hash2[i])
                    {
                        sonIguales = false;
                        break;
                    }
                }
            }

            return sonIguales;
        }

        public static bool SonIgualesMD5(String hash1, String hash2)
        {
            bool sonIguales = false;

            // The comparison ignores case, so 0aff equals 0AFF; a null argument throws
            // NullReferenceException.
            if (hash1.ToUpper() == hash2.ToUpper())
            {
                sonIguales = true;
            }
            else
            {
                sonIguales = false;
            }

            return sonIguales;

        }
        
        #endregion
    }
}
