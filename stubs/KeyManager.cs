// Stand-in for Pelvotra.KeyManager, the maker's own library, which is not in the repository.
// RC4Engine is a plain implementation of the public RC4 stream cipher, used to encode the request
// sent to the firmware server. SymmCrypto only hides a credential in the original; this stand-in
// returns the text it is given and decodes nothing.
using System;
using System.Text;

namespace Pelvotra.KeyManager
{
    /// <summary>
    /// RC4 over ByteInput with the ASCII bytes of EncryptionKey; the result is in ByteOutput.
    /// </summary>
    public class RC4Engine
    {
        public byte[] ByteInput { get; set; }
        public byte[] ByteOutput { get; set; }
        public string EncryptionKey { get; set; }

        /// <summary>
        /// False, with ByteOutput left as it was, when there is no input or no key.
        /// </summary>
        public bool Encrypt()
        {
            if (ByteInput == null || string.IsNullOrEmpty(EncryptionKey))
            {
                return false;
            }
            byte[] key = Encoding.ASCII.GetBytes(EncryptionKey);

            // Key scheduling.
            byte[] s = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                s[i] = (byte)i;
            }
            for (int i = 0, j = 0; i < 256; i++)
            {
                j = (j + s[i] + key[i % key.Length]) & 0xFF;
                byte t = s[i];
                s[i] = s[j];
                s[j] = t;
            }

            // Keystream, combined with the input.
            byte[] output = new byte[ByteInput.Length];
            for (int n = 0, i = 0, j = 0; n < ByteInput.Length; n++)
            {
                i = (i + 1) & 0xFF;
                j = (j + s[i]) & 0xFF;
                byte t = s[i];
                s[i] = s[j];
                s[j] = t;
                output[n] = (byte)(ByteInput[n] ^ s[(s[i] + s[j]) & 0xFF]);
            }
            ByteOutput = output;
            return true;
        }
    }

    /// <summary>
    /// Gives back the text it is given: no credential is decoded here.
    /// </summary>
    public class SymmCrypto
    {
        public enum SymmProvEnum
        {
            DES
        }

        public SymmCrypto(SymmProvEnum provider)
        {
        }

        public string Decrypting(string source, string key)
        {
            return source;
        }
    }
}
