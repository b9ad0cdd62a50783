/*
 * Loads the program's settings from an XML file into a typed dataset once, on first use, and
 * exposes them as static properties that read and write the first row of one of two tables,
 * ARRANQUE or INSTALACION_EN_RED. If the file is missing or cannot be read, one blank row is added
 * to each table and the file is written, so later starts find a file to load. Every getter and
 * setter first adds a row when its table is empty, so indexing row 0 cannot fail for lack of rows.
 * Setters change only the dataset in memory; nothing reaches disk until GuardarConfiguracion is
 * called.
 */
using Microsoft.Win32;
using System.IO;

namespace RalmeTec
{
    /// <summary>
    /// The class holds no state besides the dataset, so every property and GuardarConfiguracion
    /// work on the same in-memory rows for the life of the process.
    /// </summary>
    public static class Configuracion
    {
        /// <summary>
        /// Dataset que guarda la configuración
        /// </summary>
        static private RalmeTec.Datasets.DsConfiguracionZalleDex dsConfiguracion;

        #region Constructor estático
        /// <summary>
        /// Siempre se define todo en un constructor estático que se llama
        /// automáticamente antes de acceder a un miembro de una clase
        /// </summary>
        static Configuracion()
        {
            // One try covers creating the dataset, reading the file and writing a new one, so a
            // file that fails to parse falls into the same recovery path as a failed write.
            try
            {
                dsConfiguracion = new RalmeTec.Datasets.DsConfiguracionZalleDex();
                if (File.Exists(Constantes.kRutasFicheros.kRutaFicheroXMLConfiguracion))
                {
                    // Loads whatever rows the file holds into the typed tables; no row is added on
                    // this path, which is why the properties still check for an empty table before
                    // indexing.
                    dsConfiguracion.ReadXml(Constantes.kRutasFicheros.kRutaFicheroXMLConfiguracion);
                }
                else
                {
                    // With no file yet, one fresh row per table gives the properties a row 0 to
                    // use, and the file is written at once so the next start takes the read path
                    // instead.
                    dsConfiguracion.ARRANQUE.AddARRANQUERow(dsConfiguracion.ARRANQUE.NewARRANQUERow());
                    dsConfiguracion.INSTALACION_EN_RED.AddINSTALACION_EN_REDRow
                        (dsConfiguracion.INSTALACION_EN_RED.NewINSTALACION_EN_REDRow());
                    dsConfiguracion.WriteXml(Constantes.kRutasFicheros.kRutaFicheroXMLConfiguracion);
                }
            }
            catch
            {
                // Recovery after any failure above: add the blank rows and try to write the file
                // again; a second failure is swallowed so the static constructor itself never
                // throws.
                try
                {
                    dsConfiguracion.ARRANQUE.AddARRANQUERow(dsConfiguracion.ARRANQUE.NewARRANQUERow());
                    dsConfiguracion.INSTALACION_EN_RED.AddINSTALACION_EN_REDRow
                        (dsConfiguracion.INSTALACION_EN_RED.NewINSTALACION_EN_REDRow());
                    dsConfiguracion.WriteXml(Constantes.kRutasFicheros.kRutaFicheroXMLConfiguracion);
                }
                catch { }
            }
        }
        #endregion

        #region Propiedades
        public static bool Autoarranque
        {
            get
            {
                // A table can be empty when the loaded file had no ARRANQUE row, so a blank row is
                // created on demand before row 0 is read; the same guard opens every getter and
                // setter below.
                if (dsConfiguracion.ARRANQUE.Count == 0)
                {
                    dsConfiguracion.ARRANQUE.AddARRANQUERow(dsConfiguracion.ARRANQUE.NewARRANQUERow());
                }
                return dsConfiguracion.ARRANQUE[0].autoarranque;
            }
            set
            {
                if (dsConfiguracion.ARRANQUE.Count == 0)
                {
                    dsConfiguracion.ARRANQUE.AddARRANQUERow(dsConfiguracion.ARRANQUE.NewARRANQUERow());
                }
                // The new value lives only in memory; it is lost at exit unless
                // GuardarConfiguracion runs afterwards.
                dsConfiguracion.ARRANQUE[0].autoarranque = value;
            }
        }

        public static bool ArranqueMinimizado
        {
            get
            {
                if (dsConfiguracion.ARRANQUE.Count == 0)
                {
                    dsConfiguracion.ARRANQUE.AddARRANQUERow(dsConfiguracion.ARRANQUE.NewARRANQUERow());
                }
                return dsConfiguracion.ARRANQUE[0].minimizado;
            }
            set
            {
                if (dsConfiguracion.ARRANQUE.Count == 0)
                {
                    dsConfiguracion.ARRANQUE.AddARRANQUERow(dsConfiguracion.ARRANQUE.NewARRANQUERow());
                }
                dsConfiguracion.ARRANQUE[0].minimizado = value;
            }
        }

        public static string UrlConexion
        {
            get
            {
                if (dsConfiguracion.INSTALACION_EN_RED.Count == 0)
                {
                    dsConfiguracion.INSTALACION_EN_RED.AddINSTALACION_EN_REDRow
                        (dsConfiguracion.INSTALACION_EN_RED.NewINSTALACION_EN_REDRow());
                }
                return dsConfiguracion.INSTALACION_EN_RED[0].urlConexion;
            }
            set
            {
                if (dsConfiguracion.INSTALACION_EN_RED.Count == 0)
                {
                    dsConfiguracion.INSTALACION_EN_RED.AddINSTALACION_EN_REDRow
                        (dsConfiguracion.INSTALACION_EN_RED.NewINSTALACION_EN_REDRow());
                }
                dsConfiguracion.INSTALACION_EN_RED[0].urlConexion = value;
            }
        }

