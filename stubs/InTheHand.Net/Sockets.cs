// Stand-in for InTheHand.Net.Sockets (32feet.NET): discovery of and connection to the phones of
// the stand-in list (Telefonos.cs); a connection is a TCP socket to the phone on 127.0.0.1.
namespace InTheHand.Net.Sockets
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Windows.Forms;
    using InTheHand.Net.Bluetooth;

    public class BluetoothDeviceInfo
    {
        internal BluetoothDeviceInfo(BluetoothAddress unaDireccion, string unNombre, int unaClase)
        {
            DeviceAddress = unaDireccion;
            DeviceName = unNombre;
            ClassOfDevice = new ClassOfDevice(unaClase);
            LastSeen = DateTime.UtcNow;
        }

        public BluetoothAddress DeviceAddress { get; private set; }
        public string DeviceName { get; private set; }
        public ClassOfDevice ClassOfDevice { get; private set; }
        public DateTime LastSeen { get; private set; }

        /// <summary>
        /// Here this shows a message box with name, address and class; in 32feet it opens the
        /// Windows Bluetooth device properties dialog.
        /// </summary>
        public void ShowDialog()
        {
            MessageBox.Show(DeviceName + "\n" + DeviceAddress + "\n" + ClassOfDevice.Device, "Dispositivo Bluetooth");
        }
    }

    public class BluetoothClient : IDisposable
    {
        private readonly Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

        public Socket Client
        {
            get { return socket; }
        }

        // Un teléfono que no responde deja la conexión colgada hasta que se aborta el hilo.
        public void Connect(BluetoothEndPoint remoteEP)
        {
            Telefono telefono = Telefonos.Buscar(remoteEP.Address);
            if (telefono == null || telefono.comportamiento == "fuera de alcance")
            {
                throw new SocketException((int)SocketError.HostDown);
            }
            if (telefono.comportamiento == "no responde")
            {
                Thread.Sleep(Timeout.Infinite);
            }
            socket.Connect(IPAddress.Loopback, telefono.puerto);
        }

        public NetworkStream GetStream()
        {
            return new NetworkStream(socket, true);
        }

        /// <summary>
        /// Returns every listed phone at once, whatever its behaviour, with none of the radio
        /// inquiry wait that 32feet has.
        /// </summary>
        public BluetoothDeviceInfo[] DiscoverDevices()
        {
            List<BluetoothDeviceInfo> encontrados = new List<BluetoothDeviceInfo>();
            foreach (Telefono telefono in Telefonos.Leer() ?? new List<Telefono>())
            {
                encontrados.Add(new BluetoothDeviceInfo(telefono.direccion, telefono.nombre, telefono.clase));
            }
            return encontrados.ToArray();
        }

        public void Dispose()
        {
            socket.Close();
        }
    }
}
