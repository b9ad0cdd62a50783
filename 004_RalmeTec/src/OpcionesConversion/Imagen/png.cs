using System.Drawing.Imaging;
using ConversorMultimediaFfmpeg.Imagen;

namespace RalmeTec.OpcionesConversion.Imagen
{
    /// <summary>
    /// Conversión a imagen-png conservando tamaño y resolución.
    /// </summary>
    public class png : OpcionesConversionImagen
    {
        public png()
        {
            formatoImagen = ImageFormat.Png;
        }
    }
}
