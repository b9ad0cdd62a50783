/*
 * Checks the converters in two ways. First, it calls their private argument builder through
 * reflection and compares the ffmpeg command line that comes back. Second, it converts real files
 * made on the spot, using ffmpeg's lavfi sources or System.Drawing, and reads the results back
 * with ffprobe or Image.FromFile. Each file test works in its own random folder under the temp
 * path and deletes that folder when it ends.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using ConversorMultimediaFfmpeg.Audio;
using ConversorMultimediaFfmpeg.Imagen;
using ConversorMultimediaFfmpeg.Video;
using Xunit;
using static Comun.Procesos;

namespace ConversorTests
{
	public class ConversorTests
	{
		/// <summary>
		/// Invokes the private static CrearCadenaArgumentosFfmpeg of the given converter type with
		/// a fixed input "in.wav" and output "out", so the expected strings can quote those names
		/// literally; if the method is renamed or made an instance method, GetMethod returns null
		/// and the call throws NullReferenceException.
		/// </summary>
		static string Argumentos(Type conversor, object opciones)
		{
			return (string)conversor.GetMethod("CrearCadenaArgumentosFfmpeg", BindingFlags.NonPublic | BindingFlags.Static)
				.Invoke(null, new object[] { "in.wav", "out", opciones });
		}

		internal static string Flujo(string fichero)
		{
			// With csv=p=0 ffprobe prints one line per stream and no header, for example
			// "aac,44100,1" for a mono audio stream (codec, sample rate, channels); Trim drops the
			// final newline so a one-stream file compares as that single line.
			return Ejecutar("ffprobe", "-v error -show_entries stream=codec_name,sample_rate,channels,width,height -of csv=p=0 \"" + fichero + "\"").Trim();
		}

		[Fact]
		public void ArgumentosAudio_ConservarCanalesOmiteAc()
		{
			OpcionesConversionAudio opciones = new OpcionesConversionAudio();
			// Default options expect mp3 at 64Kb, mono and 44100 Hz, with the switches in the
			// fixed order -i, -f, -ab, -ac, -ar and then the output.
			Assert.Equal("-i \"in.wav\" -f mp3 -ab 64Kb -ac 1 -ar 44100 \"out\"", Argumentos(typeof(ConversorAudio), opciones));
			opciones.formatoAudio = ConversorMultimediaFfmpeg.Audio.EFormatoAudio.wav;
			opciones.bitRate = EBitrate._128Kbs;
			// Setting channels to original must drop only the -ac switch, while -ab and -ar stay
			// in place.
			opciones.canalesAudio = ConversorMultimediaFfmpeg.Audio.ECanalesAudio.original;
			Assert.Equal("-i \"in.wav\" -f wav -ab 128Kb -ar 44100 \"out\"", Argumentos(typeof(ConversorAudio), opciones));
		}

		[Fact]
		public void ArgumentosVideo_ConservarTamanyoFrecuenciaYCanalesLosOmite()
		{
			OpcionesConversionVideo opciones = new OpcionesConversionVideo();
			// Video defaults expect 3gp, qcif size, 10 fps, mono 22050 Hz audio, aac at 8Kb and
			// h263.
			Assert.Equal("-i \"in.wav\" -f 3gp -s qcif -r 10 -ac 1 -ar 22050 -acodec aac -ab 8Kb -vcodec h263 \"out\"",
				Argumentos(typeof(ConversorVideo), opciones));
			opciones.formatoVideo = EFormatoVideo.mp4;
			// Keeping the original size, frame rate and channels must drop -s, -r and -ac, while
			// the codec and bitrate switches stay even though the container is now mp4.
			opciones.tamanyoVideo = ETamanyoVideo.ancho_alto;
			opciones.frameRate = EFrameRateVideo.original;
			opciones.canalesAudio = ConversorMultimediaFfmpeg.Video.ECanalesAudio.original;
			opciones.frecuenciaMuestreo = EFrecuenciaMuestreoAudio._44100;
			Assert.Equal("-i \"in.wav\" -f mp4 -ar 44100 -acodec aac -ab 8Kb -vcodec h263 \"out\"", Argumentos(typeof(ConversorVideo), opciones));
		}

		[Fact]
		public void Reemplazo_TraduceFormatoAacBitrateYRutaWindows()
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			Ejecutar("ffmpeg", "-v error -f lavfi -i sine=duration=1 \"" + dir + "/in.wav\"");
			OpcionesConversionAudio opciones = new OpcionesConversionAudio();
			opciones.formatoAudio = ConversorMultimediaFfmpeg.Audio.EFormatoAudio.aac;

			// The output path ends in "\\out.aac" but the probe below reads dir/out.aac, so the
			// conversion must turn the backslash into this machine's separator.
			Assert.Equal(0, ConversorAudio.ConvertirAudio(dir + "/in.wav", dir + "\\out.aac", opciones));
			// Only the format was changed, so the default 44100 Hz mono settings must carry
			// through.
			Assert.Equal("aac,44100,1", Flujo(dir + "/out.aac"));
			Directory.Delete(dir, true);
		}

		[Fact]
		public void Reemplazo_CodificaAmrConSox()
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			Ejecutar("ffmpeg", "-v error -f lavfi -i sine=duration=1 \"" + dir + "/in.wav\"");
			OpcionesConversionAudio opciones = new OpcionesConversionAudio();
			opciones.formatoAudio = ConversorMultimediaFfmpeg.Audio.EFormatoAudio.amr;
			opciones.bitRate = EBitrate._5_9Kbs;
			opciones.frecuenciaMuestreo = EFrecuenciaMuestreo._8000;

			// amr at 5.9Kb and 8000 Hz must come back as amr_nb, the name ffprobe gives this
			// codec, at 8000 Hz mono.
			Assert.Equal(0, ConversorAudio.ConvertirAudio(dir + "/in.wav", dir + "/out.amr", opciones));
			Assert.Equal("amr_nb,8000,1", Flujo(dir + "/out.amr"));
			Directory.Delete(dir, true);
		}

		[Fact]
		public void Imagen_Redibujada_TomaElTamanyoPersonalizadoOElDeOrigen()
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			// A blank 64x48 PNG is the source for both conversions.
			using (Bitmap origen = new Bitmap(64, 48))
				origen.Save(dir + "/in.png", ImageFormat.Png);
			OpcionesConversionImagen opciones = new OpcionesConversionImagen();
			// A Personalizado size of 32 by 24 must produce a 32x24 JPEG.
			opciones.tamanyo = ETamanyoImagen.Personalizado;
			opciones.ancho = 32;
			opciones.alto = 24;
			ConversorImagen.ConvertirImagen(dir + "/in.png", dir + "/personalizado.jpg", opciones);
			// New options keep the default size, so setting only the resolution to Personalizado
			// must leave the pixel size at 64x48.
			opciones = new OpcionesConversionImagen();
			opciones.resolucion = EResolucionImagen.Personalizado;
			ConversorImagen.ConvertirImagen(dir + "/in.png", dir + "/original.jpg", opciones);

			// Image.FromFile keeps the file locked until disposed, so each image is released in a
			// using block before the folder is deleted.
			using (Image salida = Image.FromFile(dir + "/personalizado.jpg"))
				Assert.Equal(new Size(32, 24), salida.Size);
			using (Image salida = Image.FromFile(dir + "/original.jpg"))
				Assert.Equal(new Size(64, 48), salida.Size);
			Directory.Delete(dir, true);
		}
	}
}
