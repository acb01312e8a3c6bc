/*
 * Adapts CryptoTools' password-based AES stream functions to ICryptable; Iterations, default
 * 50000, affects only encryption, because decryption reads the count stored in the stream header.
 */
using System.IO;
using Valtevel.Tools.Structure;

namespace Valtevel.Tools
{
    public class AESCrypt : ICryptable
    {
        public int Iterations { get; set; } = 50000;

        public AESCrypt() { }
        public AESCrypt(int iterations) => Iterations = iterations;

        public void Decrypt(Stream input, Stream output, string password) => CryptoTools.AES_Decrypt(input, output, password);
        public void Encrypt(Stream input, Stream output, string password) => CryptoTools.AES_Encrypt(input, output, password, Iterations);
    }
}
