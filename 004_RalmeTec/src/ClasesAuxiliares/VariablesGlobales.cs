using RalmeTec.Datasets;

namespace RalmeTec.ClasesAuxiliares
{
    /// <summary>
    /// Datos compartidos entre ventanas.
    /// </summary>
    public static class VariablesGlobales
    {
        /// <summary>
        /// La campaña que arma el asistente, con una sola fila mientras alguno de sus pasos está
        /// abierto (nueva, o cargada de la base de datos por FrmGestionarCampanya para editarla).
        /// </summary>
        public static DsAsistenteCampanya.CAMPANYADataTable dtCampanyaAsistente;
    }
}
