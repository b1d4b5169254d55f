// Stand-in for the chip bootloader: a simulated chip speaking the AA cmd len data [BCC] 55 protocol
// of the download tool, in packet mode for the USB stand-ins and in stream mode for the serial line.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Threading;

namespace StandIn
{
    public class SimChip
    {
        private const uint AppFlag = 0x6789A55A;
        private static SimChip shared;
        private static readonly object sharedLock = new object();

        private readonly Dictionary<uint, byte[]> memory = new Dictionary<uint, byte[]>();
        private readonly object chipLock = new object();
        private readonly Random random = new Random();
        private readonly byte[] serialNumber = new byte[16];
        private int nextB7Count = 256;

        public SimChip(string name = null, uint version = 0xFFCF0030, int pageSize = 512)
        {
            Version = version;
            PageSize = pageSize;
            new Random(0x5A17C41F).NextBytes(serialNumber);
            if (!string.IsNullOrEmpty(name))
            {
                WriteName(name);
            }
        }

        public uint Version { get; set; }

        public int PageSize { get; set; }

        /// <summary>The chip both USB stand-ins reach; configured from SIMCHIP_NAME, SIMCHIP_VERSION (hex), SIMCHIP_PAGE.</summary>
        public static SimChip Shared
        {
            get
            {
                lock (sharedLock)
                {
                    if (shared == null)
                    {
                        string name = Environment.GetEnvironmentVariable("SIMCHIP_NAME");
                        string version = Environment.GetEnvironmentVariable("SIMCHIP_VERSION");
                        string page = Environment.GetEnvironmentVariable("SIMCHIP_PAGE");
                        shared = new SimChip(name,
                            string.IsNullOrEmpty(version) ? 0xFFCF0030 : uint.Parse(version.Replace("0x", ""), NumberStyles.HexNumber),
                            string.IsNullOrEmpty(page) ? 512 : int.Parse(page));
                    }
                    return shared;
                }
            }
        }

        /// <summary>Packet mode: one whole frame in, the reply out (null when the chip stays silent).</summary>
        public byte[] Process(byte[] packet)
        {
            if (packet == null || packet.Length == 0)
            {
                return null;
            }
            if (packet.Length == 1)
            {
                return packet[0] == 0x7F ? new byte[] { 0x79 } : null;
            }
            if (packet[0] != 0xAA || packet.Length < 5)
            {
                return null;
            }
            int len = packet[2] | (packet[3] << 8);
            if (packet.Length < len + 5)
            {
                return null;
            }
            byte[] data = new byte[len];
            Array.Copy(packet, 4, data, 0, len);
            byte xor = Xor(packet[1], packet[2], packet[3], data);
            bool hasBcc = packet.Length >= len + 6 && packet[len + 5] == 0x55
                && (packet[len + 4] != 0x55 || xor == 0x55);
            if (hasBcc && packet[len + 4] != xor)
            {
                return null;
            }
            if (!hasBcc && packet[len + 4] != 0x55)
            {
                return null;
            }
            return Answer(packet[1], data, hasBcc);
        }

        /// <summary>Stream mode: reads requests from input and writes replies to output until input ends.</summary>
        public void RunStream(Stream input, Stream output)
        {
            BlockingCollection<int> bytes = new BlockingCollection<int>();
            Thread reader = new Thread(() =>
            {
                int b;
                while ((b = input.ReadByte()) >= 0)
                {
                    bytes.Add(b);
                }
                bytes.CompleteAdding();
            });
            reader.IsBackground = true;
            reader.Start();

            int pending = -1;
            while (true)
            {
                int b = pending >= 0 ? pending : Take(bytes, Timeout.Infinite);
                pending = -1;
                if (b < 0)
                {
                    return;
                }
                if (b == 0x7F)
                {
                    Send(output, new byte[] { 0x79 });
                    continue;
                }
                if (b != 0xAA)
                {
                    continue;
                }
                int cmd = Take(bytes, 500);
                int lenLo = Take(bytes, 500);
                int lenHi = Take(bytes, 500);
                if (cmd < 0 || lenLo < 0 || lenHi < 0)
                {
                    continue;
                }
                byte[] data = new byte[lenLo | (lenHi << 8)];
                bool complete = true;
                for (int i = 0; i < data.Length && complete; i++)
                {
                    int d = Take(bytes, 500);
                    complete = d >= 0;
                    data[i] = (byte)d;
                }
                int next = complete ? Take(bytes, 500) : -1;
                if (next < 0)
                {
                    continue;
                }
                byte xor = Xor((byte)cmd, (byte)lenLo, (byte)lenHi, data);
                bool hasBcc;
                if (next != 0x55)
                {
                    int end = Take(bytes, 500);
                    if (end != 0x55 || next != xor)
                    {
                        pending = end == 0xAA ? end : -1;
                        continue;
                    }
                    hasBcc = true;
                }
                else if (xor == 0x55)
                {
                    int end = Take(bytes, 100);
                    hasBcc = end == 0x55;
                    pending = hasBcc ? -1 : end;
                }
                else
                {
                    hasBcc = false;
                }
                byte[] reply = Answer((byte)cmd, data, hasBcc);
                if (reply != null)
                {
                    Send(output, reply);
                }
            }
        }

