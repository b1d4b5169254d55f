/*
 * Drives MainForm's firmware features: opening and saving hex and bin files through the data
 * table, reading flash, erasing, downloading, CRCs and the protection config. Pick arms a UI timer
 * before a button opens a file dialog, and the timer fills in and confirms that dialog. Run
 * presses a button and pumps messages until the expected text appears in the log, for operations
 * that finish on another thread. Flash reads chip memory back through the form's read_flash by
 * reflection, and Hex turns expected bytes into the same uppercase text so the two can be
 * compared. Mark leaves a known word in flash, so a later read shows what an erase or download
 * kept.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SeldeRia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Firmware files, the data table, reading, erasing, downloading, CRCs and the protection
    /// config, driven through MainForm on the chip stand-ins.
    /// </summary>
    public class FirmwareTests
    {
        private const string Chip = "chip --name ACM32FP401KKU6";
        /// <summary>
        /// One temp folder shared by every test in the class; files in it are overwritten by name.
        /// </summary>
        private static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fw5")).FullName;

        /// <summary>Answers the next file dialog with the path and the type list index.</summary>
        private static void Pick(string path, int type = 0)
        {
            // Pick is called before the button that opens the dialog. The dialog blocks that click
            // until it closes, and the timer, which ticks every 100 ms, is what closes it.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms)
                {
                    Button go = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save");
                    if (go == null) continue;
                    timer.Stop();
                    // The exact-type filter drops ComboBox subclasses. The first remaining combo
                    // is taken as the file type list and the second as the file name.
                    ComboBox[] combos = box.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ToArray();
                    combos[0].SelectedIndex = type;
                    combos[1].Text = path;
                    go.PerformClick();
                    return;
                }
            };
            timer.Start();
        }

        private static string File(string name, byte[] data)
        {
            string path = Path.Combine(Dir, name);
            System.IO.File.WriteAllBytes(path, data);
            return path;
        }

        private static byte[] Image(int length)
        {
            // Byte i is (i × 7 + 3) mod 256, so 0, 1, 2 give 03, 0A, 11. Because 7 is odd, all 256
            // values appear before the pattern repeats, so a shifted copy does not match.
            return Enumerable.Range(0, length).Select(i => (byte)(i * 7 + 3)).ToArray();
        }

        private static void Open(MainForm form, string path)
        {
            Pick(path);
            form.Press("button3");
        }

        private static void Save(MainForm form, string path, int type)
        {
            // Deleted first so an assert cannot pass on a file left by an earlier run.
            System.IO.File.Delete(path);
            Pick(path, type);
            form.Press("button4");
        }

        /// <summary>The data table as text: one line per row, the address then the 16 bytes.</summary>
        private static string Table(MainForm form)
        {
            DataGridView grid = form.Get<DataGridView>("dataGridView1");
            // Cells are joined with spaces in column order, so each line is the address followed
            // by the 16 byte cells.
            return string.Join("\n", grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
        }

        private static string Flash(MainForm form, uint addr, uint len)
        {
            // The result is compared with Hex output, so it is uppercase hex with no separators,
            // two characters per byte.
            return (string)form.Call("read_flash", addr, len, false);
        }

        private static string Hex(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }

        private static void Set(MainForm form, string box, string text)
        {
            form.Get<TextBox>(box).Text = text;
        }

        /// <summary>Clicks the button and returns the log it added once that holds the text.</summary>
        private static string Run(MainForm form, string button, string text)
        {
            // Only text added after this length is searched and returned, so messages from earlier
            // clicks cannot satisfy the wait.
            int before = form.Log().Length;
            form.Press(button);
            Stopwatch watch = Stopwatch.StartNew();
            while (!form.Log().Substring(before).Contains(text) && watch.Elapsed.TotalSeconds < 60) Application.DoEvents();
            return form.Log().Substring(before);
        }

        /// <summary>Privileged write of one word (button5), to leave a mark in flash.</summary>
        private static void Mark(MainForm form, string addr)
        {
            Set(form, "textBox6", addr);
            Set(form, "textBox7", "12345678");
            // The mark 12345678 reads back from flash as the bytes 78 56 34 12.
            form.Press("button5");
        }

        [Fact]
        public void OpensAndSavesHexAndBinFiles()
        {
            MainForm form = Tool.Open(0);
            // An extended linear address 0x0001, then two records with a gap between them.
            Open(form, File("a.hex", Encoding.ASCII.GetBytes(":020000040001F9\r\n:0400100001020304E2\r\n:0400200005060708C6\r\n:00000001FF\r\n")));
            string loaded = Table(form);
            // The 04 record sets the upper half to 0001, so data at 0010 lands at 00010010. Each
            // row fills its 16 bytes with FF beyond the record's data.
            Assert.Equal("00010010 01 02 03 04 FF FF FF FF FF FF FF FF FF FF FF FF\n"
                + "00010020 05 06 07 08 FF FF FF FF FF FF FF FF FF FF FF FF", loaded);

            // A .txt file loads nothing, and the table keeps the hex file's rows.
            Open(form, File("a.txt", new byte[] { 0x11, 0x22 }));
            Assert.Equal(loaded, Table(form));

            // An edit in the table counts when saving.
            form.Get<DataGridView>("dataGridView1")[2, 0].Value = "AB";
            string edited = loaded.Replace("00010010 01 02", "00010010 01 AB");
            Save(form, Path.Combine(Dir, "b.hex"), 0);
            Save(form, Path.Combine(Dir, "b.bin"), 1);
            // The bin covers 0x10010 up to the last byte at 0x10023, with the gap filled: 0x10024
            // − 0x10010 = 20 bytes.
            Assert.Equal(20, System.IO.File.ReadAllBytes(Path.Combine(Dir, "b.bin")).Length);

            Open(form, File("c.bin", Image(32)));
            Open(form, Path.Combine(Dir, "b.hex"));
            Assert.Equal(edited, Table(form));
            Open(form, Path.Combine(Dir, "b.bin"));
            // A bin carries no address, so it loads at 0 and the two rows become 00000000 and
            // 00000010.
            Assert.Equal(edited.Replace("00010010", "00000000").Replace("00010020", "00000010"), Table(form));

            // A cancelled save writes nothing, not even to the file chosen last time.
            System.IO.File.Delete(Path.Combine(Dir, "b.bin"));
            // Cancelling must not fall back to the path chosen at the previous save.
            Tool.Answer("Cancel");
            form.Press("button4");
            Assert.False(System.IO.File.Exists(Path.Combine(Dir, "b.bin")));
            form.Dispose();
        }

        [Fact]
        public void HexRecordsWithExtendedAddressesLoadAndSaveAcross64K()
        {
            MainForm form = Tool.Open(0);
            // 02: segment 0x1000 puts 0x0100 at 0x10100; 04: 0x0002 puts 0x0000 at 0x20000.
            string hex = ":020000021000EC\r\n:02010000AABB98\r\n:020000040002F8\r\n:02000000CCDD55\r\n:00000001FF\r\n";
            Open(form, File("ext.hex", Encoding.ASCII.GetBytes(hex)));
            string table = Table(form);
            string[] rows = table.Split('\n');
            Assert.StartsWith("00010100 AA BB FF", rows[0]);
            // The last row is the 04 record's two bytes at 0x20000, padded with FF.
            Assert.Equal("00020000 CC DD FF FF FF FF FF FF FF FF FF FF FF FF FF FF", rows[rows.Length - 1]);

            // Saved again, the 64 KB boundary at 0x20000 gets its own 04 record.
            Save(form, Path.Combine(Dir, "ext2.hex"), 0);
            string saved = System.IO.File.ReadAllText(Path.Combine(Dir, "ext2.hex"));
            // The saved file opens with a 04 record for 0x0001 in place of the source's 02 segment
            // record, and writes the first row as one full 16-byte record starting AA BB FF.
            Assert.StartsWith(":020000040001F9\r\n:10010000AABBFF", saved);
            Assert.Contains(":020000040002F8\r\n:02000000CCDD55\r\n:00000001FF", saved);
            Open(form, File("x.bin", Image(16)));
            Open(form, Path.Combine(Dir, "ext2.hex"));
            // Loading another file first makes sure the compared table comes from ext2.hex alone.
            Assert.Equal(table, Table(form));
            form.Dispose();
        }

        [Fact]
        public void ReadsFlashIntoTheDataTableAndRefusesBadRanges()
        {
            using (new SerialLine(Tool.Port, Chip))
            {
                MainForm form = Tool.Connect(1);
                // The mark at 0x104 makes the 8 bytes read from 0x100 show FF FF FF FF, then 78 56
                // 34 12.
                Mark(form, "104");
                Set(form, "textBox2", "100");
                Set(form, "textBox3", "8");
                form.Press("button8");
                // Reading switches to the second tab, which holds the data table.
                Assert.Equal(1, form.Get<TabControl>("tabControl2").SelectedIndex);
                Assert.Equal("00000100 FF FF FF FF 78 56 34 12 FF FF FF FF FF FF FF FF", Table(form));

                Set(form, "textBox3", "6");
                // 6 is not a multiple of 4, so the read is refused.
                Assert.Contains("操作长度必须4字节对齐", form.Press("button8"));
                // Past the end of the flash (at most 512 KB).
                Set(form, "textBox2", "7FFFC");
                Set(form, "textBox3", "8");
                // 0x7FFFC + 8 passes 0x80000 (512 KB), so the read is refused and the table keeps
                // the previous read.
                Assert.Contains("操作范围超出flash大小", form.Press("button8"));
                Assert.Equal("00000100 FF FF FF FF 78 56 34 12 FF FF FF FF FF FF FF FF", Table(form));
                form.Dispose();
            }
        }

        [Fact]
        public void ErasesPagesTheWholeChipAndOnePage()
        {
            using (new SerialLine(Tool.Port, Chip))
            {
                MainForm form = Tool.Connect(1);
                byte[] image = Image(3000);
                Open(form, File("erase.bin", image));
                // Filling flash with the image first means every erased byte shows as F between
                // words that kept their image data.
                Assert.Contains("下载成功", Run(form, "button9", "下载成功"));
                // The erase thread uses the window only through its thread: with this check on,
                // Mono throws on any control handle it touches.
                Control.CheckForIllegalCrossThreadCalls = true;

                // Two 512-byte pages from 0x210, aligned down to 0x200.
                Set(form, "textBox14", "210");
                Set(form, "textBox15", "2");
                // Start 0x210 is aligned down to 0x200, and two 512-byte pages cover 0x200 to
                // 0x5FF. The words at 0x1FC and 0x600 keep image data, and the 0x400 bytes in
                // between read as 2048 Fs.
                Assert.Contains("擦除完成", Run(form, "button7", "擦除完成"));
                Assert.Equal("00000200", form.Get<TextBox>("textBox14").Text);
                // For an erase, the progress bar counts pages, so it ends at 2.
                Assert.Equal(2, form.Get<ProgressBar>("progressBar1").Value);
                Assert.Equal(Hex(image.Skip(0x1FC).Take(4).ToArray()) + new string('F', 2048) + Hex(image.Skip(0x600).Take(4).ToArray()), Flash(form, 0x1FC, 0x408));

                Set(form, "textBox14", "7FE00");
                // 0x7FE00 + 2 × 0x200 = 0x80200 passes 512 KB, so nothing is erased and 0x600
                // still holds image data.
                Assert.Contains("操作范围超出flash大小", Run(form, "button7", "操作范围超出flash大小"));
                Assert.Equal(Hex(image.Skip(0x600).Take(4).ToArray()), Flash(form, 0x600, 4));

                Set(form, "textBox10", "800");
                // button22 erases the single page at 0x800, so 0x800 to 0x9FF, 512 bytes or 1024
                // Fs, lie between the image words at 0x7FC and 0xA00.
                form.Press("button22");
                Assert.Equal(Hex(image.Skip(0x7FC).Take(4).ToArray()) + new string('F', 1024) + Hex(image.Skip(0xA00).Take(4).ToArray()), Flash(form, 0x7FC, 0x208));

                form.Get<RadioButton>("radioButton1").Checked = true;
                // With radioButton1 checked, the same erase button must leave blank words both at
                // 0 and at 0xA00, outside the page range set above.
                Assert.Contains("擦除完成", Run(form, "button7", "擦除完成"));
                Assert.Equal(new string('F', 16), Flash(form, 0, 4) + Flash(form, 0xA00, 4));
                form.Dispose();
            }
        }

        [Theory]
        [InlineData(1, "UART")]
        [InlineData(1, "USB")]
        [InlineData(2, "USB")]
        public void DownloadsOnEachLink(int model, string link)
        {
            using (new SerialLine(Tool.Port, Chip))
            {
                MainForm form = Tool.Connect(model, 0, link);
                // With no file loaded, the download is refused before anything is sent.
                Assert.Contains("下载数据为空", form.Press("button9"));
                // As for the erase: the download thread may not touch the window either.
                Control.CheckForIllegalCrossThreadCalls = true;

                // 1000 bytes: whole frames and a tail shorter than one frame.
                byte[] image = Image(1000);
                Open(form, File("dl.bin", image));
                string log = Run(form, "button9", "下载成功");
                Assert.Contains("下载成功，起始地址：0x00000000，长度：0x000003E8, CRC: 0x", log);
                // For a download, the progress bar counts bytes, so it ends at 1000.
                Assert.Equal(1000, form.Get<ProgressBar>("progressBar1").Value);
                Assert.Equal(Hex(image), Flash(form, 0, 1000));
                // The D9 record: CRC, length, start address.
                Assert.Equal("E8030000" + "00000000", Flash(form, 0x8045C, 8));
                form.Dispose();
            }
        }

        [Fact]
        public void OneClickDownloadErasesDownloadsAndProtects()
        {
            using (new SerialLine(Tool.Port, Chip))
            {
                MainForm form = Tool.Connect(1);
                // 0x3F0 lies in the image's last page and must be erased; 0x400 is the next page
                // and must keep its mark.
                Mark(form, "3F0");
                Mark(form, "400");
                byte[] image = Image(1000);
                Open(form, File("quick.bin", image));
                form.Get<ComboBox>("comboBox12").SelectedIndex = 1;
                form.Get<CheckBox>("checkBoxRdp1Enable").Checked = true;
                form.Get<CheckBox>("checkBox2").Checked = true;
                string log = Run(form, "newButton1", "写安全序列成功");
                Assert.Contains("擦除完成！开始下载", log);
                Assert.Contains("下载成功", log);
                Assert.Contains("写安全序列成功", log);
                // Region erase: the pages the image covers (0x000-0x3FF) only.
                Assert.Equal(Hex(image) + new string('F', 48) + "78563412", Flash(form, 0, 0x404));
                Assert.Equal("513FBC89", Flash(form, 0x80660, 4));
                form.Dispose();
            }
        }

        [Fact]
        public void SecureDownloadWritesTheImage()
        {
            using (new SerialLine(Tool.Port, Chip))
            {
                MainForm form = Tool.Connect(5);
                byte[] image = Image(1000);
                Open(form, File("safe.bin", image));
                Assert.Contains("下载成功", Run(form, "newButton2", "下载成功"));
                // The word after the 1000 image bytes stays FFFFFFFF, so nothing was written past
                // the image.
                Assert.Equal(Hex(image) + "FFFFFFFF", Flash(form, 0, 1004));
                form.Dispose();
            }
        }

        [Fact]
        public void CrcsOfPcAndChipAgreeAndTheBootCheckFollowsTheFlash()
        {
            using (new SerialLine(Tool.Port, Chip))
            {
                MainForm form = Tool.Connect(1);
                // The CRC-16/X-25 check value of "123456789" is 0x906E.
                Open(form, File("crc.bin", Encoding.ASCII.GetBytes("123456789")));
                Assert.Contains("数据表中CRC值 ：0x906E", form.Press("button28"));
                Assert.Contains("CRC: 0x906E", Run(form, "button9", "下载成功"));
                Assert.Contains("获取CRC 906E", form.Press("button29"));
                Assert.Contains("CRC PASS", form.Press("button13"));
                // Erasing page 0 under the downloaded image must make the boot CRC check fail.
                Set(form, "textBox10", "0");
                form.Press("button22");
                Assert.Contains("CRC Check Error", form.Press("button13"));
                form.Dispose();
            }
        }

        [Fact]
        public void WritesAndReadsTheProtectionConfig()
        {
            using (new SerialLine(Tool.Port, Chip))
            {
                MainForm form = Tool.Connect(1);
                Assert.Contains("配置读取成功", form.Press("newButton5"));
                // Config reads blank values after a first read of an unwritten config.
                Assert.Equal("FFFFFFFF 0 FFFFFFFF 0 0 False True False", Config(form));

                // 1010 reads back as 00001000, so area starts are stored aligned down.
                Set(form, "textBox11", "1010");
                Set(form, "textBox18", "4");
                Set(form, "textBox12", "3000");
                Set(form, "textBox19", "2");
                Set(form, "textBox20", "16");
                form.Get<CheckBox>("checkBox6").Checked = true;
                form.Get<CheckBox>("checkBox7").Checked = false;
                form.Get<CheckBox>("checkBox8").Checked = true;
                Assert.Contains("配置写入成功", form.Press("newButton6"));

                // The boxes are emptied so the next read must refill every one of them.
                foreach (string box in new[] { "textBox11", "textBox18", "textBox12", "textBox19", "textBox20" }) Set(form, box, "");
                Assert.Contains("配置读取成功", form.Press("newButton5"));
                Assert.Equal("00001000 4 00003000 2 16 True False True", Config(form));

                // Overlapping areas are refused.
                Set(form, "textBox12", "1400");
                // B at 0x1400 falls inside A's four units starting at 0x1000, so the write is
                // refused.
                Assert.Contains("区域A和区域B有重叠", form.Press("newButton6"));
                form.Dispose();
            }
        }

        /// <summary>
        /// Joins the five text boxes and the three checkbox states with spaces, in the order the
        /// expected strings use.
        /// </summary>
        private static string Config(MainForm form)
        {
            return string.Join(" ", new[] { "textBox11", "textBox18", "textBox12", "textBox19", "textBox20" }.Select(b => form.Get<TextBox>(b).Text)
                .Concat(new[] { "checkBox6", "checkBox7", "checkBox8" }.Select(b => form.Get<CheckBox>(b).Checked.ToString())));
        }
    }
}
