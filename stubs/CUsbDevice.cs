// Stand-in for the private USB adapter's library I2C_USB.CUsbDevice (skeleton, filled by the stubs work).
using System;

namespace I2C_USB
{
    public class CUsbDevice
    {
        public static int IniDevice(int index) { throw new NotImplementedException(); }
        public static void CloseDevice() { throw new NotImplementedException(); }
        public static int WriteData(byte[] data, int length) { throw new NotImplementedException(); }
        public static int ReadData(byte[] buffer, int length) { throw new NotImplementedException(); }
    }
}
