/*
 * Converts an audio file by running an external FFmpeg executable. A caller fills an
 * OpcionesConversionAudio, or keeps its defaults, and passes it with the two paths to
 * ConvertirAudio. ConvertirAudio asks CrearCadenaArgumentosFfmpeg to turn each enum into the text
 * FFmpeg expects and fill the argument template, then starts the process and blocks until it ends.
 * The result is FFmpeg's exit code, and an option value outside an enum's members throws before
 * any process starts.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace ConversorMultimediaFfmpeg.Audio
{
    /// <summary>
    /// Each member's name is the same text that ends up after -f.
    /// </summary>
    public enum EFormatoAudio
    {
        mp3,
        aac,
        amr,
        wav,
        mmf
    }

    /// <summary>
    /// Members are ordinal indexes 0 to 3, not rates in Hz; CrearCadenaArgumentosFfmpeg maps each
    /// one to its Hz text, and a new member needs a new case there or it reaches the throwing
    /// default.
    /// </summary>
    public enum EFrecuenciaMuestreo
    {
        _8000 = 0,
        _22050 = 1,
        _32000 = 2,
        _44100 = 3
    }

    /// <summary>
    /// Each member is mapped by name to its -ab text, e.g. _4_75Kbs to 4.75Kb. The fractional rates
    /// come after the whole ones, so the members' numeric values don't follow rate order.
    /// </summary>
    public enum EBitrate
    {
        _8Kbs,
        _12Kbs,
        _16Kbs,
        _24Kbs,
        _32Kbs,
        _48Kbs,
        _64Kbs,
        _92Kbs,
        _128Kbs,
        _192Kbs,
        _256Kbs,
        _320Kbs,
        _4_75Kbs,
        _5_15Kbs,
        _5_9Kbs,
        _6_7Kbs,
        _7_4Kbs,
        _7_95Kbs,
        _10_2Kbs,
        _12_2Kbs
    }

    /// <summary>
    /// Mono_1, Stereo_2 and Multi_4 become -ac 1, 2 and 4.
    /// </summary>
    public enum ECanalesAudio
    {
        Mono_1,
        Stereo_2,
        Multi_4,
        // Keeps the source's channels: no -ac is given.
        original
    }

    /// <summary>
    /// A plain field bag, read once when the arguments are built; nothing in it is checked before
    /// then.
    /// </summary>
    public class OpcionesConversionAudio
    {
        #region campos

        public EFormatoAudio formatoAudio;
        public EBitrate bitRate;
        public EFrecuenciaMuestreo frecuenciaMuestreo;
        public ECanalesAudio canalesAudio;

        #endregion

        #region métodos

        /// <summary>
        /// These defaults produce -f mp3 -ab 64Kb -ac 1 -ar 44100.
        /// </summary>
        public OpcionesConversionAudio()
        {
            this.formatoAudio = EFormatoAudio.mp3;
            this.bitRate = EBitrate._64Kbs;
            this.frecuenciaMuestreo = EFrecuenciaMuestreo._44100;
            this.canalesAudio = ECanalesAudio.Mono_1;
        }

        #endregion
    }

    public static class ConversorAudio
    {
        #region constantes

        /// <summary>
        /// Placeholders: 0 input, 1 output format passed to -f, 2 bitrate, 3 " -ac channels" or
        /// nothing, 4 sample rate, 5 output. No audio codec is given, so FFmpeg picks the default
        /// encoder for the format.
        /// </summary>
        private const string kParametrosFfmpegConversionAudio = "-i \"{0}\" -f {1} -ab {2}{3} -ar {4} \"{5}\"";

        #endregion

        #region métodos

        /// <summary>
        /// Blocks the calling thread until FFmpeg exits and returns its exit code, which by
        /// FFmpeg's convention is 0 on success; the output file itself is not checked here. The
        /// arguments are built before the start, so a bad option throws without launching anything.
        /// </summary>
        public static int ConvertirAudio(string rutaFicheroOrigen, string rutaFicheroDestino, OpcionesConversionAudio opciones)
        {
            ProcessStartInfo unProcessStartInfo = new ProcessStartInfo();
            Process unProcess = null;
            int codigoRetorno;

            // FFmpeg is looked for in the ffmpeg folder beside the program.
            unProcessStartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory +
               "\\\\ffmpeg\\\\ffmpeg.exe";

            unProcessStartInfo.Arguments = CrearCadenaArgumentosFfmpeg(rutaFicheroOrigen, rutaFicheroDestino, opciones);
            // CreateNoWindow only takes effect with UseShellExecute off. Standard output and error
            // are not redirected, so FFmpeg's messages are never read.
            unProcessStartInfo.UseShellExecute = false;
            unProcessStartInfo.CreateNoWindow = true;
            // Process.Start throws if the executable can't be started. ExitCode is read after
            // WaitForExit and before the using block releases the process.
            using (unProcess = Process.Start(unProcessStartInfo))
            {
                unProcess.WaitForExit();
                codigoRetorno = unProcess.ExitCode;
            }

            return (codigoRetorno);
        }

        /// <summary>
        /// Four switches each turn one option into FFmpeg text. Their default branches throw a
        /// plain Exception and are reached only by a value cast outside the enum's members, e.g.
        /// (EBitrate)99.
        /// </summary>
        private static string CrearCadenaArgumentosFfmpeg(string rutaFicheroOrigen, string rutaFicheroDestino,
            OpcionesConversionAudio unasOpcionesConversion)
        {
            string formatoAudio;
            string bitRate;
            string canales;
            string frecuenciaMuestreo;

            switch (unasOpcionesConversion.formatoAudio)
            {
                case EFormatoAudio.mp3: formatoAudio = "mp3"; break;
                case EFormatoAudio.aac: formatoAudio = "aac"; break;
                case EFormatoAudio.amr: formatoAudio = "amr"; break;
                case EFormatoAudio.mmf: formatoAudio = "mmf"; break;
                case EFormatoAudio.wav: formatoAudio = "wav"; break;
                default:
                    throw new Exception("El formato de audio " + unasOpcionesConversion.formatoAudio.ToString() + " no está implementado para convertir");
            }

            switch (unasOpcionesConversion.bitRate)
            {
                case EBitrate._8Kbs: bitRate = "8Kb"; break;
                case EBitrate._12Kbs: bitRate = "12Kb"; break;
                case EBitrate._16Kbs: bitRate = "16Kb"; break;
                case EBitrate._24Kbs: bitRate = "24Kb"; break;
                case EBitrate._32Kbs: bitRate = "32Kb"; break;
                case EBitrate._48Kbs: bitRate = "48Kb"; break;
                case EBitrate._64Kbs: bitRate = "64Kb"; break;
                case EBitrate._92Kbs: bitRate = "92Kb"; break;
                case EBitrate._128Kbs: bitRate = "128Kb"; break;
                case EBitrate._192Kbs: bitRate = "192Kb"; break;
                case EBitrate._256Kbs: bitRate = "256Kb"; break;
                case EBitrate._320Kbs: bitRate = "320Kb"; break;
                case EBitrate._4_75Kbs: bitRate = "4.75Kb"; break;
                case EBitrate._5_15Kbs: bitRate = "5.15Kb"; break;
                case EBitrate._5_9Kbs: bitRate = "5.9Kb"; break;
                case EBitrate._6_7Kbs: bitRate = "6.7Kb"; break;
                case EBitrate._7_4Kbs: bitRate = "7.4Kb"; break;
                case EBitrate._7_95Kbs: bitRate = "7.95Kb"; break;
                case EBitrate._10_2Kbs: bitRate = "10.2Kb"; break;
                case EBitrate._12_2Kbs: bitRate = "12.2Kb"; break;
                default:
                    throw new Exception("El bitrate" + unasOpcionesConversion.bitRate.ToString() + " no está permitido");
            }

            switch (unasOpcionesConversion.canalesAudio)
            {
                case ECanalesAudio.Mono_1: canales = "1"; break;
                case ECanalesAudio.Stereo_2: canales = "2"; break;
                case ECanalesAudio.Multi_4: canales = "4"; break;
                case ECanalesAudio.original: canales = null; break;
                default: throw new Exception("El número de canales de audio " + unasOpcionesConversion.canalesAudio.ToString() + " no está permitido");
            }

            switch (unasOpcionesConversion.frecuenciaMuestreo)
            {
                case EFrecuenciaMuestreo._8000: frecuenciaMuestreo = "8000"; break;
                case EFrecuenciaMuestreo._22050: frecuenciaMuestreo = "22050"; break;
                case EFrecuenciaMuestreo._32000: frecuenciaMuestreo = "32000"; break;
                case EFrecuenciaMuestreo._44100: frecuenciaMuestreo = "44100"; break;
                default:
                    throw new Exception("La frecuencia de muestreo " + unasOpcionesConversion.frecuenciaMuestreo + " no está permitida");
            }

            // With the defaults and paths a.wav and b.mp3 this gives -i "a.wav" -f mp3 -ab 64Kb
            // -ac 1 -ar 44100 "b.mp3"; with channels original the -ac part is empty, so -ab 64Kb
            // is followed straight by -ar.
            return string.Format(kParametrosFfmpegConversionAudio, rutaFicheroOrigen, formatoAudio, bitRate,
                canales == null ? "" : " -ac " + canales, frecuenciaMuestreo, rutaFicheroDestino);
        }

        #endregion
    }
}