        private static int Take(BlockingCollection<int> bytes, int timeout)
        {
            int b;
            try
            {
                return bytes.TryTake(out b, timeout) ? b : -1;
            }
            catch (InvalidOperationException)
            {
                return -1;
            }
        }

        private static void Send(Stream output, byte[] reply)
        {
            output.Write(reply, 0, reply.Length);
            output.Flush();
        }

        private static byte Xor(byte cmd, byte lenLo, byte lenHi, byte[] data)
        {
            byte x = (byte)(cmd ^ lenLo ^ lenHi);
            foreach (byte d in data)
            {
                x ^= d;
            }
            return x;
        }

        private byte[] Answer(byte cmd, byte[] data, bool hasBcc)
        {
            byte[] result;
            lock (chipLock)
            {
                result = Execute(cmd, data);
            }
            List<byte> reply = new List<byte> { 0xAA, cmd, (byte)result.Length };
            if (hasBcc)
            {
                reply.Add((byte)(result.Length >> 8));
            }
            reply.AddRange(result);
            if (hasBcc)
            {
                byte x = 0;
                for (int i = 1; i < reply.Count; i++)
                {
                    x ^= reply[i];
                }
                reply.Add(x);
            }
            reply.Add(0x55);
            return reply.ToArray();
        }

        private byte[] Execute(byte cmd, byte[] data)
        {
            byte[] ok = { 0x00 };
            byte[] fail = { 0x01 };
            switch (cmd)
            {
                case 0xD3:
                    if (data.Length == 4)
                    {
                        uint page = Word(data, 0) - Word(data, 0) % (uint)PageSize;
                        Erase(page, (uint)PageSize);
                        return ok;
                    }
                    if (data.Length == 0)
                    {
                        EraseAllButNvr();
                        return ok;
                    }
                    return fail;
                case 0xD7:
                    if (data.Length < 4)
                    {
                        return fail;
                    }
                    Write(Word(data, 0), data, 4, data.Length - 4);
                    return ok;
                case 0xDD:
                    return WriteKeyed(data, new byte[] { 0xFD, 0xAB, 0x23, 0x15 });
                case 0xA2:
                    return WriteKeyed(data, new byte[] { 0x32, 0x04, 0xFF, 0x61 });
                case 0xD0:
                    return data.Length == 5 ? Read(Word(data, 0), data[4]) : fail;
                case 0xAF:
                    return data.Length == 6 && data[0] == 0x03 ? Read(Word(data, 1), data[5]) : fail;
                case 0xA1:
                    return BitConverter.GetBytes(Version);
                case 0xA0:
                case 0xAB:
                    return (byte[])serialNumber.Clone();
                case 0x84:
                    if (data.Length != 1)
                    {
                        return fail;
                    }
                    byte[] rnd = new byte[data[0]];
                    random.NextBytes(rnd);
                    return rnd;
                case 0xA6:
                    if (data.Length != 8)
                    {
                        return fail;
                    }
                    return BitConverter.GetBytes((ushort)Crc(Word(data, 0), Word(data, 4)));
                case 0xD9:
                    if (data.Length != 10)
                    {
                        return fail;
                    }
                    WriteWord(0x80458, (uint)(data[4] | (data[5] << 8)));
                    WriteWord(0x8045C, Word(data, 0));
                    WriteWord(0x80460, Word(data, 6));
                    WriteWord(0x80478, AppFlag);
                    return ok;
                case 0xD8:
                    return new byte[] { CheckApp() };
                case 0xB6:
                    if (data.Length != 1)
                    {
                        return fail;
                    }
                    nextB7Count = data[0];
                    return ok;
                case 0xB7:
                    if (data.Length != 260)
                    {
                        return fail;
                    }
                    byte[] plain = Decrypt(data, 4, 256);
                    Write(Word(data, 0), plain, 0, Math.Min(nextB7Count, 256));
                    nextB7Count = 256;
                    return ok;
                case 0xB0:
                case 0xCB:
                case 0xE3:
                case 0xCC:
                case 0xDA:
                case 0xD4:
                case 0xA3:
                case 0x71:
                case 0xC7:
                    return ok;
                default:
                    return fail;
            }
        }

