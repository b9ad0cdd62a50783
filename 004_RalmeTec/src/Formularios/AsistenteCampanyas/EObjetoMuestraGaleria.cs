namespace RalmeTec.Formularios.AsistenteCampanyas
{
    /// <summary>
    /// Tipo de objetos que muestra la galería.
    /// </summary>
    public enum EObjetoMuestraGaleria
    {
        Video,
        Audio,
        Imagen,
        Texto,
        Java,
        Todos
    }
}
