using ConversorMultimediaFfmpeg.Audio;

namespace RalmeTec.OpcionesConversion.Audio
{
    /// <summary>
    /// Conversión a audio-wav-pcm_16_S con los mismos datos que el MC mientras no se reciba el XML con las opciones avanzadas.
    /// </summary>
    public class wav : OpcionesConversionAudio
    {
        public wav()
        {
            formatoAudio = EFormatoAudio.wav;
            // A bit rate is set even though 16-bit PCM's rate follows from sample frequency and
            // channel count.
            bitRate = EBitrate._128Kbs;
            frecuenciaMuestreo = EFrecuenciaMuestreo._44100;
            // The source channel layout is kept.
            canalesAudio = ECanalesAudio.original;
        }
    }
}
