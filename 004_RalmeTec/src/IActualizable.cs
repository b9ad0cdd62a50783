namespace RalmeTec
{
    /// <summary>
    /// Lo implementa quien muestra las campañas para que el asistente le avise de que ha cambiado
    /// </summary>
    public interface IActualizable
    {
        void ActualizarContenidoCampanyas();
    }
}
