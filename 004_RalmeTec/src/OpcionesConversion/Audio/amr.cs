using ConversorMultimediaFfmpeg.Audio;

namespace RalmeTec.OpcionesConversion.Audio
{
    /// <summary>
    /// Conversión a audio-amr con los mismos datos que el MC mientras no se reciba el XML con las opciones avanzadas.
    /// </summary>
    public class amr : OpcionesConversionAudio
    {
        public amr()
        {
            formatoAudio = EFormatoAudio.amr;
            bitRate = EBitrate._12_2Kbs;
            frecuenciaMuestreo = EFrecuenciaMuestreo._8000;
            canalesAudio = ECanalesAudio.Mono_1;
        }
    }
}
