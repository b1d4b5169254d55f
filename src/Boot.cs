/*
 * Reads a binary file and sends it to a device over a serial port at 115200 baud, then echoes what
 * the device sends back. It writes "AT" until one reply byte of 0xB0 or 0xC0 arrives, sends a
 * framed boot page, and reports one reply byte. It then prints incoming bytes as characters until
 * a zero byte is read.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;

public class Boot
{
    private static SerialPort m_port;
    private static byte[] payload = new byte[1];
    public static void Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.WriteLine("Boot.exe <port> <app.bin>");
            return;
        }
        payload = System.IO.File.ReadAllBytes(args[1]);
        m_port = new SerialPort()
        {
            BaudRate = 115200,
            PortName = args[0],
        };
        Console.WriteLine("PortName='" + args[0] + "'");

        m_port.Open();
        Console.WriteLine("Autoignition is too slozhno, please press red knopka....");
        // The short read timeout makes each unanswered ping throw a TimeoutException, which prints
        // a dot and retries.
        m_port.ReadTimeout = 20;
        m_port.WriteTimeout = 3000;
        int b ;
        while (true)
        {
            //pinging
            m_port.Write("AT");
            //test result
            try
            {
                b = m_port.ReadByte();

                if (b == 0xB0)
                {
                    Console.WriteLine("\nSGold found!");
                    break;
                }

                else if (b == 0xC0)
                {
                    Console.WriteLine("\nNewSGOLD found!");
                    break;
                }
                else
                    Console.WriteLine("\nInvalid response=" + b);

            }
            catch (TimeoutException) { }
            Console.Write(".");
        }
        //boot now
        Console.WriteLine("Sending boot....");


        // The frame starts with 0x30 and then the payload length as low and high bytes, so 300
        // bytes gives 0x2C, 0x01. Any length above 65535 loses its upper bits.
        List<byte> bootpage = new List<byte>() { 0x30, (byte)(payload.Length & 0xFF), (byte)((payload.Length >> 8) & 0xFF) };
        byte checksum = 0;
        //prepend boot page and add checksum
        foreach (byte current in payload)
        {
            bootpage.Add(current);
            // The checksum is the XOR of all payload bytes, so 0x12 and 0x34 give 0x26. An empty
            // payload gives 0.
            checksum = (byte)(checksum ^ current);
        }
        bootpage.Add(checksum);

        //send boot page
        m_port.Write(bootpage.ToArray(), 0, bootpage.Count);

        //wait for response
        m_port.ReadTimeout = 1000;
        m_port.WriteTimeout = 3000;

        // The reply is only printed, and every outcome goes on to communication mode.
        try
        {
            b = m_port.ReadByte();
            if (b == 0xB1)
            {
                Console.WriteLine("\nSGOLD boot ok!");
            }
            else if (b == 0xC1)
            {
                Console.WriteLine("\nNewSGOLD boot ok!");
            }
            else
                Console.WriteLine("\nInvalid response=" + b);
        }
        catch (TimeoutException)
        {
            Console.WriteLine("\nTimeout...");
        }

        //communication mode
        m_port.ReadTimeout = 60 * 60 * 1000;
        m_port.WriteTimeout = 60 * 60 * 1000;

        // A zero byte from the device ends the echo loop.
        while ((b = m_port.ReadByte()) != 0x00)
            Console.Write((char)b);
        Console.WriteLine("Poweroff detected.........");
    }
}
