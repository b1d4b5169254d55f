// Stand-in for the private USB adapter's library I2C_USB.CUsbDevice: the opened adapter reaches the
// simulated chip (StandIn.SimChip.Shared); a written frame's reply waits for ReadData.
using System;
using System.Collections.Generic;
using StandIn;

namespace I2C_USB
{
    public class CUsbDevice
    {
        private static readonly object sync = new object();
        private static readonly Queue<byte> pending = new Queue<byte>();
        private static SimChip chip;

        public static int IniDevice(int index)
        {
            lock (sync)
            {
                chip = SimChip.Shared;
                pending.Clear();
                return 1;
            }
        }

        public static void CloseDevice()
        {
            lock (sync)
            {
                chip = null;
                pending.Clear();
            }
        }

        public static int WriteData(byte[] data, int length)
        {
            SimChip target;
            lock (sync)
            {
                target = chip;
            }
            if (target == null || data == null)
            {
                return 0;
            }
            length = Math.Min(length, data.Length);
            byte[] frame = new byte[length];
            Array.Copy(data, frame, length);
            byte[] reply = target.Process(frame);
            lock (sync)
            {
                if (reply != null)
                {
                    foreach (byte b in reply)
                    {
                        pending.Enqueue(b);
                    }
                }
            }
            return length;
        }

        public static int ReadData(byte[] buffer, int length)
        {
            lock (sync)
            {
                int count = 0;
                while (count < length && count < buffer.Length && pending.Count > 0)
                {
                    buffer[count++] = pending.Dequeue();
                }
                return count;
            }
        }
    }
}
