// Stand-in for the HASP dongle (a hardware licence lock). No device is present here: every call
// refuses with HaspStatus.DeviceNotFound, so no licence check can pass through it.
namespace Hasp
{
    public enum HaspStatus
    {
        StatusOk,
        DeviceNotFound,
    }

    public sealed class HaspDevice
    {
        private HaspDevice()
        {
        }

        /// <summary>
        /// Opens the lock on the given licence server, through the proxy when one is given.
        /// There is no device: always DeviceNotFound, with no device.
        /// </summary>
        public static HaspStatus Login(string server, int port, string proxyaddress, int proxyport, int timeout, out HaspDevice device)
        {
            device = null;
            return HaspStatus.DeviceNotFound;
        }

        /// <summary>
        /// Reads the lock's memory from offset into buffer.
        /// </summary>
        public HaspStatus Read(int offset, byte[] buffer)
        {
            return HaspStatus.DeviceNotFound;
        }

        /// <summary>
        /// Writes buffer into the lock's memory at offset.
        /// </summary>
        public HaspStatus Write(int offset, byte[] buffer)
        {
            return HaspStatus.DeviceNotFound;
        }

        public void Logout()
        {
        }
    }
}
