/*
 * Encrypts and decrypts streams with AES-256 under a key derived from a password. Encryption first
 * writes a 44-byte header (magic number, version 0, a 32-byte random salt and the iteration
 * count), then the ciphertext. Decryption reads that header back, checks the magic number and
 * version, and rebuilds the same key and IV from the password, salt and stored count. Both sides
 * must use the same derivation order and cipher settings.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Valtevel.Tools
{
    public class CryptoTools
    {
        /// <summary>
        /// Header marker that AES_Decrypt checks; changing it makes existing encrypted data
        /// unreadable.
        /// </summary>
        public static int MagicNumber = 1341985816;

        /// <summary>
        /// Fills a buffer of the requested size from the cryptographic random generator; used for
        /// the per-stream salt.
        /// </summary>
        public static byte[] GenerateRandomSalt(int size)
        {
            var data = new byte[size];
            using (var rng = new RNGCryptoServiceProvider())
                rng.GetBytes(data);
            return data;
        }

        public static void AES_Encrypt(Stream input, Stream output, string password, int iterations = 50000)
        {
            var magicBytes = BitConverter.GetBytes(MagicNumber);
            var versionBytes = BitConverter.GetBytes(0);
            var saltBytes = GenerateRandomSalt(32);
            // The header integers go through BitConverter, so they are in the machine's byte
            // order, which AES_Decrypt reads back the same way.
            var iterationsBytes = BitConverter.GetBytes(iterations);

            output.Write(magicBytes, 0, magicBytes.Length);
            output.Write(versionBytes, 0, versionBytes.Length);
            output.Write(saltBytes, 0, saltBytes.Length);
            output.Write(iterationsBytes, 0, iterationsBytes.Length);

            using (var kd = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(password), saltBytes, iterations))
            using (var aes = Aes.Create())
            {
                aes.KeySize = 256;
                aes.BlockSize = 128;
                // Key and IV come from one derivation stream: the first 32 bytes become the key
                // and the next 16 the IV, so swapping these two lines breaks compatibility with
                // AES_Decrypt.
                aes.Key = kd.GetBytes(aes.KeySize / 8);
                aes.IV = kd.GetBytes(aes.BlockSize / 8);
                aes.Padding = PaddingMode.PKCS7;
                aes.Mode = CipherMode.CFB;

                int bytesRead;
                var buffer = new byte[1024 * 1024];

                var cs = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write);
                while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
                    cs.Write(buffer, 0, bytesRead);
                // Writes the last padded block; output stays open because cs is not disposed.
                cs.FlushFinalBlock();
            }
        }

        public static void AES_Decrypt(Stream input, Stream output, string password)
        {
            var magicBytes = new byte[sizeof(int)];
            var versionBytes = new byte[sizeof(int)];
            var saltBytes = new byte[32];
            var iterationsBytes = new byte[sizeof(int)];

            input.Read(magicBytes, 0, magicBytes.Length);
            input.Read(versionBytes, 0, versionBytes.Length);
            input.Read(saltBytes, 0, saltBytes.Length);
            input.Read(iterationsBytes, 0, iterationsBytes.Length);

            if (BitConverter.ToInt32(magicBytes, 0) != MagicNumber)
                throw new Exception("Unknown content");
            if (BitConverter.ToInt32(versionBytes, 0) != 0)
                throw new Exception("Unknown version");

            // The iteration count comes from the header, so data encrypted with any count decrypts
            // without extra input.
            using (var kd = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(password), saltBytes, BitConverter.ToInt32(iterationsBytes, 0)))
            using (var aes = Aes.Create())
            {
                aes.KeySize = 256;
                aes.BlockSize = 128;
                aes.Key = kd.GetBytes(aes.KeySize / 8);
                aes.IV = kd.GetBytes(aes.BlockSize / 8);
                aes.Padding = PaddingMode.PKCS7;
                aes.Mode = CipherMode.CFB;

                int bytesRead;
                var buffer = new byte[1024 * 1024];

                var cs = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read);
                while ((bytesRead = cs.Read(buffer, 0, buffer.Length)) > 0)
                    output.Write(buffer, 0, bytesRead);
            }
        }

    }
}
