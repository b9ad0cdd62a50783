using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace RalmeTecTests
{
    /// <summary>What the 004 tests do to the program's forms.</summary>
    internal static class Formularios
    {
        /// <summary>A private field of a form (or of any object), declared in its class or in a base class.</summary>
        public static T Campo<T>(object formulario, string nombre)
        {
            for (Type tipo = formulario.GetType(); tipo != null; tipo = tipo.BaseType)
            {
                FieldInfo campo = tipo.GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic);
                if (campo != null)
                    return (T)campo.GetValue(formulario);
            }
            throw new MissingFieldException(nombre);
        }

        /// <summary>A started timer that closes any error box (the forms show them in their catch blocks) so a failing test cannot hang.</summary>
        public static Timer Vigilante()
        {
            Timer vigilante = new Timer { Interval = 500 };
            vigilante.Tick += delegate
            {
                foreach (Form caja in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    caja.Close();
            };
            vigilante.Start();
            return vigilante;
        }
    }
}
