/*
 * Converts image files with System.Drawing. When both size and resolution are Original,
 * ConvertirImagen takes a short path that loads the source and saves it again in the requested
 * ImageFormat. Otherwise it redraws the source with high-quality bicubic scaling onto a new 24-bit
 * bitmap of the chosen size, caps the requested DPI at that bitmap's own, and saves the result.
 * Both paths create the destination folder when it is missing, and they dispose every image they
 * opened even when an exception is rethrown.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace ConversorMultimediaFfmpeg.Imagen
{
    public enum ETamanyoImagen
    {
        Original,
        Personalizado
    }

    /// <summary>
    /// This only picks the path in ConvertirImagen: a Personalizado value in either enum sends the
    /// image through the redraw, where valorResolucion is applied even when resolucion is Original.
    /// </summary>
    public enum EResolucionImagen
    {
        Original,
        Personalizado
    }

    /// <summary>
    /// Options for ConvertirImagen. ancho and alto are the output size when tamanyo is
    /// Personalizado, so they must be positive then; with Original the source's size is kept.
    /// </summary>
    public class OpcionesConversionImagen
    {
        #region campos

        public ImageFormat formatoImagen;
        public ETamanyoImagen tamanyo;
        public EResolucionImagen resolucion;
        public int ancho;
        public int alto;
        /// <summary>
        /// The requested DPI for both axes, 150 by default. ConvertirImagen writes the capped value
        /// back into this field, so the caller's object keeps that value afterwards.
        /// </summary>
        public int valorResolucion;

        #endregion

        #region constructor

        /// <summary>
        /// With these defaults the short path is taken and the image is only re-encoded as JPEG.
        /// </summary>
        public OpcionesConversionImagen()
        {
            formatoImagen = ImageFormat.Jpeg;
            tamanyo = ETamanyoImagen.Original;
            resolucion = EResolucionImagen.Original;
            ancho = 0;
            alto = 0;
            valorResolucion = 150;
        }

        #endregion
    }

    public static class ConversorImagen
    {
        #region métodos

        /// <summary>
        /// Nothing is returned; failures come out as exceptions from loading, drawing or saving.
        /// </summary>
        public static void ConvertirImagen(string rutaFicheroOrigen, string rutaFicheroDestino,
            OpcionesConversionImagen opciones)
        {
            Image imagenOriginal = null;
            Image imagenPreview = null;
            Bitmap imagenFinal = null;
            Graphics unGraphics = null;

            if (opciones.tamanyo == ETamanyoImagen.Original && opciones.resolucion == EResolucionImagen.Original)
            {
                ConvertirImagenConservandoTamanyoYResolucion(rutaFicheroOrigen, rutaFicheroDestino,
                    opciones.formatoImagen);
            }
            else
            {
                try
                {
                    // The source is loaded twice: imagenOriginal gives the dimensions and
                    // imagenPreview is what gets drawn. Image.FromFile keeps the file locked until
                    // each image is disposed in finally.
                    imagenOriginal = Image.FromFile(rutaFicheroOrigen);
                    imagenPreview = Image.FromFile(rutaFicheroOrigen);
                    // With tamanyo Original the source's size is kept; a Personalizado size throws
                    // ArgumentException if ancho or alto is zero or negative, their default value.
                    int ancho = opciones.tamanyo == ETamanyoImagen.Original ? imagenOriginal.Width : opciones.ancho;
                    int alto = opciones.tamanyo == ETamanyoImagen.Original ? imagenOriginal.Height : opciones.alto;
                    // Format24bppRgb has no alpha channel, so any transparency in the source is
                    // not kept.
                    imagenFinal = new Bitmap(ancho, alto, PixelFormat.Format24bppRgb);

                    // The requested DPI is clamped to the new bitmap's horizontal and then
                    // vertical resolution, e.g. asking for 300 on a 96 DPI bitmap gives 96, while
                    // 72 stays 72. A bitmap that reports no resolution (0 under libgdiplus) caps
                    // nothing, as SetResolution refuses 0.
                    opciones.valorResolucion = opciones.valorResolucion <= Convert.ToInt32(imagenFinal.HorizontalResolution) || imagenFinal.HorizontalResolution == 0 ? 
                        opciones.valorResolucion : Convert.ToInt32(imagenFinal.HorizontalResolution);
                    opciones.valorResolucion = opciones.valorResolucion <= Convert.ToInt32(imagenFinal.VerticalResolution) || imagenFinal.VerticalResolution == 0 ? 
                        opciones.valorResolucion : Convert.ToInt32(imagenFinal.VerticalResolution);

                    imagenFinal.SetResolution(opciones.valorResolucion, opciones.valorResolucion);
                    unGraphics = Graphics.FromImage(imagenFinal);
                    // These quality settings only affect the DrawImage call below, so they have to
                    // be set before it.
                    unGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                    unGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    unGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

                    // The whole source rectangle is mapped onto the whole target, so a
                    // Personalizado size with another aspect ratio stretches the picture, e.g.
                    // 400x300 drawn into 200x200.
                    unGraphics.DrawImage(imagenPreview, new System.Drawing.Rectangle(0, 0, ancho, alto),
                        new System.Drawing.Rectangle(0, 0, imagenOriginal.Width, imagenOriginal.Height), GraphicsUnit.Pixel);

                    // The folder is made before Save so the file has a directory to be written
                    // into.
                    if(!Directory.Exists(Path.GetDirectoryName(rutaFicheroDestino)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(rutaFicheroDestino));
                    }

                    // Backslashes are swapped for the platform separator, so Windows-style paths
                    // also save where the separator is '/'.
                    imagenFinal.Save(rutaFicheroDestino.Replace('\\', Path.DirectorySeparatorChar), opciones.formatoImagen);
                }
                catch (Exception exc)
                {
                    throw exc;
                }
                finally
                {
                    // Each object is disposed only if it was created, because an exception can
                    // leave the later ones null.
                    if (imagenOriginal != null)
                        imagenOriginal.Dispose();
                    if (imagenPreview != null)
                        imagenPreview.Dispose();
                    if (imagenFinal != null)
                        imagenFinal.Dispose();
                    if (unGraphics != null)
                        unGraphics.Dispose();
                }
            }
        }

        /// <summary>
        /// Re-encodes without resizing or redrawing: the loaded image is saved straight into the
        /// new format.
        /// </summary>
        private static void ConvertirImagenConservandoTamanyoYResolucion(string rutaFicheroOrigen, string rutaFicheroDestino,
            ImageFormat formatoDestinoImagen)
        {
            Image imagenOriginal = null;

            try
            {
                imagenOriginal = Image.FromFile(rutaFicheroOrigen);

                if (!Directory.Exists(Path.GetDirectoryName(rutaFicheroDestino)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(rutaFicheroDestino));
                }

                imagenOriginal.Save(rutaFicheroDestino.Replace('\\', Path.DirectorySeparatorChar), formatoDestinoImagen);
            }
            catch(Exception exc)
            {
                throw exc;
            }
            finally
            {
                if (imagenOriginal != null)
                    imagenOriginal.Dispose();
            }
        }

        #endregion
    }
}
