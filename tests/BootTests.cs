/*
 * Runs the Boot console program with standard output captured and checks what it prints. With
 * fewer than two arguments it must print only the usage line. Two runs against serial lines opened
 * as "phone" and "phone --new" upload a 5-byte and a 1000-byte file. Each run must name its
 * variant, report a successful boot, and then echo text ending in the poweroff line, and the two
 * echoes must differ.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class BootTests
    {
        /// <summary>
        /// Swaps Console.Out for a StringWriter around Boot.Main and returns everything printed.
        /// The finally restores the previous writer even when Main throws, so later tests do not
        /// keep writing into a dead buffer.
        /// </summary>
        private static string Run(params string[] args)
        {
            TextWriter saved = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Boot.Main(args);
            }
            finally
            {
                Console.SetOut(saved);
            }
            return output.ToString();
        }

        [Fact]
        public void FewerThanTwoArgumentsPrintsUsage()
        {
            Assert.Equal("Boot.exe <port> <app.bin>", Run("/dev/ttyUSB6").Trim());
        }

        [Fact]
        public void UploadsBootPageAndEchoesUntilPoweroff()
        {
            string first = Path.GetTempFileName(), second = Path.GetTempFileName();
            File.WriteAllBytes(first, new byte[] { 1, 2, 3, 4, 5 });
            File.WriteAllBytes(second, new byte[1000]);
            string sgold, newSgold;
            using (new SerialLine("/dev/ttyUSB6", "phone"))
            {
                sgold = Run("/dev/ttyUSB6", first);
            }
            using (new SerialLine("/dev/ttyUSB6", "phone --new"))
            {
                newSgold = Run("/dev/ttyUSB6", second);
            }
            Assert.Contains("SGold found!", sgold);
            Assert.Contains("SGOLD boot ok!", sgold);
            Assert.Contains("NewSGOLD found!", newSgold);
            Assert.Contains("NewSGOLD boot ok!", newSgold);
            // Adding 8 skips the text "boot ok!" itself, so the echo checks see only what came
            // after the boot message.
            string echoFirst = sgold.Substring(sgold.IndexOf("boot ok!") + 8);
            string echoSecond = newSgold.Substring(newSgold.IndexOf("boot ok!") + 8);
            Assert.EndsWith("Poweroff detected.........", echoFirst.Trim());
            Assert.EndsWith("Poweroff detected.........", echoSecond.Trim());
            Assert.NotEqual(echoFirst.Trim(), echoSecond.Trim());
            Assert.Contains("5", echoFirst);
        }
    }
}
