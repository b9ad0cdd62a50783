using ConversorMultimediaFfmpeg.Audio;

namespace RalmeTec.OpcionesConversion.Audio
{
    /// <summary>
    /// Conversión a audio-aac con los mismos datos que el MC mientras no se reciba el XML con las opciones avanzadas.
    /// </summary>
    public class aac : OpcionesConversionAudio
    {
        public aac()
        {
            formatoAudio = EFormatoAudio.aac;
            bitRate = EBitrate._128Kbs;
            frecuenciaMuestreo = EFrecuenciaMuestreo._44100;
            canalesAudio = ECanalesAudio.original;
        }
    }
}
