// Stand-in for the HID library HID_SIMPLE.HID.HIDInterface: device 0x1234/0xABCE reaches the simulated chip
// (StandIn.SimChip.Shared); replies come back through DataReceived on a thread-pool thread.
using System;
using System.Threading;
using StandIn;

namespace HID_SIMPLE.HID
{
    public class HIDInterface
    {
        public delegate void DelegateDataReceived(object sender, byte[] data);
        public delegate void DelegateStatusConnected(object sender, bool isConnect);
        public DelegateDataReceived DataReceived;
        public DelegateStatusConnected StatusConnected;

        private SimChip chip;

        public class HidDevice
        {
            public UInt16 vID;
            public UInt16 pID;
            public string serial;
        }

        public void Connect(HidDevice device)
        {
            chip = device != null && device.vID == 0x1234 && device.pID == 0xABCE ? SimChip.Shared : null;
            if (StatusConnected != null)
            {
                StatusConnected(this, chip != null);
            }
        }

        public void StopAutoConnect()
        {
            chip = null;
        }

        public bool Send(byte[] data)
        {
            SimChip target = chip;
            if (target == null || data == null)
            {
                return false;
            }
            byte[] frame = (byte[])data.Clone();
            ThreadPool.QueueUserWorkItem(state =>
            {
                byte[] reply = target.Process(frame);
                DelegateDataReceived received = DataReceived;
                if (reply != null && received != null)
                {
                    received(this, reply);
                }
            });
            return true;
        }
    }
}
