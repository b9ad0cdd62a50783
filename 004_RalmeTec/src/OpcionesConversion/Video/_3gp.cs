using ConversorMultimediaFfmpeg.Video;

namespace RalmeTec.OpcionesConversion.Video
{
    /// <summary>
    /// Conversión a video-3gp con los mismos datos que el MC mientras no se reciba el XML con las opciones avanzadas.
    /// </summary>
    public class _3gp : OpcionesConversionVideo
    {
        public _3gp()
        {
            formatoVideo = EFormatoVideo._3gp;
            codecVideo = ECodecVideo.h263;
            tamanyoVideo = ETamanyoVideo.qcif;
            frameRate = EFrameRateVideo._10fps;
            canalesAudio = ECanalesAudio.Mono_1;
            formatoAudio = EFormatoAudio.aac;
            bitRateAudio = EBitrateAudio._32Kbs;
            frecuenciaMuestreo = EFrecuenciaMuestreoAudio._22050;
        }
    }
}
