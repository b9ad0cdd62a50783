using System.Drawing.Imaging;
using ConversorMultimediaFfmpeg.Imagen;

namespace RalmeTec.OpcionesConversion.Imagen
{
    /// <summary>
    /// Conversión a imagen-jpg conservando tamaño y resolución.
    /// </summary>
    public class jpg : OpcionesConversionImagen
    {
        public jpg()
        {
            formatoImagen = ImageFormat.Jpeg;
        }
    }
}
