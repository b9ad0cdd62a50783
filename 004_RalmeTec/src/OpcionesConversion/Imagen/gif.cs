using System.Drawing.Imaging;
using ConversorMultimediaFfmpeg.Imagen;

namespace RalmeTec.OpcionesConversion.Imagen
{
    /// <summary>
    /// Conversión a imagen-gif conservando tamaño y resolución.
    /// </summary>
    public class gif : OpcionesConversionImagen
    {
        public gif()
        {
            formatoImagen = ImageFormat.Gif;
        }
    }
}
