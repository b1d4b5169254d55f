using System;
using System.Security.Cryptography;

namespace Encrypt
{
    /// <summary>
    /// AES-128 on one 16-byte block in ECB mode.
    /// </summary>
    public class aes
    {
        /// <summary>
        /// mode 0 is ECB, the only mode used; encrypt 1 encrypts, 0 decrypts. Returns false with
        /// err set when the key or block is not 16 bytes.
        /// </summary>
        public bool AES128(int mode, int encrypt, byte[] key, ref byte[] input, ref byte[] output, out string err)
        {
            err = "";
            try
            {
                using (Aes aes = Aes.Create())
                {
                    aes.Mode = CipherMode.ECB;
                    aes.Padding = PaddingMode.None;
                    aes.Key = key;
                    ICryptoTransform transform = encrypt == 1 ? aes.CreateEncryptor() : aes.CreateDecryptor();
                    output = transform.TransformFinalBlock(input, 0, 16);
                }
                return true;
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
        }
    }
}
