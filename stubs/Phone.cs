// Stand-in for the phone bootloader Boot.exe talks to: answers the "AT" ping, takes the boot page
// (0x30, length low first, payload, XOR checksum), acknowledges it and reports what it got, then 0x00.
using System;
using System.IO;

namespace StandIn
{
    public static class Phone
    {
        public static int Run(bool newSgold)
        {
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            int previous = -1;
            int b;
            while ((b = input.ReadByte()) >= 0 && !(previous == 'A' && b == 'T'))
            {
                previous = b;
            }
            if (b < 0)
            {
                return 1;
            }
            Send(output, new byte[] { (byte)(newSgold ? 0xC0 : 0xB0) });
            while ((b = input.ReadByte()) >= 0 && b != 0x30)
            {
            }
            int lenLo = input.ReadByte();
            int lenHi = input.ReadByte();
            if (b < 0 || lenLo < 0 || lenHi < 0)
            {
                return 1;
            }
            int length = lenLo | (lenHi << 8);
            byte xor = 0;
            long sum = 0;
            for (int i = 0; i < length; i++)
            {
                b = input.ReadByte();
                if (b < 0)
                {
                    return 1;
                }
                xor ^= (byte)b;
                sum += b;
            }
            int checksum = input.ReadByte();
            bool ok = checksum == xor;
            Send(output, new byte[] { (byte)(ok ? (newSgold ? 0xC1 : 0xB1) : 0xEE) });
            string line = string.Format("Phone stand-in: got {0} bytes, xor {1:X2}, sum {2:X8}\r\n", length, xor, sum);
            byte[] text = System.Text.Encoding.ASCII.GetBytes(line);
            Send(output, text);
            Send(output, new byte[] { 0x00 });
            return ok ? 0 : 2;
        }

        private static void Send(Stream output, byte[] data)
        {
            output.Write(data, 0, data.Length);
            output.Flush();
        }
    }
}
