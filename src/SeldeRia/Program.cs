/*
 * Starts the application. It picks an executable name for the edition chosen by level. When the
 * running process's name contains BOOT, it copies the running executable next to itself under that
 * name, then opens MainForm.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace SeldeRia
{
    static class Program
    {
        public static int Debug_Level_ALL = 0;
        public static int Debug_Level_Custom = 1;
        public static int Release_Level_F0F4 = 2;
        public static int Release_Level_ACX200T = 3;

        /// <summary>
        /// level is fixed at start; with Release_Level_F0F4, Change_name takes its third branch.
        /// </summary>
        public static int level = Release_Level_F0F4;
        public static String StrVersion = "";
        public static String StrHlepFileName = "";
        public static string EXEname = "";

        public static string Modify_Log = "";
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Change_name(); //根据不同的软件版本修改文件名

            if(System.Diagnostics.Process.GetCurrentProcess().ProcessName.Contains("BOOT"))
            {
                //bootloader正式入口修改编译出来的exe名字
                string destpath = System.Windows.Forms.Application.StartupPath + @"\" + EXEname + ".exe";
                // Overwrite is true, so an existing file of that name is replaced; if the copy
                // fails, the exception leaves Main before the window opens.
                File.Copy(System.Windows.Forms.Application.ExecutablePath, destpath, true);

            }

            Application.Run(new MainForm());
        }

        private static void Change_name()
        {
            if (level == Debug_Level_ALL)
            {
                EXEname = "Torsarix_MCU_Download_Tool";

            }
            else if (level == Debug_Level_Custom)
            {
                EXEname = "Torsarix_MCU_Download_Tool";
            }
            else if (level == Release_Level_F0F4)
            {
                EXEname = "Torsarix_MCU_Download_Tool";
            }
            else  if (level == Release_Level_ACX200T)
            {
                EXEname = "Torsarix_AXC200_Download_Tool";
            }
        }
    }
}
