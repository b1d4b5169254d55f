using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SeldeRia
{
    public partial class MainForm : Form
    {
        // Package data and chip name sent by the last Write_NVR_data and Write_Chip_Name calls;
        // CheckChipMsg reads exactly these back.
        private string NVR_data_Written = "";
        private string ChipName_Written = "";

        /// <summary>
        /// Fills dataGridView2 from a config table of lines "addr @ name @ value @ remark @ check @ R"
        /// (the trailing R is optional) and rebuilds Dic_CheckNAR from the check fields. Grid
        /// columns: 0 address as written in the table, 1 name, 2 value, 3 check, 4 check result,
        /// 5 remark. Blank lines are skipped. Errors are caught and shown.
        /// </summary>
        private void readcfg(string[] cfg)
        {
            string[] res = new string[6];
            string[] fields;

            try
            {
                dataGridView2.Rows.Clear();
                Dic_CheckNAR.Clear();
                for (int i = 0; i < cfg.Length; i++)
                {
                    if (cfg[i].Trim() == "") continue;

                    // Trim also removes tabs and the full-width space some names end with.
                    fields = cfg[i].Split('@');
                    for (int k = 0; k < fields.Length; k++)
                    {
                        fields[k] = fields[k].Trim();
                    }

                    res[0] = fields[0];
                    res[1] = fields.Length > 1 ? fields[1] : "";
                    res[2] = fields.Length > 2 ? fields[2] : "";
                    res[3] = fields.Length > 4 ? fields[4] : "";
                    // Column 4 starts as an empty string, not null: Write_NVR_Log calls ToString on it.
                    res[4] = "";
                    res[5] = fields.Length > 3 ? fields[3] : "";
                    dataGridView2.Rows.Add(res);

                    // The key is the address text as in the table (case kept), the same text as
                    // column 0, so grid rows and dictionary entries match by string.
                    if (res[3] != "")
                    {
                        Dic_CheckNAR[res[0]] = new List<string> { res[3], "" };
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error, true);
            }
        }

        /// <summary>
        /// Check "IP1": the value must equal the one the package table gives this address for the
        /// chip in hand: the last dataGridView3 row whose column 1 equals the chip name read from
        /// the chip, whose hidden column 5 holds the "0xADDR=0xVALUE &amp; ..." pairs. No such row
        /// or no pair for the address counts as a failure.
        /// </summary>
        private void CheckIP_Compare()
        {
            List<string> keys = new List<string>();
            foreach (KeyValuePair<string, List<string>> item in Dic_CheckNAR)
            {
                if (item.Value[0] == "IP1") keys.Add(item.Key);
            }
            if (keys.Count == 0) return;

            string chipname = readchipname(false).Replace("\0", "");
            string data = "";
            for (int i = 0; i < dataGridView3.Rows.Count; i++)
            {
                if (chipname != "" && Convert.ToString(dataGridView3.Rows[i].Cells[1].Value) == chipname)
                {
                    data = Convert.ToString(dataGridView3.Rows[i].Cells[5].Value);
                }
            }
            Dictionary<uint, uint> pairs = NVR_Pairs(data);

            foreach (string key in keys)
            {
                string result = "false";
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    if (Convert.ToString(dataGridView2[0, i].Value) != key) continue;
                    try
                    {
                        uint addr = Convert.ToUInt32(key, 16);
                        uint value = Convert.ToUInt32(Convert.ToString(dataGridView2[2, i].Value).Replace(" ", ""), 16);
                        result = (pairs.ContainsKey(addr) && pairs[addr] == value) ? "true" : "false";
                    }
                    catch (Exception)
                    {
                        result = "false";
                    }
                }
                Dic_CheckNAR[key][1] = result;
            }
        }

        /// <summary>
        /// The "0xADDR=0xVALUE" pairs of '&amp;'-separated package data; spaces and tabs may occur.
        /// </summary>
        private Dictionary<uint, uint> NVR_Pairs(string data)
        {
            Dictionary<uint, uint> pairs = new Dictionary<uint, uint>();
            foreach (string item in data.Replace(" ", "").Replace("\t", "").Split('&'))
            {
                if (item == "") continue;
                string[] pair = item.Split('=');
                if (pair.Length != 2) throw new Exception("数据格式错误：" + item);
                pairs[Convert.ToUInt32(pair[0], 16)] = Convert.ToUInt32(pair[1], 16);
            }
            return pairs;
        }

        /// <summary>
        /// Checks that are eight hex digits: the value must equal the check. addr "" checks every
        /// such address, otherwise only the one given (compared as a number). With show each
        /// failure is logged.
        /// </summary>
        private void CheckNVR_Compare(string addr, bool show)
        {
            List<string> keys = new List<string>();
            foreach (KeyValuePair<string, List<string>> item in Dic_CheckNAR)
            {
                if (!Regex.IsMatch(item.Value[0], "^[0-9A-Fa-f]{8}$")) continue;
                if (addr != "" && Convert.ToUInt32(addr, 16) != Convert.ToUInt32(item.Key, 16)) continue;
                keys.Add(item.Key);
            }

            foreach (string key in keys)
            {
                string expect = Dic_CheckNAR[key][0];
                string value = "";
                string result = "false";
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    if (Convert.ToString(dataGridView2[0, i].Value) == key)
                    {
                        value = Convert.ToString(dataGridView2[2, i].Value).Replace(" ", "");
                    }
                }
                try
                {
                    result = (Convert.ToUInt32(value, 16) == Convert.ToUInt32(expect, 16)) ? "true" : "false";
                }
                catch (Exception)
                {
                    result = "false";
                }
                Dic_CheckNAR[key][1] = result;

                if (show && result == "false")
                {
                    ShowMessage("Check NVR失败，地址：0x" + key + "  预设值：0x" + expect.ToUpper() + "  读取值：0x" + value, MessageType.Error, true);
                }
            }
        }

        /// <summary>
        /// Check "CRC_Result": the four "CRCdata" words, in table order and each low byte first,
        /// give 16 bytes; crc = calcrc(bytes, 0xFFFF, 16). The result word must hold crc in its
        /// low 16 bits and ~crc in its high 16 bits. The CRCdata entries themselves get no result.
        /// </summary>
        private void CheckNVR_CRC()
        {
            List<byte> data = new List<byte>();
            List<string> keys = new List<string>();
            bool dataOK = true;

            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                string key = Convert.ToString(dataGridView2[0, i].Value);
                if (!Dic_CheckNAR.ContainsKey(key)) continue;
                if (Dic_CheckNAR[key][0] == "CRCdata")
                {
                    try
                    {
                        uint word = Convert.ToUInt32(Convert.ToString(dataGridView2[2, i].Value).Replace(" ", ""), 16);
                        data.Add((byte)word);
                        data.Add((byte)(word >> 8));
                        data.Add((byte)(word >> 16));
                        data.Add((byte)(word >> 24));
                    }
                    catch (Exception)
                    {
                        dataOK = false;
                    }
                }
                else if (Dic_CheckNAR[key][0] == "CRC_Result")
                {
                    keys.Add(key);
                }
            }
            if (keys.Count == 0) return;

            int crc = calcrc(data.ToArray(), 0xFFFF, data.Count);
            uint low = (uint)crc & 0xFFFF;
            uint high = (uint)(~crc) & 0xFFFF;

            foreach (string key in keys)
            {
                string result = "false";
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    if (Convert.ToString(dataGridView2[0, i].Value) != key) continue;
                    try
                    {
                        uint word = Convert.ToUInt32(Convert.ToString(dataGridView2[2, i].Value).Replace(" ", ""), 16);
                        result = (dataOK && (word & 0xFFFF) == low && (word >> 16) == high) ? "true" : "false";
                    }
                    catch (Exception)
                    {
                        result = "false";
                    }
                }
                Dic_CheckNAR[key][1] = result;
            }
        }

        /// <summary>
        /// Check "DataISNOT": the high 16 bits are the inverse of the low 16 bits. Check
        /// "NOTOFxxxxxxxx": the word is the bitwise inverse of the value at address xxxxxxxx
        /// (an address missing from the table fails). With show each failure is logged.
        /// </summary>
        private void CheckNVR_DataIsNot(bool show)
        {
            // Address -> value text of every grid row, for the NOTOF partner look-up.
            Dictionary<uint, string> values = new Dictionary<uint, string>();
            Dictionary<string, string> texts = new Dictionary<string, string>();
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                string key = Convert.ToString(dataGridView2[0, i].Value);
                string value = Convert.ToString(dataGridView2[2, i].Value).Replace(" ", "");
                texts[key] = value;
                try
                {
                    values[Convert.ToUInt32(key, 16)] = value;
                }
                catch (Exception)
                {
                }
            }

            List<string> keys = new List<string>(Dic_CheckNAR.Keys);
            foreach (string key in keys)
            {
                string check = Dic_CheckNAR[key][0];
                string value = texts.ContainsKey(key) ? texts[key] : "";
                if (check == "DataISNOT")
                {
                    string result;
                    try
                    {
                        uint word = Convert.ToUInt32(value, 16);
                        result = ((word >> 16) == (~word & 0xFFFF)) ? "true" : "false";
                    }
                    catch (Exception)
                    {
                        result = "false";
                    }
                    Dic_CheckNAR[key][1] = result;
                    if (show && result == "false")
                    {
                        ShowMessage("Check NVR失败，地址：0x" + key + "  数据：0x" + value + "  高低位取反不通过!", MessageType.Error, true);
                    }
                }
                else if (check.StartsWith("NOTOF"))
                {
                    string result = "false";
                    string other = check.Length >= 13 ? check.Substring(5, 8) : check.Substring(5);
                    try
                    {
                        uint word = Convert.ToUInt32(value, 16);
                        uint otherAddr = Convert.ToUInt32(other, 16);
                        if (values.ContainsKey(otherAddr))
                        {
                            result = (word == ~Convert.ToUInt32(values[otherAddr], 16)) ? "true" : "false";
                        }
                    }
                    catch (Exception)
                    {
                        result = "false";
                    }
                    Dic_CheckNAR[key][1] = result;
                    if (show && result == "false")
                    {
                        ShowMessage("Check NVR失败，地址：0x" + key + "  取反地址：0x" + other + "  两地址数据不是取反关系!", MessageType.Error, true);
                    }
                }
            }
        }

        /// <summary>
        /// Writes each Dic_CheckNAR result into column 4 of its row. Rows whose result is "false"
        /// turn red, all others white.
        /// </summary>
        private void RefreshNVR_Table()
        {
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                string key = Convert.ToString(dataGridView2[0, i].Value);
                if (Dic_CheckNAR.ContainsKey(key))
                {
                    dataGridView2[4, i].Value = Dic_CheckNAR[key][1];
                    dataGridView2.Rows[i].DefaultCellStyle.BackColor = (Dic_CheckNAR[key][1] == "false") ? Color.Red : Color.White;
                }
                else
                {
                    dataGridView2.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Joins the four ChipUID words (the "CRCdata" rows) in table order as 32 hex digits after
        /// head. With show the UID is logged. Returns "" when the table has no four UID words.
        /// </summary>
        private string GetUID(string head, bool show)
        {
            string uid = "";
            int count = 0;
            try
            {
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    string key = Convert.ToString(dataGridView2[0, i].Value);
                    if (Dic_CheckNAR.ContainsKey(key) && Dic_CheckNAR[key][0] == "CRCdata")
                    {
                        uid += Convert.ToUInt32(Convert.ToString(dataGridView2[2, i].Value).Replace(" ", ""), 16).ToString("X8");
                        count++;
                    }
                }
                if (count != 4) throw new Exception("当前NVR表格中没有ChipUID");
                if (show) ShowMessage("芯片UID：" + head + uid, MessageType.Text, true);
                return head + uid;
            }
            catch (Exception ex)
            {
                if (show) ShowMessage("读取UID失败 " + ex.Message, MessageType.Error, true);
                return "";
            }
        }

        /// <summary>
        /// Keeps the image in DataBuff_boot, reads image.Length bytes from address 0 and compares.
        /// Returns "" when all match, else the first differing address; a failed read returns its
        /// message.
        /// </summary>
        private string Downld_boot_Check(byte[] image)
        {
            try
            {
                Array.Copy(image, DataBuff_boot, image.Length);
                DataBuff_boot_Len = image.Length;
                if (image.Length == 0) return "";

                byte[] flashbyte = strToHexByte(read_flash(0, (uint)image.Length, false));
                for (int i = 0; i < image.Length; i++)
                {
                    // A short read differs at its first missing byte.
                    if (i >= flashbyte.Length || flashbyte[i] != DataBuff_boot[i])
                    {
                        return "地址0x" + i.ToString("X8") + "数据不一致";
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Writes every "0xADDR=0xVALUE" pair of the package data with the privileged write of
        /// button35. Stops at the first failure, logs it and returns false. The data is kept for
        /// CheckChipMsg.
        /// </summary>
        private bool Write_NVR_data(string data)
        {
            try
            {
                NVR_data_Written = data;
                foreach (KeyValuePair<uint, uint> pair in NVR_Pairs(data))
                {
                    Write_Privileged(pair.Key, pair.Value);
                }
                return true;
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error, true);
                return false;
            }
        }

        /// <summary>
        /// Writes the 8 characters of the model name after "ACM32F" to 0x802D0 and 0x802D4 with
        /// the privileged write, four per word with the first character in the high byte: the
        /// inverse of AsciiToStr as readchipname uses it. Shorter names are padded with '\0'. The
        /// name is kept for CheckChipMsg.
        /// </summary>
        private bool Write_Chip_Name(string name8)
        {
            try
            {
                ChipName_Written = name8.PadRight(8, '\0').Substring(0, 8);
                for (int w = 0; w < 2; w++)
                {
                    uint word = 0;
                    for (int k = 0; k < 4; k++)
                    {
                        word = (word << 8) | ((uint)ChipName_Written[w * 4 + k] & 0xFF);
                    }
                    Write_Privileged((uint)(0x802D0 + w * 4), word);
                }
                return true;
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error, true);
                return false;
            }
        }

        /// <summary>
        /// The privileged write (AADD, key FDAB2315) of one word; throws when the chip does not
        /// answer 00.
        /// </summary>
        private void Write_Privileged(uint addr, uint value)
        {
            string status_sendCmd = "AADD0C00" + Int2Str(addr) + Int2Str(value) + "FDAB231555";
            string msg = "修改NVR，地址：0x" + addr.ToString("X8") + "  数值：0x" + value.ToString("X8");
            string str_read = "";
            string err_msg = "";

            CalBcc(ref status_sendCmd, false);
            if (!SendCmd(status_sendCmd, ref str_read, ref err_msg, Timeout_Level2, true) || str_read.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) != "00")
            {
                throw new Exception(msg + " 失败! " + err_msg);
            }
            ShowMessage(msg + " 成功", MessageType.Text, true);
        }

        /// <summary>
        /// Reads back every pair of the package data written last and the model name
        /// (readchipname, with its "ACM32FG" -> "ACM32G" rule), logging each mismatch. True when
        /// everything matches.
        /// </summary>
        private bool CheckChipMsg()
        {
            bool ok = true;
            foreach (KeyValuePair<uint, uint> pair in NVR_Pairs(NVR_data_Written))
            {
                uint value = Read_NVR_Word(pair.Key);
                if (value != pair.Value)
                {
                    ShowMessage("校验NVR数据失败，地址：0x" + pair.Key.ToString("X8") + "  写入值：0x" + pair.Value.ToString("X8") + "  读取值：0x" + value.ToString("X8"), MessageType.Error, true);
                    ok = false;
                }
            }

            string expect = ("ACM32F" + ChipName_Written).Replace("ACM32FG", "ACM32G").Replace("\0", "");
            string chipname = readchipname(false).Replace("\0", "");
            if (chipname != expect)
            {
                ShowMessage("校验芯片型号失败，写入：" + expect + "  读取：" + chipname, MessageType.Error, true);
                ok = false;
            }
            if (ok) ShowMessage("芯片信息校验成功：" + chipname, MessageType.Pass, true);
            return ok;
        }
    }
}