        public static string GuidInstalacion
        {
            get
            {
                if (dsConfiguracion.INSTALACION_EN_RED.Count == 0)
                {
                    dsConfiguracion.INSTALACION_EN_RED.AddINSTALACION_EN_REDRow
                        (dsConfiguracion.INSTALACION_EN_RED.NewINSTALACION_EN_REDRow());
                }

                // A null guid is returned as an empty string, so callers get "" rather than null
                // when no identifier has been stored.
                if (dsConfiguracion.INSTALACION_EN_RED[0].guid != null)
                    return dsConfiguracion.INSTALACION_EN_RED[0].guid;
                else
                    return "";
            }
            set
            {
                if (dsConfiguracion.INSTALACION_EN_RED.Count == 0)
                {
                    dsConfiguracion.INSTALACION_EN_RED.AddINSTALACION_EN_REDRow
                        (dsConfiguracion.INSTALACION_EN_RED.NewINSTALACION_EN_REDRow());
                }
                dsConfiguracion.INSTALACION_EN_RED[0].guid = value;
            }
        }

        public static string NombreInstalacion
        {
            get
            {
                if (dsConfiguracion.INSTALACION_EN_RED.Count == 0)
                {
                    dsConfiguracion.INSTALACION_EN_RED.AddINSTALACION_EN_REDRow
                        (dsConfiguracion.INSTALACION_EN_RED.NewINSTALACION_EN_REDRow());
                }
                return dsConfiguracion.INSTALACION_EN_RED[0].nombreInstalacion;
            }
            set
            {
                if (dsConfiguracion.INSTALACION_EN_RED.Count == 0)
                {
                    dsConfiguracion.INSTALACION_EN_RED.AddINSTALACION_EN_REDRow
                        (dsConfiguracion.INSTALACION_EN_RED.NewINSTALACION_EN_REDRow());
                }
                dsConfiguracion.INSTALACION_EN_RED[0].nombreInstalacion = value;
            }
        }

        public static int SegundosComprobaciones
        {
            get
            {
                if (dsConfiguracion.INSTALACION_EN_RED.Count == 0)
                {
                    dsConfiguracion.INSTALACION_EN_RED.AddINSTALACION_EN_REDRow
                        (dsConfiguracion.INSTALACION_EN_RED.NewINSTALACION_EN_REDRow());
                }
                // The value is read as a whole number of seconds from the segComprobaciones column
                // of the same INSTALACION_EN_RED row as the connection settings.
                return dsConfiguracion.INSTALACION_EN_RED[0].segComprobaciones;
            }
            set
            {
                if (dsConfiguracion.INSTALACION_EN_RED.Count == 0)
                {
                    dsConfiguracion.INSTALACION_EN_RED.AddINSTALACION_EN_REDRow
                        (dsConfiguracion.INSTALACION_EN_RED.NewINSTALACION_EN_REDRow());
                }
                dsConfiguracion.INSTALACION_EN_RED[0].segComprobaciones = value;
            }
        }

        public static string Usuario
        {
            get
            {
                if (dsConfiguracion.INSTALACION_EN_RED.Count == 0)
                {
                    dsConfiguracion.INSTALACION_EN_RED.AddINSTALACION_EN_REDRow
                        (dsConfiguracion.INSTALACION_EN_RED.NewINSTALACION_EN_REDRow());
                }
                return dsConfiguracion.INSTALACION_EN_RED[0].usuario;
            }
            set 
            {
                if (dsConfiguracion.INSTALACION_EN_RED.Count == 0)
                {
                    dsConfiguracion.INSTALACION_EN_RED.AddINSTALACION_EN_REDRow
                        (dsConfiguracion.INSTALACION_EN_RED.NewINSTALACION_EN_REDRow());
                }
                dsConfiguracion.INSTALACION_EN_RED[0].usuario = value;
            }
        }

        /// <summary>
        /// Held in the same INSTALACION_EN_RED row as the user name and written to the same XML
        /// file as every other setting when GuardarConfiguracion runs.
        /// </summary>
        public static string Password
        {
            get
            {
                if (dsConfiguracion.INSTALACION_EN_RED.Count == 0)
                {
                    dsConfiguracion.INSTALACION_EN_RED.AddINSTALACION_EN_REDRow
                        (dsConfiguracion.INSTALACION_EN_RED.NewINSTALACION_EN_REDRow());
                }
                return dsConfiguracion.INSTALACION_EN_RED[0].password;
            }
            set
            {
                if (dsConfiguracion.INSTALACION_EN_RED.Count == 0)
                {
                    dsConfiguracion.INSTALACION_EN_RED.AddINSTALACION_EN_REDRow
                        (dsConfiguracion.INSTALACION_EN_RED.NewINSTALACION_EN_REDRow());
                }
                dsConfiguracion.INSTALACION_EN_RED[0].password = value;
            }
        }

        #endregion

        #region Métodos privados
        #endregion

        #region métodos públicos
        public static void GuardarConfiguracion()
        {
            // Writes the whole dataset, both tables, over the configuration file; unlike the
            // static constructor, any exception here reaches the caller.
            dsConfiguracion.WriteXml(Constantes.kRutasFicheros.kRutaFicheroXMLConfiguracion);
        }
        #endregion
    }
}
