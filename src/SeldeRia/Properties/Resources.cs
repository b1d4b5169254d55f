// Placeholder resources: the real SPI flash images cannot be had, so each member returns a blank
// 256-byte image (all 0xFF) embedded in the exe from Resources\*.bin.
using System.IO;

namespace Torsarix_MCU_Download_Tool.Properties
{
    internal class Resources
    {
        internal static byte[] Cheetah_QFN32_Nor_Flash
        {
            get { return Load("Cheetah_QFN32_Nor_Flash.bin"); }
        }

        internal static byte[] CHEETAH_For_FT_QFN32_Nor_Flash_TH25D_40HB_0427
        {
            get { return Load("CHEETAH_For_FT_QFN32_Nor_Flash_TH25D_40HB_0427.bin"); }
        }

        private static byte[] Load(string name)
        {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("Torsarix_MCU_Download_Tool.Resources." + name))
            using (MemoryStream memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }
}
