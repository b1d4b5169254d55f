using System;
using System.Runtime.InteropServices;

namespace HID_SIMPLE.HID
{
    /// <summary>
    /// Marshal.SizeOf gives 12: 4 + 3×2 = 10, padded to 4-byte alignment. Size must hold this value
    /// before the struct is passed to HidD_GetAttributes.
    /// </summary>
    public struct HIDD_ATTRIBUTES
    {
        public Int32 Size;
        public UInt16 VendorID;
        public UInt16 ProductID;
        public UInt16 VersionNumber;
    }

    /// <summary>
    /// cbSize must be set before SetupDiEnumDeviceInterfaces. reserved is pointer-sized, so the
    /// layout is 4 + 16 + 4 + 4 = 28 bytes in a 32-bit process and 32 bytes in a 64-bit one.
    /// </summary>
    public struct SP_DEVICE_INTERFACE_DATA
    {
        public Int32 cbSize;
        public Guid interfaceClassGuid;
        public Int32 flags;
        public IntPtr reserved;
    }

    /// <summary>
    /// Common header of a WM_DEVICECHANGE broadcast. dbcc_devicetype tells which full structure
    /// follows.
    /// </summary>
    public struct DEV_BROADCAST_HDR
    {
        public Int32 dbcc_size;
        public Int32 dbcc_devicetype;
        public Int32 dbcc_reserved;
    }

    /// <summary>
    /// Contains control flags for device information sets and device information set members.
    /// </summary>
    /// <remarks>
    /// These flags control what actions the SetupDiBuildClassInfoList and SetupDiGetClassDevs functions 
    /// perform with an input device information set or device information set member.
    /// For more information, see SetupDiGetClassDevs and SetupDiBuildClassInfoList. 
    /// </remarks>

    public enum DIGCF
    {
        /// <summary>
        /// Return only the device that is associated with the system default device interface, if one is set, 
        /// for the specified device interface classes.
        /// </summary>
        DIGCF_DEFAULT = 0x00000001,

        /// <summary>Return only devices that are currently present in a system.</summary>
        DIGCF_PRESENT = 0x00000002,

        /// <summary>Return a list of installed devices for all device setup classes or all device interface classes.</summary>
        DIGCF_ALLCLASSES = 0x00000004,

        /// <summary>
        /// Return only devices that are a part of the current hardware profile.
        /// </summary>    
        DIGCF_PROFILE = 0x00000008,

        /// <summary>
        /// Return devices that support device interfaces for the specified device interface classes. 
        /// This flag must be set in the Flags parameter if the Enumerator parameter specifies a device 
        /// instance ID. 
        /// </summary>
        DIGCF_DEVICEINTERFACE = 0x00000010

    }
    /// <summary>
    /// devicePath holds only the first character of a variable-length path. With Pack = 2,
    /// Marshal.SizeOf gives 4 + 2 = 6, the fixed header size that cbSize must carry in a 32-bit
    /// process; a 64-bit process must pass 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct SP_DEVICE_INTERFACE_DETAIL_DATA
    {
        internal Int32 cbSize;
        internal short devicePath;
    }
}