        private byte[] WriteKeyed(byte[] data, byte[] key)
        {
            if (data.Length != 12 || data[8] != key[0] || data[9] != key[1] || data[10] != key[2] || data[11] != key[3])
            {
                return new byte[] { 0x01 };
            }
            Write(Word(data, 0), data, 4, 4);
            return new byte[] { 0x00 };
        }

        private byte CheckApp()
        {
            uint len = ReadWord(0x8045C);
            if (len == 0xFFFFFFFF || len == 0)
            {
                return 0x01;
            }
            if (ReadWord(0x80478) != AppFlag)
            {
                return 0x02;
            }
            return Crc(ReadWord(0x80460), len) != ReadWord(0x80458) ? (byte)0x03 : (byte)0x00;
        }

        private uint Crc(uint addr, uint len)
        {
            int crc = 0xFFFF;
            for (uint i = 0; i < len; i++)
            {
                crc ^= ReadByte(addr + i);
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0x8408 : crc >> 1;
                }
            }
            return (uint)(~crc & 0xFFFF);
        }

        private static byte[] Decrypt(byte[] data, int offset, int count)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                aes.Key = new byte[16];
                using (ICryptoTransform t = aes.CreateDecryptor())
                {
                    return t.TransformFinalBlock(data, offset, count);
                }
            }
        }

        private void WriteName(string name)
        {
            string chars = name.StartsWith("ACM32F") ? name.Substring(6) : name.StartsWith("ACM32") ? name.Substring(5) : name;
            chars = chars.PadRight(8, '\0');
            for (int w = 0; w < 2; w++)
            {
                uint word = 0;
                for (int i = 0; i < 4; i++)
                {
                    word = (word << 8) | (byte)chars[w * 4 + i];
                }
                WriteWord(0x802D0 + (uint)w * 4, word);
            }
        }

        private static uint Word(byte[] data, int offset)
        {
            return BitConverter.ToUInt32(data, offset);
        }

        private uint ReadWord(uint addr)
        {
            return Word(Read(addr, 4), 0);
        }

        private void WriteWord(uint addr, uint value)
        {
            Write(addr, BitConverter.GetBytes(value), 0, 4);
        }

        private byte ReadByte(uint addr)
        {
            byte[] page;
            return memory.TryGetValue(addr >> 8, out page) ? page[addr & 0xFF] : (byte)0xFF;
        }

        private byte[] Read(uint addr, int count)
        {
            byte[] result = new byte[count];
            for (int i = 0; i < count; i++)
            {
                result[i] = ReadByte(addr + (uint)i);
            }
            return result;
        }

        private void Write(uint addr, byte[] data, int offset, int count)
        {
            for (int i = 0; i < count; i++)
            {
                uint a = addr + (uint)i;
                byte[] page;
                if (!memory.TryGetValue(a >> 8, out page))
                {
                    page = new byte[256];
                    for (int k = 0; k < page.Length; k++)
                    {
                        page[k] = 0xFF;
                    }
                    memory[a >> 8] = page;
                }
                page[a & 0xFF] = data[offset + i];
            }
        }

        private void Erase(uint addr, uint count)
        {
            for (uint i = 0; i < count; i++)
            {
                byte[] page;
                if (memory.TryGetValue((addr + i) >> 8, out page))
                {
                    page[(addr + i) & 0xFF] = 0xFF;
                }
            }
        }

        private void EraseAllButNvr()
        {
            List<uint> keys = new List<uint>(memory.Keys);
            foreach (uint key in keys)
            {
                uint addr = key << 8;
                bool nvr = (addr >= 0x00080000 && addr <= 0x00080FFF) || (addr >= 0x10080000 && addr <= 0x10080FFF);
                if (!nvr)
                {
                    memory.Remove(key);
                }
            }
        }
    }
}
