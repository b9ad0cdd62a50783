using ConversorMultimediaFfmpeg.Audio;

namespace RalmeTec.OpcionesConversion.Audio
{
    /// <summary>
    /// Conversión a audio-mp3 con los mismos datos que el MC mientras no se reciba el XML con las opciones avanzadas.
    /// </summary>
    public class mp3 : OpcionesConversionAudio
    {
        public mp3()
        {
            formatoAudio = EFormatoAudio.mp3;
            bitRate = EBitrate._128Kbs;
            frecuenciaMuestreo = EFrecuenciaMuestreo._44100;
            canalesAudio = ECanalesAudio.original;
        }
    }
}
