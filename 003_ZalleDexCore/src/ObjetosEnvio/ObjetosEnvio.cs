/*
 * Describes a resource to send as a list of files, each with a local path, the name it is sent
 * under and a capacity string. Renaming the resource renames every file already in its list.
 */
using System.Collections.Generic;
using System.IO;

namespace ZalleDexCore.ObjetosEnvio
{
	public class RecursoEnviable{
		public RecursoEnviable (){
			listaFicheros = new List<FicheroEnviable> ();
			nombreRecursoAlEnviar = "";
		}
			
		public List<FicheroEnviable> listaFicheros;

		private string nombreRecursoAlEnviar;
		public string NombreRecursoAlEnviar{
			get{ return nombreRecursoAlEnviar; }
			set{
				nombreRecursoAlEnviar = value;

				//Actualizamos los nombres de archivos
				foreach(FicheroEnviable fic in listaFicheros){
					// Keeps each file's extension: with name "foto", "a.jpg" becomes "foto.jpg".
					// Files added after the rename keep their own names.
					fic.nombreFicheroEnvio = nombreRecursoAlEnviar + Path.GetExtension (fic.nombreFicheroEnvio);
				}
			}
		}

	}

	public class FicheroEnviable{
		public FicheroEnviable (){
			rutaFichero = "";
			nombreFicheroEnvio = "";
			capacidad = "";
		}

		public FicheroEnviable(string unaRutaFichero, string unNombreFicheroEnvio, string unaCapacidad){
			rutaFichero = unaRutaFichero;
			nombreFicheroEnvio = unNombreFicheroEnvio;
			capacidad = unaCapacidad;
		}

		public string rutaFichero;
		public string nombreFicheroEnvio;
		public string capacidad;
	}
}
