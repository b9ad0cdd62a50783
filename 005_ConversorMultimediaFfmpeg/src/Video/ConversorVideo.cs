/*
 * Converts a video file by running an external FFmpeg executable, working like the audio converter
 * but with video options added. A caller fills an OpcionesConversionVideo and passes it with the
 * two paths to ConvertirVideo. ConvertirVideo has CrearCadenaArgumentosFfmpeg translate each enum
 * into FFmpeg text and fill the template, then starts FFmpeg, waits for it and returns its exit
 * code. The audio enums here are separate types from the audio namespace's ones of the same names,
 * and this EFormatoAudio has no mmf.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace ConversorMultimediaFfmpeg.Video
{
    /// <summary>
    /// A member name can't start with a digit, hence the leading underscores. The switch maps _3gp
    /// to 3gp, _3gp2 to 3g2, mpeg1 to mpeg1video and mpeg2 to mpeg2video, and all of them go to -f.
    /// </summary>
    public enum EFormatoVideo
    {
        _3gp,
        _3gp2,
        avi,
        flv,
        mov,
        mpeg,
        mpeg1,
        mpeg2,
        mp4
    }

    /// <summary>
    /// Each name is passed to -vcodec exactly as it is spelled here.
    /// </summary>
    public enum ECodecVideo
    {
        flv,
        h263,
        h264,
        mpeg1video,
        mpeg2video,
        mpeg4,
        wmv1,
        wmv2
    }

    /// <summary>
    /// Every named size goes to -s under its own name, except _4cif, which becomes 4cif. The
    /// personalizado member builds WxH from anchoVideo and altoVideo instead.
    /// </summary>
    public enum ETamanyoVideo
    {
        sqcif,
        qcif,
        cif,
        _4cif,
        qqvga,
        qvga,
        vga,
        svga,
        xga,
        uxga,
        qxga,
        sxga,
        qsxga,
        hsxga,
        wvga,
        wxga,
        wsxga,
        wuxga,
        woxga,
        wqsxga,
        wquxga,
        whsxga,
        whuxga,
        cga,
        ega,
        hd480,
        hd720,
        hd1080,
        personalizado,
        // Keeps the source's width and height: no -s is given.
        ancho_alto
    }

    /// <summary>
    /// Members map to the whole -r values 8, 10, 12, 15 and 30.
    /// </summary>
    public enum EFrameRateVideo
    {
        _8fps,
        _10fps,
        _12fps,
        _15fps,
        _30fps,
        // Keeps the source's frame rate: no -r is given.
        original
    }

    /// <summary>
    /// Picks the -acodec value, not a container: the chosen text is the audio encoder that FFmpeg
    /// is asked for.
    /// </summary>
    public enum EFormatoAudio
    {
        mp3,
        aac,
        amr,
        wav
    }

    /// <summary>
    /// Ordinal indexes 0 to 3, not rates; CrearCadenaArgumentosFfmpeg maps each one to its Hz text
    /// for -ar.
    /// </summary>
    public enum EFrecuenciaMuestreoAudio
    {
        _8000 = 0,
        _22050 = 1,
        _32000 = 2,
        _44100 = 3
    }

    /// <summary>
    /// Mapped by name to the -ab text, e.g. _12_2Kbs to 12.2Kb.
    /// </summary>
    public enum EBitrateAudio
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
    /// Mono_1, Stereo_2 and Multi_4 give -ac 1, 2 and 4.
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
    /// A plain field bag, read once when the arguments are built. anchoVideo and altoVideo are read
    /// only when tamanyoVideo is personalizado.
    /// </summary>
    public class OpcionesConversionVideo
    {
        #region campos

        public EFormatoVideo formatoVideo;
        public ECodecVideo codecVideo;
        public ETamanyoVideo tamanyoVideo;
        public int anchoVideo;
        public int altoVideo;
        public EFrameRateVideo frameRate;
        public ECanalesAudio canalesAudio;
        public EFormatoAudio formatoAudio;
        public EBitrateAudio bitRateAudio;
        public EFrecuenciaMuestreoAudio frecuenciaMuestreo;

        #endregion

        #region constructor

        /// <summary>
        /// These defaults ask for a 3gp file with h263 video at qcif and 10 fps, and mono aac audio
        /// at 8Kb and 22050 Hz.
        /// </summary>
        public OpcionesConversionVideo()
        {
            this.formatoVideo = EFormatoVideo._3gp;
            this.codecVideo = ECodecVideo.h263;
            this.tamanyoVideo = ETamanyoVideo.qcif;
            this.anchoVideo = 0;
            this.altoVideo = 0;
            this.frameRate = EFrameRateVideo._10fps;
            this.canalesAudio = ECanalesAudio.Mono_1;
            this.formatoAudio = EFormatoAudio.aac;
            this.bitRateAudio = EBitrateAudio._8Kbs;
            this.frecuenciaMuestreo = EFrecuenciaMuestreoAudio._22050;
        }

        #endregion
    }

    /// <summary>
    /// Holds no state; each call builds its own ProcessStartInfo, so calls share nothing through
    /// this class.
    /// </summary>
    public static class ConversorVideo
    {
        /// <summary>
        /// Placeholders: 0 input, 1 container, 2 " -s size", 3 " -r fps", 4 " -ac channels" (each
        /// left out when the source's value is kept), 5 sample rate, 6 audio codec, 7 audio
        /// bitrate, 8 video codec, 9 output. The paths are quoted so spaces
        /// survive, but a path containing a quote character will break the arguments.
        /// </summary>
        private const string kParametrosConversionFfmpegVideo = "-i \"{0}\" -f {1}{2}{3}{4} -ar {5} -acodec {6} -ab {7} -vcodec {8} \"{9}\"";

        /// <summary>
        /// Blocks the calling thread until FFmpeg exits and returns its exit code, which by
        /// FFmpeg's convention is 0 on success. The argument string is built first, so an invalid
        /// option throws before anything is started.
        /// </summary>
        public static int ConvertirVideo(string rutaFicheroOrigen, string rutaFicheroDestino,
            OpcionesConversionVideo opciones)
        {
            ProcessStartInfo unProcessStartInfo = new ProcessStartInfo();
            Process unProcess = null;
            int codigoRetorno;

            // FFmpeg is looked for in the ffmpeg folder beside the program.
            unProcessStartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory +
                "\\\\ffmpeg\\\\ffmpeg.exe";

            unProcessStartInfo.Arguments = CrearCadenaArgumentosFfmpeg(rutaFicheroOrigen, rutaFicheroDestino, opciones);
            // CreateNoWindow only takes effect with UseShellExecute off. The output streams are
            // not redirected, so FFmpeg's messages are never read.
            unProcessStartInfo.UseShellExecute = false;
            unProcessStartInfo.CreateNoWindow = true;
            // Process.Start throws if ffmpeg.exe can't be started. ExitCode is read after
            // WaitForExit and before the using block releases the process.
            using (unProcess = Process.Start(unProcessStartInfo))
            {
                unProcess.WaitForExit();
                codigoRetorno = unProcess.ExitCode;
            }

            return (codigoRetorno);
        }

        /// <summary>
        /// Eight switches turn the options into FFmpeg text. Their default branches throw a plain
        /// Exception and are reached only by values cast outside an enum's members. Size, frame
        /// rate and channels can come out null, which means their flag is left out.
        /// </summary>
        private static string CrearCadenaArgumentosFfmpeg(string rutaFicheroOrigen, string rutaFicheroDestino,
            OpcionesConversionVideo unasOpcionesConversion)
        {
            string formatoVideo;
            string codecVideo;
            string tamanyoVideo;
            string frameRate;
            string formatoAudio;
            string bitRateAudio;
            string frecuenciaMuestreo;
            string canales;

            switch (unasOpcionesConversion.formatoVideo)
            {
                case EFormatoVideo._3gp: formatoVideo = "3gp"; break;
                case EFormatoVideo._3gp2: formatoVideo = "3g2"; break;
                case EFormatoVideo.avi: formatoVideo = "avi"; break;
                case EFormatoVideo.flv: formatoVideo = "flv"; break;
                case EFormatoVideo.mov: formatoVideo = "mov"; break;
                case EFormatoVideo.mp4: formatoVideo ="mp4"; break;
                case EFormatoVideo.mpeg: formatoVideo = "mpeg"; break;
                case EFormatoVideo.mpeg1: formatoVideo = "mpeg1video"; break;
                case EFormatoVideo.mpeg2: formatoVideo = "mpeg2video"; break;
                default: 
                    throw new Exception("El formato de video " + unasOpcionesConversion.formatoVideo.ToString() + " no está implementado para convertir");
            }

            switch (unasOpcionesConversion.codecVideo)
            {
                case ECodecVideo.flv: codecVideo = "flv"; break;
                case ECodecVideo.h263: codecVideo = "h263"; break;
                case ECodecVideo.h264: codecVideo = "h264"; break;
                case ECodecVideo.mpeg1video: codecVideo = "mpeg1video"; break;
                case ECodecVideo.mpeg2video: codecVideo = "mpeg2video"; break;
                case ECodecVideo.mpeg4: codecVideo = "mpeg4"; break;
                case ECodecVideo.wmv1: codecVideo = "wmv1"; break;
                case ECodecVideo.wmv2: codecVideo = "wmv2"; break;
                default:
                    throw new Exception("El codec de video " + unasOpcionesConversion.codecVideo.ToString() + " no está implementado para convertir");
            }

            switch(unasOpcionesConversion.tamanyoVideo)
            {
                case ETamanyoVideo.sqcif: tamanyoVideo = "sqcif"; break;
                case ETamanyoVideo.qcif: tamanyoVideo = "qcif"; break;
                case ETamanyoVideo.cif: tamanyoVideo = "cif"; break;
                case ETamanyoVideo._4cif: tamanyoVideo = "4cif"; break;
                case ETamanyoVideo.qqvga: tamanyoVideo = "qqvga"; break;
                case ETamanyoVideo.qvga: tamanyoVideo = "qvga"; break;
                case ETamanyoVideo.vga: tamanyoVideo = "vga"; break;
                case ETamanyoVideo.svga: tamanyoVideo = "svga"; break;
                case ETamanyoVideo.xga: tamanyoVideo = "xga"; break;
                case ETamanyoVideo.uxga: tamanyoVideo = "uxga"; break;
                case ETamanyoVideo.qxga: tamanyoVideo = "qxga"; break;
                case ETamanyoVideo.sxga: tamanyoVideo = "sxga"; break;
                case ETamanyoVideo.qsxga: tamanyoVideo = "qsxga"; break;
                case ETamanyoVideo.hsxga: tamanyoVideo = "hsxga"; break;
                case ETamanyoVideo.wvga: tamanyoVideo = "wvga"; break;
                case ETamanyoVideo.wxga: tamanyoVideo = "wxga"; break;
                case ETamanyoVideo.wsxga: tamanyoVideo = "wsxga"; break;
                case ETamanyoVideo.wuxga: tamanyoVideo = "wuxga"; break;
                case ETamanyoVideo.woxga: tamanyoVideo = "woxga"; break;
                case ETamanyoVideo.wqsxga: tamanyoVideo = "wqsxga"; break;
                case ETamanyoVideo.wquxga: tamanyoVideo = "wquxga"; break;
                case ETamanyoVideo.whsxga: tamanyoVideo = "whsxga"; break;
                case ETamanyoVideo.whuxga: tamanyoVideo = "whuxga"; break;
                case ETamanyoVideo.cga: tamanyoVideo = "cga"; break;
                case ETamanyoVideo.ega: tamanyoVideo = "ega"; break;
                case ETamanyoVideo.hd480: tamanyoVideo = "hd480"; break;
                case ETamanyoVideo.hd720: tamanyoVideo = "hd720"; break;
                case ETamanyoVideo.hd1080: tamanyoVideo = "hd1080"; break;
                // For example, anchoVideo 640 and altoVideo 360 give 640x360. The values are not
                // checked, so the defaults 0 and 0 give 0x0.
                case ETamanyoVideo.personalizado: 
                    tamanyoVideo = unasOpcionesConversion.anchoVideo.ToString() + "x" + unasOpcionesConversion.altoVideo.ToString();
                    break;
                case ETamanyoVideo.ancho_alto: tamanyoVideo = null; break;
                default: 
                    throw new Exception("El tamaño de video " + unasOpcionesConversion.tamanyoVideo.ToString() + " no está implementado para convertir");
            }

            switch (unasOpcionesConversion.frameRate)
            {
                case EFrameRateVideo._8fps: frameRate = "8"; break;
                case EFrameRateVideo._10fps: frameRate = "10"; break;
                case EFrameRateVideo._12fps: frameRate = "12"; break;
                case EFrameRateVideo._15fps: frameRate = "15"; break;
                case EFrameRateVideo._30fps: frameRate = "30"; break;
                case EFrameRateVideo.original: frameRate = null; break;
                default:
                    throw new Exception("El frame rate de " + unasOpcionesConversion.frameRate + " no está implementado para convertir");
            }

            switch (unasOpcionesConversion.canalesAudio)
            {
                case ECanalesAudio.Mono_1: canales = "1"; break;
                case ECanalesAudio.Stereo_2: canales = "2"; break;
                case ECanalesAudio.Multi_4: canales = "4"; break;
                case ECanalesAudio.original: canales = null; break;
                default: throw new Exception("El número de canales de audio " + unasOpcionesConversion.canalesAudio.ToString() + " no está permitido");
            }

            // This text ends up after -acodec in the template, not after -f.
            switch (unasOpcionesConversion.formatoAudio)
            {
                case EFormatoAudio.mp3: formatoAudio = "mp3"; break;
                case EFormatoAudio.aac: formatoAudio = "aac"; break;
                case EFormatoAudio.amr: formatoAudio = "amr"; break;
                case EFormatoAudio.wav: formatoAudio = "wav"; break;
                default:
                    throw new Exception("El formato de audio " + unasOpcionesConversion.formatoAudio.ToString() + " no está implementado para convertir");
            }

            switch (unasOpcionesConversion.bitRateAudio)
            {
                case EBitrateAudio._8Kbs: bitRateAudio = "8Kb"; break;
                case EBitrateAudio._12Kbs: bitRateAudio = "12Kb"; break;
                case EBitrateAudio._16Kbs: bitRateAudio = "16Kb"; break;
                case EBitrateAudio._24Kbs: bitRateAudio = "24Kb"; break;
                case EBitrateAudio._32Kbs: bitRateAudio = "32Kb"; break;
                case EBitrateAudio._48Kbs: bitRateAudio = "48Kb"; break;
                case EBitrateAudio._64Kbs: bitRateAudio = "64Kb"; break;
                case EBitrateAudio._92Kbs: bitRateAudio = "92Kb"; break;
                case EBitrateAudio._128Kbs: bitRateAudio = "128Kb"; break;
                case EBitrateAudio._192Kbs: bitRateAudio = "192Kb"; break;
                case EBitrateAudio._256Kbs: bitRateAudio = "256Kb"; break;
                case EBitrateAudio._320Kbs: bitRateAudio = "320Kb"; break;
                case EBitrateAudio._4_75Kbs: bitRateAudio = "4.75Kb"; break;
                case EBitrateAudio._5_15Kbs: bitRateAudio = "5.15Kb"; break;
                case EBitrateAudio._5_9Kbs: bitRateAudio = "5.9Kb"; break;
                case EBitrateAudio._6_7Kbs: bitRateAudio = "6.7Kb"; break;
                case EBitrateAudio._7_4Kbs: bitRateAudio = "7.4Kb"; break;
                case EBitrateAudio._7_95Kbs: bitRateAudio = "7.95Kb"; break;
                case EBitrateAudio._10_2Kbs: bitRateAudio = "10.2Kb"; break;
                case EBitrateAudio._12_2Kbs: bitRateAudio = "12.2Kb"; break;
                default:
                    throw new Exception("El bitrate" + unasOpcionesConversion.bitRateAudio.ToString() + " no está permitido");
            }

            switch (unasOpcionesConversion.frecuenciaMuestreo)
            {
                case EFrecuenciaMuestreoAudio._8000: frecuenciaMuestreo = "8000"; break;
                case EFrecuenciaMuestreoAudio._22050: frecuenciaMuestreo = "22050"; break;
                case EFrecuenciaMuestreoAudio._32000: frecuenciaMuestreo = "32000"; break;
                case EFrecuenciaMuestreoAudio._44100: frecuenciaMuestreo = "44100"; break;
                default: 
                    throw new Exception("La frecuencia de muestreo " + unasOpcionesConversion.frecuenciaMuestreo + " no está permitida");
            }

            // With the defaults and paths a.avi and b.3gp this gives -i "a.avi" -f 3gp -s qcif -r
            // 10 -ac 1 -ar 22050 -acodec aac -ab 8Kb -vcodec h263 "b.3gp". Each optional part
            // brings its own leading space, so a dropped one leaves no double space behind.
            return string.Format(kParametrosConversionFfmpegVideo, rutaFicheroOrigen, formatoVideo,
                tamanyoVideo == null ? "" : " -s " + tamanyoVideo, frameRate == null ? "" : " -r " + frameRate,
                canales == null ? "" : " -ac " + canales, frecuenciaMuestreo, formatoAudio, bitRateAudio, codecVideo, rutaFicheroDestino);
        }
    }
}
