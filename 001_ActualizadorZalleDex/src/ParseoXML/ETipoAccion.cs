namespace ActualizadorZalleDex.ParseoXML
{
    /// <summary>
    /// Tipos de acción de actualización.
    /// </summary>
    public enum ETipoAccion
    {
        Download = 0,
        /// <summary>
        /// Pending actions are always written back to the config file as Move.
        /// </summary>
        Move = 1
    }
}
