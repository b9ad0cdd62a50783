// Stand-in for InTheHand.Net (32feet.NET): the Bluetooth address and end point of a phone.
namespace InTheHand.Net
{
    using System;

    /// <summary>
    /// Built here only from a long, while 32feet's BluetoothAddress can also be built from bytes or
    /// parsed from text.
    /// </summary>
    public sealed class BluetoothAddress
    {
        private readonly long valor;

        public BluetoothAddress(long unValor)
        {
            valor = unValor;
        }

        // 12 dígitos hexadecimales en mayúsculas sin separadores, como el formato "N" de 32feet.
        public override string ToString()
        {
            return valor.ToString("X12");
        }

        public static bool operator ==(BluetoothAddress a, BluetoothAddress b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : !ReferenceEquals(b, null) && a.valor == b.valor;
        }

        public static bool operator !=(BluetoothAddress a, BluetoothAddress b)
        {
            return !(a == b);
        }

        public override bool Equals(object o)
        {
            return this == (o as BluetoothAddress);
        }

        public override int GetHashCode()
        {
            return valor.GetHashCode();
        }
    }

    public class BluetoothEndPoint
    {
        public BluetoothEndPoint(BluetoothAddress unaDireccion, Guid unServicio)
        {
            Address = unaDireccion;
            Service = unServicio;
        }

        public BluetoothAddress Address { get; private set; }
        public Guid Service { get; private set; }
    }
}
