using ConversorMultimediaFfmpeg.Video;

namespace RalmeTec.OpcionesConversion.Video
{
    /// <summary>
    /// Conversión a video-mp4 con los mismos datos que el MC mientras no se reciba el XML con las opciones avanzadas.
    /// </summary>
    public class mp4 : OpcionesConversionVideo
    {
        public mp4()
        {
            // Container and codec are chosen independently, so the mp4 container carries
            // an mpeg4 video stream.
            formatoVideo = EFormatoVideo.mp4;
            codecVideo = ECodecVideo.mpeg4;
            tamanyoVideo = ETamanyoVideo.ancho_alto;
            // ancho_alto keeps the source's width and height, so these two are not used.
            anchoVideo = 0;
            altoVideo = 0;
            frameRate = EFrameRateVideo.original;
            canalesAudio = ECanalesAudio.original;
            formatoAudio = EFormatoAudio.aac;
            bitRateAudio = EBitrateAudio._128Kbs;
            frecuenciaMuestreo = EFrecuenciaMuestreoAudio._44100; 
        }
    }
}
