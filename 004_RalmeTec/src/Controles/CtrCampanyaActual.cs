using System;
using System.Windows.Forms;
using RalmeTec.Datasets.DsEmpezarCampanyaTableAdapters;

namespace RalmeTec.Controles
{
    /// <summary>
    /// Permite mostrar la campaña actual con el detalle de los archivos que se mandarán
    /// </summary>
    public partial class CtrCampanyaActual : UserControl
    {
        private int idCampanya;

        /// <summary>
        /// Identificador de la campaña actual a mostrar
        /// </summary>
        public int IdCampanya
        {
            get { return idCampanya; }

            set
            {
                idCampanya = value;
                CargarArbolCampanya(idCampanya);
            }
        }

        public CtrCampanyaActual()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Carga la información necesaria en el árbol del control para poder visualizar el detalle
        /// de la campaña
        /// </summary>
        /// <param name="unIdCampanya">Campaña a represnetar</param>
        private void CargarArbolCampanya(int unIdCampanya)
        {
            // Only a placeholder: it is overwritten whenever a resource is picked, and it is read
            // only after that happens.
            ZalleDexCore.EnvioCampanya.TipoArchivoEnvio tipoArchivo = ZalleDexCore.EnvioCampanya.TipoArchivoEnvio.video;
            TreeNode ficheroEnviar = null;
            TreeNode nodoRaiz = null;
            TreeNode padreFichero = null;
            // Every assignment to IdCampanya rebuilds the tree, so the old nodes are removed first
            // to avoid duplicates.
            treeViewCampanya.Nodes.Clear();
            // Fills the table with the campaigns returned for the current time. ClearBeforeFill is
            // set, so the rows replace the previous load.
            taCampanya.FillByListacampanyasSiguientes(dsEmpezarCampanya1.CAMPANYA, DateTime.Now);
            //Para cada campaña vamos a pintar en el nodo su información del arbol, los diferentes recursos
            foreach (Datasets.DsEmpezarCampanya.CAMPANYARow campanya in dsEmpezarCampanya1.CAMPANYA)
            {
                //Lo primero cargaremos cuales son los diferentes videos, audios... que vamos a transmitir
                //Añadimos el texto de fecha de creacion y remitente a cada recurso que se prepara para mandar
                nodoRaiz = new TreeNode("CAMPAÑA : " + campanya.nombreCampanya + ". " + campanya.fechaInicio);
                treeViewCampanya.Nodes.Add(nodoRaiz);
                nodoRaiz.Nodes.Add("Creada el " + campanya.fechaCreacion);
                nodoRaiz.Nodes.Add("Inicio : " + campanya.fechaInicio);
                nodoRaiz.Nodes.Add("Fin : " + campanya.fechaFin);
                nodoRaiz.Nodes.Add("Remitente : " + campanya.remitente);
                nodoRaiz.Nodes.Add("Intentos de conexión con Bluetooth por timeout: " + campanya.intentosConexionDispositivo);
                nodoRaiz.Nodes.Add("Intentos de conexión con Bluetooth por error: " + campanya.intentosConexionError);
                //Creamos el nodo de ficheros que se mandarán
                ficheroEnviar = new TreeNode("Ficheros que se mandarán");
                nodoRaiz.Nodes.Add(ficheroEnviar);
                //Vamos a buscar los recurso que hemos de mandar y las prioridades respectivas, hay 5 recursos a contemplar. 
                //Si en campana hay algún recurso no null, comparamos las prioridades
                //Buscamos las prioridades por orden de prioridad mayor a menor, para ello voy comparando prioridad mayor con la anterior que he encontrado. 
                //Para realizar esta comparación usamos 2 variables de comparacion, la cota superior con un valor mayor que la prioridad maxima
                int prioridadNodoMayorAnterior = 0;
                // The ceiling 6 sits just above the highest allowed priority. Only priorities from
                // 1 to 5 can ever be picked, because each one must be above 0 and below 6.
                int prioridadNodoMayor = 6;
                // -1 means no resource was picked in this pass.
                int idNodoMayor = -1;
                //Declaramos una variable donde vamos a guardar el número de orden del recurso que añadimos al árbol.
                 int prioridad = 1;
                //A cada prioridad maxima que encontremos voy a empaquetar un recurso en el árbol
                //Eligir las 5 primerrecursos con prioridades e irlas empaquetando en el árbol. 
                for (int i = 0; i < 5; i++)
                {
                    //Si el campo videoCampanya no tiene un null significa que en la tabla @Recurso existe un video asociado a la 
                    //campaña que estamos tratando
                    if (campanya["videoCampanya"] != DBNull.Value)
                    {
                        // Each pass picks the lowest priority that is strictly above the one
                        // picked in the previous pass. For example, with video 2, audio 1 and
                        // imagen 4: pass 1 picks audio, pass 2 video, pass 3 imagen, and passes 4
                        // and 5 pick nothing. If two resources share a priority, only the first
                        // one in the order video, audio, imagen, texto, java is shown.
                        if ((campanya.prioridadVideo > prioridadNodoMayorAnterior) && (campanya.prioridadVideo < prioridadNodoMayor))
                        {
                            prioridadNodoMayor = campanya.prioridadVideo;
                            idNodoMayor = campanya.videoCampanya;
                            tipoArchivo = ZalleDexCore.EnvioCampanya.TipoArchivoEnvio.video;
                        }
                    }
                    //Si el campo audioCampanya no tiene un null significa que en la tabla @Recurso existe un audio asociado a la 
                    //campaña que estamos tratando
                    if (campanya["audioCampanya"] != DBNull.Value)
                    {
                        if ((campanya.prioridadAudio > prioridadNodoMayorAnterior) && (campanya.prioridadAudio < prioridadNodoMayor))
                        {
                            prioridadNodoMayor = campanya.prioridadAudio;
                            idNodoMayor = campanya.audioCampanya;
                            tipoArchivo = ZalleDexCore.EnvioCampanya.TipoArchivoEnvio.audio;
                        }
                    }
                    //Si el campo imagenCampanya no tiene un null significa que en la tabla @Recurso existe una imagen asociado a la 
                    //campaña que estamos tratando
                    if (campanya["imagenCampanya"] != DBNull.Value)
                    {
                        if ((campanya.prioridadImagen > prioridadNodoMayorAnterior) && (campanya.prioridadImagen < prioridadNodoMayor))
                        {
                            prioridadNodoMayor = campanya.prioridadImagen;
                            idNodoMayor = campanya.imagenCampanya;
                            tipoArchivo = ZalleDexCore.EnvioCampanya.TipoArchivoEnvio.imagen;
                        }
                    }
                    //Si el campo textoCampanya no tiene un null significa que en la tabla @Recurso existe un texto asociado a la 
                    //campaña que estamos tratando
                    if (campanya["textoCampanya"] != DBNull.Value)
                    {
                        if ((campanya.prioridadTexto > prioridadNodoMayorAnterior) && (campanya.prioridadTexto < prioridadNodoMayor))
                        {
                            prioridadNodoMayor = campanya.prioridadTexto;
                            idNodoMayor = campanya.textoCampanya;
                            tipoArchivo = ZalleDexCore.EnvioCampanya.TipoArchivoEnvio.texto;
                        }
                    }
                    //Si el campo aplicacionJava no tiene un null significa que en la tabla @Recurso existe una aplicación Java asociada a la 
                    //campaña que estamos tratando
                    if (campanya["aplicacionJava"] != DBNull.Value)
                    {
                        if ((campanya.prioridadAplicacionJava > prioridadNodoMayorAnterior) && (campanya.prioridadAplicacionJava < prioridadNodoMayor))
                        {
                            prioridadNodoMayor = campanya.prioridadAplicacionJava;
                            idNodoMayor = campanya.aplicacionJava;
                            tipoArchivo = ZalleDexCore.EnvioCampanya.TipoArchivoEnvio.aplicacionJava;
                        }
                    }
                    if (idNodoMayor != -1)
                    {
                        //Ha encontrado un recurso y los mete en el árbol
                        taRecurso.FillByidRecurso(dsEmpezarCampanya1.RECURSO, idNodoMayor);
                        switch (tipoArchivo)
                        {
                            case ZalleDexCore.EnvioCampanya.TipoArchivoEnvio.video:
                                taObjetoEnviable.FillByIdVideo(dsEmpezarCampanya1.OBJETO_ENVIABLE, idNodoMayor);
                                padreFichero = new TreeNode(prioridad + ". VIDEO : " + dsEmpezarCampanya1.RECURSO[0].descripcion);
                                break;
                            case ZalleDexCore.EnvioCampanya.TipoArchivoEnvio.audio:
                                taObjetoEnviable.FillByIdAudio(dsEmpezarCampanya1.OBJETO_ENVIABLE, idNodoMayor);
                                padreFichero = new TreeNode(prioridad + ". AUDIO : " + dsEmpezarCampanya1.RECURSO[0].descripcion);
                                break;
                            case ZalleDexCore.EnvioCampanya.TipoArchivoEnvio.imagen:
                                taObjetoEnviable.FillByIdImagen(dsEmpezarCampanya1.OBJETO_ENVIABLE, idNodoMayor);
                                padreFichero = new TreeNode(prioridad + ". IMAGEN : " + dsEmpezarCampanya1.RECURSO[0].descripcion);
                                break;
                            case ZalleDexCore.EnvioCampanya.TipoArchivoEnvio.texto:
                                taObjetoEnviable.FillByIdTexto(dsEmpezarCampanya1.OBJETO_ENVIABLE, idNodoMayor);
                                padreFichero = new TreeNode(prioridad + ". TEXTO : " + dsEmpezarCampanya1.RECURSO[0].descripcion);
                                break;
                            case ZalleDexCore.EnvioCampanya.TipoArchivoEnvio.aplicacionJava:
                                try
                                {
                                    taObjetoEnviable.FillByIdJava(dsEmpezarCampanya1.OBJETO_ENVIABLE, idNodoMayor);
                                }
                                catch
                                {
                                    taObjetoEnviable.FillByIdJava(dsEmpezarCampanya1.OBJETO_ENVIABLE, idNodoMayor);
                                }
                                padreFichero = new TreeNode(prioridad + ". JAVA : " + dsEmpezarCampanya1.RECURSO[0].descripcion);
                                break;
                            default:
                                // An unhandled type throws out of the whole load, and the
                                // campaigns still pending are not drawn.
                                throw new Exception("El tipo de objeto enviable " + tipoArchivo + " no está implementado para ser mandado en una campaña");
                        }
                        //Cargamos la información del objeto enviable que hemos añadido al nodo
                        padreFichero.Nodes.Add("Nombre al enviar : " + dsEmpezarCampanya1.RECURSO[0].nombreFichero);
                        padreFichero.Nodes.Add("Fecha de creación : " + dsEmpezarCampanya1.RECURSO[0].fechaCreacion);
                        // Only the first row sets the Tag, because the break below leaves the loop
                        // after it. If there are no rows, the Tag stays null and the node does not
                        // open anything.
                        foreach (Datasets.DsEmpezarCampanya.OBJETO_ENVIABLERow objetoEnviable in dsEmpezarCampanya1.OBJETO_ENVIABLE)
                        {
                            switch (tipoArchivo)
                            {
                                case ZalleDexCore.EnvioCampanya.TipoArchivoEnvio.aplicacionJava:
                                    // Java rows carry no extension, so the stored path is used as
                                    // it is.
                                    padreFichero.Tag = objetoEnviable.rutaFichero;//no el extension porque no lo tienen
                                    break;
                                default:
                                    // Appends the extension to the path, e.g. path "clip" with
                                    // extension "mp4" gives "clip.mp4".
                                    padreFichero.Tag = objetoEnviable.rutaFichero + "." + objetoEnviable.extension;
                                    break;
                            }
                            break;
                        }

                        ficheroEnviar.Nodes.Add(padreFichero);
                        // The number increases only when a resource is added, so the shown order
                        // stays 1, 2, 3... with no gaps.
                        prioridad++;
                    }
                    idNodoMayor = -1;
                    // The next pass must look above this priority. If nothing was found, it
                    // becomes 6, and the remaining passes find nothing.
                    prioridadNodoMayorAnterior = prioridadNodoMayor;
                    // Restores the ceiling for the next pass.
                    prioridadNodoMayor = 6;



                }
                ficheroEnviar.Expand();
            }
        }

        /// <summary>
        /// Abre un fichero con la aplicación que tiene predeterminada
        /// </summary>
        /// <param name="rutaArchivo">Ruta del archivo</param>
        private void AbrirArchivo(string rutaArchivo)
        {
            using (System.Diagnostics.Process proceso = new System.Diagnostics.Process())
            {
                proceso.StartInfo.FileName = rutaArchivo;
                // With no program named, the file opens through the shell association, which uses the
                // default program for its type.
                proceso.Start();
            }
        }

        private void treeViewCampanya_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Only resource nodes carry a path in Tag. Header and detail nodes have null, so
                // selecting them does nothing.
                if (e.Node.Tag != null)
                {
                    AbrirArchivo((string)e.Node.Tag);
                }
            }
            catch (Exception ex)
            {
                // Errors from opening the file, such as a missing file or no associated program,
                // are shown to the user instead of escaping the event.
                Errores.MostrarMensajeError(ex, "Error al abrir el archivo con el programa predeterminado");
            }
        }
    }
}
