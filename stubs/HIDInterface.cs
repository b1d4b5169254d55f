// Stand-in for the HID library HID_SIMPLE.HID.HIDInterface (skeleton, filled by the stubs work).
using System;

namespace HID_SIMPLE.HID
{
    public class HIDInterface
    {
        public delegate void DelegateDataReceived(object sender, byte[] data);
        public delegate void DelegateStatusConnected(object sender, bool isConnect);
        public DelegateDataReceived DataReceived;
        public DelegateStatusConnected StatusConnected;

        public class HidDevice
        {
            public UInt16 vID;
            public UInt16 pID;
            public string serial;
        }

        public void Connect(HidDevice device) { throw new NotImplementedException(); }
        public void StopAutoConnect() { throw new NotImplementedException(); }
        public bool Send(byte[] data) { throw new NotImplementedException(); }
    }
}
