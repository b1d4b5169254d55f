using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SeldeRia
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// With TorsaRix.HaveBcc, check == false inserts the BCC (XOR of every byte from cmd to the
        /// end of data) before the final 55; check == true tests that byte on a reply. Without
        /// HaveBcc nothing changes and the result is true.
        /// </summary>
        private bool CalBcc(ref string frame, bool check)
        {
            if (!TorsaRix.HaveBcc) return true;
            byte[] bytes = strToHexByte(frame);
            int end = check ? bytes.Length - 2 : bytes.Length - 1;
            byte bcc = 0;
            for (int i = 1; i < end; i++)
            {
                bcc ^= bytes[i];
            }
            if (check) return bytes[end] == bcc;
            frame = frame.Substring(0, frame.Length - 2) + bcc.ToString("X2") + frame.Substring(frame.Length - 2);
            return true;
        }

        /// <summary>
        /// Sends a hex frame on the link of TorsaRix.CommunicationWay and waits for one whole reply
        /// frame: AA cmd len(AddrLength_USB_UART bytes, low first) data [BCC] 55. reply gets the
        /// frame as hex, text its data; on a timeout or a bad frame reply is "" and text the
        /// reason. timeout counts 10 µs steps.
        /// </summary>
        private bool SendCmd(string cmd, ref string reply, ref string text, long timeout, bool silent = false)
        {
            reply = "";
            List<byte> rx = new List<byte>();
            try
            {
                byte[] send = strToHexByte(cmd);
                if (!silent) ShowMessage("发送：" + cmd);
                if (TorsaRix.CommunicationWay == "UART")
                {
                    serialPort1.DiscardInBuffer();
                    serialPort1.Write(send, 0, send.Length);
                }
                else if (TorsaRix.CommunicationWay == "Hid-USB")
                {
                    lock (Usb_rx_buff)
                    {
                        datalength = 0;
                        getOK = false;
                    }
                    if (!hid.Send(send)) throw new Exception("USB发送失败！");
                }
                else
                {
                    if (I2C_USB.CUsbDevice.WriteData(send, send.Length) != send.Length) throw new Exception("USB发送失败！");
                }

                byte[] buff = new byte[2048];
                int need = 0;
                Stopwatch watch = Stopwatch.StartNew();
                while (need == 0 || rx.Count < need)
                {
                    if (watch.ElapsedMilliseconds > timeout / 100) throw new Exception("接收超时！" + byteToHexStr(rx.Count, rx.ToArray()));
                    int n = 0;
                    if (TorsaRix.CommunicationWay == "UART")
                    {
                        if (serialPort1.BytesToRead > 0) n = serialPort1.Read(buff, 0, Math.Min(serialPort1.BytesToRead, buff.Length));
                    }
                    else if (TorsaRix.CommunicationWay == "Hid-USB")
                    {
                        lock (Usb_rx_buff)
                        {
                            if (getOK)
                            {
                                n = datalength;
                                Array.Copy(Usb_rx_buff, buff, n);
                                datalength = 0;
                                getOK = false;
                            }
                        }
                    }
                    else
                    {
                        n = I2C_USB.CUsbDevice.ReadData(buff, buff.Length);
                    }
                    if (n == 0)
                    {
                        Thread.Sleep(1);
                        continue;
                    }
                    for (int i = 0; i < n; i++)
                    {
                        // Bytes before the frame head are dropped.
                        if (rx.Count > 0 || buff[i] == 0xAA) rx.Add(buff[i]);
                    }
                    if (rx.Count >= 2 + TorsaRix.AddrLength_USB_UART)
                    {
                        int len = rx[2] + (TorsaRix.AddrLength_USB_UART == 2 ? rx[3] << 8 : 0);
                        need = 2 + TorsaRix.AddrLength_USB_UART + len + (TorsaRix.HaveBcc ? 1 : 0) + 1;
                    }
                }
                string frame = byteToHexStr(need, rx.ToArray());
                if (!silent) ShowMessage("接收：" + frame);
                if (rx[need - 1] != 0x55 || !CalBcc(ref frame, true)) throw new Exception("返回帧错误！" + frame);
                reply = frame;
                int start = (2 + TorsaRix.AddrLength_USB_UART) * 2;
                text = frame.Substring(start, frame.Length - start - (TorsaRix.HaveBcc ? 4 : 2));
                return true;
            }
            catch (Exception ex)
            {
                text = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Sends raw bytes on serialPort1 and returns as hex whatever comes back before the
        /// timeout (10 µs steps); the read ends 20 ms after the last byte.
        /// </summary>
        private void uartTransmit(string hex, out string receive, long timeout, bool show)
        {
            byte[] send = strToHexByte(hex);
            StringBuilder rx = new StringBuilder();
            serialPort1.DiscardInBuffer();
            serialPort1.Write(send, 0, send.Length);
            if (show) ShowMessage("发送：" + hex);
            Stopwatch watch = Stopwatch.StartNew();
            long last = 0;
            while (watch.ElapsedMilliseconds < timeout / 100 && (rx.Length == 0 || watch.ElapsedMilliseconds - last < 20))
            {
                if (serialPort1.BytesToRead > 0)
                {
                    byte[] buff = new byte[serialPort1.BytesToRead];
                    int n = serialPort1.Read(buff, 0, buff.Length);
                    rx.Append(byteToHexStr(n, buff));
                    last = watch.ElapsedMilliseconds;
                }
                else
                {
                    Thread.Sleep(1);
                }
            }
            receive = rx.ToString();
            if (show) ShowMessage("接收：" + receive);
        }

        /// <summary>
        /// The baud self-test a NewButton with IsSendBaud runs first; only UART needs it.
        /// </summary>
        public bool Check_Baud_SelfTest()
        {
            if (TorsaRix.CommunicationWay != "UART") return true;
            try
            {
                if (Baud_Self_Test(false)) return true;
                ShowMessage("波特率自适应失败，请检查连接！", MessageType.Error, true);
            }
            catch (Exception ex)
            {
                ShowMessage("波特率自适应失败 " + ex.Message, MessageType.Error, true);
            }
            return false;
        }

        private void HidDataReceived(object sender, byte[] data)
        {
            lock (Usb_rx_buff)
            {
                Array.Copy(data, 0, Usb_rx_buff, datalength, data.Length);
                datalength += data.Length;
                getOK = true;
            }
        }

        /// <summary>
        /// The HID device reports 64 bytes each way; the frame data lengths follow from that.
        /// </summary>
        private void StatusConnected(object sender, bool isConnect)
        {
            connect = isConnect;
            if (isConnect)
            {
                USB_DataLength_Write = 64;
                USB_DataLength_Read = 64;
                Contract_Change();
            }
            Connect_Status_Control(isConnect);
        }

        /// <summary>
        /// 8 hex digits, low byte first: 0x12345678 gives "78563412".
        /// </summary>
        private string Int2Str(uint value)
        {
            return SwapEndian(value).ToString("X8");
        }

        private uint SwapEndian(uint value)
        {
            return (value >> 24) | ((value >> 8) & 0xFF00) | ((value << 8) & 0xFF0000) | (value << 24);
        }

        private byte[] strToHexByte(string hex)
        {
            hex = DeleteSpaceString(hex);
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }

        private string byteToHexStr(int len, byte[] data)
        {
            StringBuilder hex = new StringBuilder();
            for (int i = 0; i < len; i++)
            {
                hex.Append(data[i].ToString("X2"));
            }
            return hex.ToString();
        }

        private string DeleteSpaceString(string str)
        {
            return str.Replace(" ", "");
        }

        /// <summary>
        /// Four characters, high byte first: 0x50343031 gives "P401".
        /// </summary>
        private string AsciiToStr(uint value)
        {
            return new string(new char[] { (char)(value >> 24), (char)((value >> 16) & 0xFF), (char)((value >> 8) & 0xFF), (char)(value & 0xFF) });
        }

        /// <summary>
        /// True for the INFO1 words 0x000800FC to 0x000801FC; takes the address as Int2Str gives it.
        /// </summary>
        private bool ISbootAddr(string int2str)
        {
            uint addr = SwapEndian(Convert.ToUInt32(int2str, 16));
            return addr >= 0x000800FC && addr <= 0x000801FC;
        }
    }
}
