using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SeldeRia
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Loads an Intel HEX file into DataBuff. Records 00 (data), 01 (end), 02 (extended segment
        /// address, base = value * 16) and 04 (extended linear address, base = value << 16) are
        /// read; other record types are skipped. DataBuff[0] holds the lowest address, which
        /// becomes Download_StartAddr; Download_Length runs to the highest byte, and gaps between
        /// records stay 0xFF.
        /// </summary>
        private void HexFile_Read(string path)
        {
            string[] lines = File.ReadAllLines(path);
            List<KeyValuePair<uint, byte[]>> records = new List<KeyValuePair<uint, byte[]>>();
            uint baseAddr = 0;
            uint minAddr = uint.MaxValue;
            uint maxAddr = 0;

            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (!line.StartsWith(":")) continue;

                int count = Convert.ToInt32(line.Substring(1, 2), 16);
                uint offset = Convert.ToUInt32(line.Substring(3, 4), 16);
                int type = Convert.ToInt32(line.Substring(7, 2), 16);
                string data = line.Substring(9, count * 2);

                if (type == 0x00)
                {
                    if (count == 0) continue;
                    uint addr = baseAddr + offset;
                    records.Add(new KeyValuePair<uint, byte[]>(addr, strToHexByte(data)));
                    if (addr < minAddr) minAddr = addr;
                    if (addr + (uint)count > maxAddr) maxAddr = addr + (uint)count;
                }
                else if (type == 0x01)
                {
                    break;
                }
                else if (type == 0x02)
                {
                    baseAddr = Convert.ToUInt32(data, 16) << 4;
                }
                else if (type == 0x04)
                {
                    baseAddr = Convert.ToUInt32(data, 16) << 16;
                }
            }

            if (minAddr == uint.MaxValue)
            {
                // No data in the file: an empty image at address 0.
                minAddr = 0;
                maxAddr = 0;
            }
            if (maxAddr - minAddr > DataBuff.Length)
            {
                throw new Exception("文件数据超出缓存大小！");
            }

            for (int i = 0; i < DataBuff.Length; i++)
            {
                DataBuff[i] = 0xFF;
            }
            foreach (KeyValuePair<uint, byte[]> record in records)
            {
                Array.Copy(record.Value, 0, DataBuff, record.Key - minAddr, record.Value.Length);
            }
            Download_StartAddr = minAddr;
            Download_Length = maxAddr - minAddr;
            DataGridView_Fill();
        }

        /// <summary>
        /// Loads a binary file into DataBuff at address 0; the rest of DataBuff is set to 0xFF.
        /// </summary>
        private void BinFile_Read(string path)
        {
            byte[] data = File.ReadAllBytes(path);
            if (data.Length > DataBuff.Length)
            {
                throw new Exception("文件数据超出缓存大小！");
            }
            for (int i = 0; i < DataBuff.Length; i++)
            {
                DataBuff[i] = 0xFF;
            }
            Array.Copy(data, DataBuff, data.Length);
            Download_StartAddr = 0;
            Download_Length = data.Length;
            DataGridView_Fill();
        }

        /// <summary>
        /// Writes DataBuff[0..Download_Length) as Intel HEX starting at Download_StartAddr: a 04
        /// record first and wherever the upper 16 address bits change, data records of up to 16
        /// bytes (a record never crosses a 64 KB boundary), then the 01 end record. The data table
        /// is copied back first, so edits are saved.
        /// </summary>
        private void HexFile_Save(string path)
        {
            UpdateDatabuff();
            StringBuilder hex = new StringBuilder();
            uint upper = 0;
            bool first = true;
            long index = 0;

            while (index < Download_Length)
            {
                uint addr = Download_StartAddr + (uint)index;
                if (first || (addr >> 16) != upper)
                {
                    upper = addr >> 16;
                    first = false;
                    hex.Append(HexFile_Record(0, 0x04, new byte[] { (byte)(upper >> 8), (byte)upper }));
                }
                int count = (int)Math.Min(16, Download_Length - index);
                count = (int)Math.Min(count, 0x10000 - (addr & 0xFFFF));
                byte[] data = new byte[count];
                Array.Copy(DataBuff, index, data, 0, count);
                hex.Append(HexFile_Record((ushort)(addr & 0xFFFF), 0x00, data));
                index += count;
            }
            hex.Append(HexFile_Record(0, 0x01, new byte[0]));
            File.WriteAllText(path, hex.ToString(), Encoding.ASCII);
        }

        /// <summary>
        /// One Intel HEX line with its checksum (two's complement of the byte sum), ending in CRLF.
        /// </summary>
        private string HexFile_Record(ushort offset, byte type, byte[] data)
        {
            int sum = data.Length + (offset >> 8) + (offset & 0xFF) + type;
            foreach (byte b in data)
            {
                sum += b;
            }
            return ":" + data.Length.ToString("X2") + offset.ToString("X4") + type.ToString("X2")
                + byteToHexStr(data.Length, data) + ((byte)(-sum)).ToString("X2") + "\r\n";
        }

        /// <summary>
        /// Writes DataBuff[0..Download_Length) as a binary file; the data table is copied back
        /// first, so edits are saved.
        /// </summary>
        private void BinFile_Save(string path)
        {
            UpdateDatabuff();
            byte[] data = new byte[Download_Length];
            Array.Copy(DataBuff, data, Download_Length);
            File.WriteAllBytes(path, data);
        }

        /// <summary>
        /// Fills the data table from DataBuff: one row per 16 bytes from Download_StartAddr,
        /// column 0 the row address (8 hex digits), columns 1-16 the bytes. Cells past
        /// Download_Length in the last row show "FF".
        /// </summary>
        private void DataGridView_Fill()
        {
            long rowCount = (Download_Length + 15) / 16;
            DataGridViewRow[] rows = new DataGridViewRow[rowCount];
            object[] values = new object[17];

            for (long r = 0; r < rowCount; r++)
            {
                values[0] = (Download_StartAddr + (uint)(r * 16)).ToString("X8");
                for (int c = 0; c < 16; c++)
                {
                    long index = r * 16 + c;
                    values[c + 1] = index < Download_Length ? DataBuff[index].ToString("X2") : "FF";
                }
                rows[r] = new DataGridViewRow();
                rows[r].CreateCells(dataGridView1, values);
            }
            dataGridView1.Rows.Clear();
            dataGridView1.Rows.AddRange(rows);
        }

        /// <summary>
        /// Copies the data table back into DataBuff so the user's edits count. Row r, column c
        /// (1-16) is DataBuff[r * 16 + c - 1]; cells past Download_Length are ignored.
        /// </summary>
        private void UpdateDatabuff()
        {
            for (int r = 0; r < dataGridView1.Rows.Count; r++)
            {
                for (int c = 1; c <= 16; c++)
                {
                    long index = (long)r * 16 + c - 1;
                    if (index >= Download_Length) return;
                    DataBuff[index] = Convert.ToByte(dataGridView1[c, r].Value.ToString().Trim(), 16);
                }
            }
        }

        /// <summary>
        /// Reads len bytes from addr with D0 frames (AF for ACX200T), in chunks of UART_DataLength
        /// bytes (USB_DataLength on Hid-USB), and returns them as one hex string. Throws when a frame
        /// fails. With call the bytes also become the loaded image: DataBuff from index 0,
        /// Download_StartAddr = addr, Download_Length = len; the caller fills the data table on the
        /// window's thread.
        /// </summary>
        private string read_flash(uint addr, uint len, bool call = false)
        {
            int chunk = TorsaRix.CommunicationWay == "Hid-USB" ? TorsaRix.USB_DataLength : TorsaRix.UART_DataLength;
            StringBuilder result = new StringBuilder();
            uint done = 0;

            while (done < len)
            {
                int n = (int)Math.Min((uint)chunk, len - done);
                uint chunkAddr = addr + done;
                string sendhex;
                if (TorsaRix.ChipName == "ACX200T")
                {
                    sendhex = "AAAF060003" + Int2Str(chunkAddr) + n.ToString("X2") + "55";
                }
                else
                {
                    sendhex = "AAD00500" + Int2Str(chunkAddr) + n.ToString("X2") + "55";
                }
                CalBcc(ref sendhex, false);
                string sendresult = "";
                string err = "";
                if (!SendCmd(sendhex, ref sendresult, ref err, Timeout_Level2, true))
                {
                    throw new Exception("读取数据失败！" + err);
                }
                result.Append(sendresult.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, n * 2));
                done += (uint)n;
            }

            if (call)
            {
                byte[] data = strToHexByte(result.ToString());
                Array.Copy(data, DataBuff, data.Length);
                Download_StartAddr = addr;
                Download_Length = len;
            }
            return result.ToString();
        }

        /// <summary>
        /// Download thread for UART and Private-USB: plain D7 frames of UART_DataLength bytes.
        /// </summary>
        private void download_flash()
        {
            Download_Frames(TorsaRix.UART_DataLength);
            isTheardSend = false;
        }

        /// <summary>
        /// Download thread for Hid-USB: plain D7 frames of USB_DataLength bytes.
        /// download_flash_usb_ok tells whether the last run succeeded.
        /// </summary>
        private void download_flash_usb()
        {
            download_flash_usb_ok = Download_Frames(TorsaRix.USB_DataLength);
            isTheardSend = false;
        }

        /// <summary>
        /// Sends DataBuff[0..Download_Length) to Download_StartAddr as D7 frames of frameLength
        /// bytes (the last one shorter), then checks the chip's A6 CRC and records the image with
        /// D9, exactly as Safe_Download does. Errors only reach ShowMessage; returns true on success.
        /// It runs on the download thread, which the window's thread may wait for, so the
        /// progress bar is set through BeginInvoke and the data table is read before it starts.
        /// </summary>
        private bool Download_Frames(int frameLength)
        {
            string sendhex = "";
            string sendresult = "";
            string err = "";
            int crcvalue_k = 0;
            string crccheck_temp;

            try
            {
                uint Download_StartAddr_App = Download_StartAddr;
                BeginInvoke(new Action(() =>
                {
                    progressBar1.Maximum = (int)Download_Length;
                    progressBar1.Value = 0;
                }));

                byte[] frame = new byte[frameLength];
                long index = 0;
                while (index < Download_Length)
                {
                    int n = (int)Math.Min(frameLength, Download_Length - index);
                    Array.Copy(DataBuff, index, frame, 0, n);
                    // The length field counts the 4 address bytes plus the data, low byte first.
                    string eeeeaddr = (n + 4).ToString("X4");
                    string eeee_Addr_NEW = eeeeaddr.Substring(2, 2) + eeeeaddr.Substring(0, 2);
                    sendhex = "AAD7" + eeee_Addr_NEW + Int2Str(Download_StartAddr_App + (uint)index) + byteToHexStr(n, frame) + "55";
                    CalBcc(ref sendhex, false);
                    sendresult = "";
                    if (!SendCmd(sendhex, ref sendresult, ref err, Timeout_Level2, true))
                    {
                        throw (new Exception(err));
                    }
                    if (sendresult.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) != "00")
                    {
                        throw (new Exception("下载返回值不正确，下载中断"));
                    }
                    index += n;
                    int sent = (int)index;
                    BeginInvoke(new Action(() => progressBar1.Value = sent));
                }
                BeginInvoke(new Action(() => progressBar1.Value = progressBar1.Maximum));

                // CRC over the Download_Length bytes, seeded with 0xFFFF, inverted, 16 bits; sent
                // and compared in wire order (low byte first).
                crcvalue_k = calcrc(DataBuff, 0xffff, (int)Download_Length);
                crcvalue_k = (~crcvalue_k) & 0xffff;
                crccheck_temp = Int2Str((uint)crcvalue_k).Substring(0, 4);

                sendhex = "AAA60800" + Int2Str(Download_StartAddr_App) + Int2Str((uint)Download_Length) + "55";
                CalBcc(ref sendhex, false);
                sendresult = "";
                if (!SendCmd(sendhex, ref sendresult, ref err, Timeout_Level2, true))
                {
                    throw (new Exception(err));
                }
                string crc_chip = sendresult.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 4);
                if (crc_chip != crccheck_temp)
                {
                    crc_chip = crc_chip.Substring(2, 2) + crc_chip.Substring(0, 2);
                    crccheck_temp = crccheck_temp.Substring(2, 2) + crccheck_temp.Substring(0, 2);
                    throw (new Exception("CRC校验值不通过，下载失败!计算值：0x" + crccheck_temp + "  返回值：0x" + crc_chip));
                }

                // D9 records length, CRC and start address once the chip's CRC matched.
                sendhex = "AAD90A00" + Int2Str((uint)Download_Length) + crccheck_temp + Int2Str(Download_StartAddr_App) + "55";
                CalBcc(ref sendhex, false);
                sendresult = "";
                if (!SendCmd(sendhex, ref sendresult, ref err, Timeout_Level2, true))
                {
                    throw (new Exception(err));
                }
                if (sendresult.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) != "00")
                {
                    throw (new Exception("下载返回值不正确，下载中断"));
                }
                ShowMessage("下载成功，起始地址：0x" + Download_StartAddr_App.ToString("X8") + "，长度：0x" + Download_Length.ToString("X8") + ", CRC: 0x" + Int2Str((uint)crcvalue_k).Substring(2, 2) + Int2Str((uint)crcvalue_k).Substring(0, 2), MessageType.Text, true);
                return true;
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error, true);
                return false;
            }
        }

        /// <summary>
        /// Reflected CRC-16, polynomial 0x8408, over data[0..len) from seed. The result is not
        /// inverted: callers invert it.
        /// </summary>
        private int calcrc(byte[] data, int seed, int len)
        {
            int crc = seed;
            for (int i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0x8408 : crc >> 1;
                }
            }
            return crc;
        }

        /// <summary>
        /// Repaints the config boxes Read_Config filled.
        /// </summary>
        private void textBox_Refresh()
        {
            textBox4.Refresh();
            textBox5.Refresh();
            textBox11.Refresh();
            textBox12.Refresh();
            textBox16.Refresh();
            textBox17.Refresh();
            textBox18.Refresh();
            textBox19.Refresh();
            textBox20.Refresh();
            checkBox6.Refresh();
            checkBox7.Refresh();
            checkBox8.Refresh();
        }

        /// <summary>
        /// The inverse of Read_Config: writes only what differs from a blank chip. A PCROP area is
        /// written when its page count is not 0 (both through PCROP_AB after the overlap check);
        /// the secure size when not 0; checkBox6 and checkBox8 when checked; checkBox7 has the
        /// inverted sense, so its word is written when it is unchecked.
        /// </summary>
        private void Write_Config()
        {
            lock (this)
            {
                try
                {
                    LockView(false);
                    Check_Textbox_IsEmpty(textBox11);
                    Check_Textbox_IsEmpty(textBox18);
                    Check_Textbox_IsEmpty(textBox12);
                    Check_Textbox_IsEmpty(textBox19);
                    Check_Textbox_IsEmpty(textBox20);
                    uint addr_a = Convert.ToUInt32(textBox11.Text, 16);
                    uint len_a = Convert.ToUInt32(textBox18.Text);
                    uint addr_b = Convert.ToUInt32(textBox12.Text, 16);
                    uint len_b = Convert.ToUInt32(textBox19.Text);
                    uint secure_size = Convert.ToUInt32(textBox20.Text);
                    ShowMessage("正在写入配置...");

                    if (len_a != 0 && len_b != 0)
                    {
                        Check_AddrLength(ref addr_a, len_a, TorsaRix.Flash_Page);
                        Check_AddrLength(ref addr_b, len_b, TorsaRix.Flash_Page);
                        Check_Addr_IsOverlap(addr_a, len_a, addr_b, len_b, TorsaRix.Flash_Page);
                        textBox11.Text = addr_a.ToString("X8");
                        textBox12.Text = addr_b.ToString("X8");
                        Write_PCORP_WRP_Word(NVR_Write_Name.PCROP_AB, TorsaRix.Flash_Page, addr_a, len_a, addr_b, len_b);
                    }
                    else if (len_a != 0)
                    {
                        Check_AddrLength(ref addr_a, len_a, TorsaRix.Flash_Page);
                        textBox11.Text = addr_a.ToString("X8");
                        Write_PCORP_WRP_Word(NVR_Write_Name.PCROP_A, TorsaRix.Flash_Page, addr_a, len_a);
                    }
                    else if (len_b != 0)
                    {
                        Check_AddrLength(ref addr_b, len_b, TorsaRix.Flash_Page);
                        textBox12.Text = addr_b.ToString("X8");
                        Write_PCORP_WRP_Word(NVR_Write_Name.PCROP_B, TorsaRix.Flash_Page, addr_b, len_b);
                    }

                    if (secure_size != 0)
                    {
                        Write_NVR_Word(0x080640, 0x89BC3F51);
                        Write_NVR_Word(0x080644, secure_size);
                    }
                    if (checkBox6.Checked)
                    {
                        Write_NVR_Word(0x080400, 0x89BC3F51);
                    }
                    // Inverted sense, as in Read_Config: unchecked means the word holds 0x89BC3F51.
                    if (!checkBox7.Checked)
                    {
                        Write_NVR_Word(0x08041C, 0x89BC3F51);
                    }
                    if (checkBox8.Checked)
                    {
                        Write_NVR_Word(0x0805FC, 0x55AA77EE);
                    }
                    ShowMessage("配置写入成功！", MessageType.Text, true);
                    LockView(true);
                }
                catch (Exception ex)
                {
                    LockView(true);
                    ShowMessage(ex.Message, MessageType.Error, true);
                }
            }
        }
    }
}
