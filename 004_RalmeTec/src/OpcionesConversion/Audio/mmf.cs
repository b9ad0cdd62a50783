using ConversorMultimediaFfmpeg.Audio;

namespace RalmeTec.OpcionesConversion.Audio
{
    /// <summary>
    /// Conversión a audio-mmf con los mismos datos que el MC mientras no se reciba el XML con las opciones avanzadas.
    /// </summary>
    public class mmf : OpcionesConversionAudio
    {
        public mmf()
        {
            formatoAudio = EFormatoAudio.mmf;
            bitRate = EBitrate._64Kbs;
            frecuenciaMuestreo = EFrecuenciaMuestreo._8000;
            canalesAudio = ECanalesAudio.Mono_1;
        }
    }
}
