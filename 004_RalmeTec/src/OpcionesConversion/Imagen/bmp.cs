using System.Drawing.Imaging;
using ConversorMultimediaFfmpeg.Imagen;

namespace RalmeTec.OpcionesConversion.Imagen
{
    /// <summary>
    /// Conversión a imagen-bmp conservando tamaño y resolución.
    /// </summary>
    public class bmp : OpcionesConversionImagen
    {
        public bmp()
        {
            formatoImagen = ImageFormat.Bmp;
        }
    }
}
