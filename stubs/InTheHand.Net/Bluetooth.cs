// Stand-in for InTheHand.Net.Bluetooth (32feet.NET): the local radio, the service ids and the
// class of device. The radio exists while a phone list is configured (see Telefonos.cs).
namespace InTheHand.Net.Bluetooth
{
    using System;

    public class BluetoothRadio
    {
        public static BluetoothRadio PrimaryRadio
        {
            get
            {
                return Telefonos.Leer() == null ? null : new BluetoothRadio();
            }
        }
    }

    public static class BluetoothService
    {
        public static readonly Guid ObexObjectPush = new Guid("00001105-0000-1000-8000-00805F9B34FB");
    }

    public enum DeviceClass
    {
        Computer = 0x100,
        DesktopComputer = 0x104,
        LaptopComputer = 0x10C,
        Phone = 0x200,
        CellPhone = 0x204,
        SmartPhone = 0x20C
    }

    public class ClassOfDevice
    {
        private readonly int valor;

        public ClassOfDevice(int unValor)
        {
            valor = unValor;
        }

        // Clase mayor y menor del dispositivo (bits 2 a 12), sin los bits de servicio.
        public DeviceClass Device
        {
            get
            {
                return (DeviceClass)(valor & 0x1FFC);
            }
        }
    }
}
