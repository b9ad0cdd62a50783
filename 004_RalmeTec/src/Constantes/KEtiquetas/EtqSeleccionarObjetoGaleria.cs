using System;

namespace RalmeTec.Constantes.KEtiquetas
{
    /// <summary>
    /// Etiquetas usadas para el formulario de selección de objetos de la galería.
    /// </summary>
    public class EtqSeleccionarObjetoGaleria
    {
        /// <summary>
        /// Muestra todo.
        /// </summary>
        public const String kTituloMuestraTodo = "Seleccionar objeto de la galería";
        /// <summary>
        /// Muestra vídeos.
        /// </summary>
        public const String kTituloMuestraVideo =
                "Seleccionar vídeo de la galería";
        /// <summary>
        /// Muestra audios.
        /// </summary>
        public const String kTituloMuestraAudio =
                "Seleccionar audio de la galería";
        /// <summary>
        /// Muestra imágenes.
        /// </summary>
        public const String kTituloMuestraImagen =
                "Seleccionar imagen de la galería";
        /// <summary>
        /// Muestra textos.
        /// </summary>
        public const String kTituloMuestraTexto =
                "Seleccionar texto de la galería";
        /// <summary>
        /// Muestra javas.
        /// </summary>
        public const String kTituloMuestraJava = 
                "Seleccionar java de la galería";
        /// <summary>
        /// Todos.
        /// </summary>
        public const String kEtqContaTodos = "Objetos: {0} elemento(s)";
        /// <summary>
        /// Vídeos.
        /// </summary>
        public const String kEtqContaVideos = "Videos: {0} elemento(s)";
        /// <summary>
        /// Audios.
        /// </summary>
        public const String kEtqContaAudios = "Audios: {0} elemento(s)";
        /// <summary>
        /// Imágenes.
        /// </summary>
        public const String kEtqContaImagenes = "Imágenes: {0} elemento(s)";
        /// <summary>
        /// Textos.
        /// </summary>
        public const String kEtqContaTextos = "Textos: {0} elemento(s)";
        /// <summary>
        /// Javas.
        /// </summary>
        public const String kEtqContaJavas = "Javas: {0} elemento(s)";

    }
}
