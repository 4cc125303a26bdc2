/*
 * Encrypts and decrypts text with RSA-2048 under OAEP padding, hashes text with SHA-256, and
 * manages a named key container. Encrypt_RSA and Decrypt_RSA each build a short-lived provider
 * through GetProvider. GetProvider loads the public or private half from the given keys, or falls
 * back to ProgramKey. Ciphertext is a run of 256-byte blocks joined into one Base64 string, and
 * Decrypt_RSA splits it back on the same boundaries. Secret_key builds on GeneratePassphrase.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using PCSTAT_TELBEFEN_v1.Models;

namespace PCSTAT_TELBEFEN_v1.Method
{
    /// <summary>
    /// RSA-2048 for the messages between the kiosk, the movie room and the hub. Every program uses
    /// the same key pair, unless the keys object it is given holds one of its own.
    /// </summary>
    public class Security
    {
        /// <summary>
        /// XML key value holding both the public and private parts; GetProvider falls back to it
        /// when the keys object is null or lacks the half needed.
        /// </summary>
        private const string ProgramKey = "<RSAKeyValue><Modulus>oyr/zaAGnOtY5Hqgsqh05MfaxMkk5ZfneAJwBl5/wQdcoDgGsW2SIE3nqoIpSkZiTcOzZlE23Ti67pI+te/cOTrWY1rbXWBdQJWDFPR2phpb9/ERSznCBzIC3mfQBIVb8i0A2Huj6Ds5GXS6pKQUmRARXudBXZavv2fuEelUsxa0zo/zZLcQzVprgrB1/krAhq7cNAJJ1J7cWcS6FswXLLqRCMAerH5dMxVp+rhfgqYGpNtT58kr2U+37E6HXtVobmGxsY1WuyxFLCs1FIzMYqUJjX6a6fBx0uaRXs8xgZ0NSBVuPh0WZmm51ejGZl6wHdOeAMXYAu/RxxthPRZlrQ==</Modulus><Exponent>AQAB</Exponent><P>5m5d2UfxkOoHLT8RTmzRtdm37LZUAseAW3M52T9kk6xK1/HrVIiaHGCXrCsj8d1kXPadihY/rFXFNGKlSUYh1FLdq7uStAJN6xmqBuuboAvM0DRYw1JP3ExIiUIRM0AXOehZFHltf3RHhEgt+mus07DjLmsgTVWS46SZa3CRAHE=</P><Q>tUX0FJEBpuKW75Yy/62tPvQmuYwPK6dvp/AkAv4AWih7/+ptvRk6fZHy48tmQXvjF3mFEstUmbUgsF89yjt1EqflI+/2xKEoxDkGE2PiJqVbcHlZZFa0hBsIrWsW4OmB8QYFyQS5rm3wNWY6Rxay9G9DMsS0tXz5XkEDItNTVv0=</Q><DP>mw3a4rFRcES5zY1plM8OkgJNi9/oSfJ6gY7Yd0H76I5/0i08QCanJL8ucDCbQE3MEe30dg2gjNMuHqDePZ8OdnPIK53NComeartbOMrjbl9iUxtWOyAxErjV+l5Vepn+xv18q5VFxAS3duCm56H6qnuVcw+srb0OWVXR0oTtXVE=</DP><DQ>ahHAvLgMy2YTA6ZTuSAbG5cpgbDev6B9yTrPF6Eg+6BszlaSV/AHNarNAVXnQ7IGM5o7r7+ihT5jHlDcixU3b+8mOV0UfAIBJLBpSbdMgWiIlMus7vV9Mz/OWAstm/WGv03S3MkTDWnvAJAM0cQKetUP8QkA5KF4GRrZhus4/NE=</DQ><InverseQ>NKz3BLbWdYZZ6mkQxNxa7S3EjqZhfUVkBDVIVbSsux+8hWZInoUsp8sGwve0rf7Gt9EkJcweQNKvslYBU61CLvqJjekxTNxTTZ3eVKd9voMPhFzXKN7UCnCKDpqhBC3fMUsYUOe3ci0DYXspnypiBs6XrWRET6lplH1JRvsvxwI=</InverseQ><D>FKeUygq/y41fK0z6mqMIaQ2De/WaXhXkjyR/2c6MjXrJFt8AueUM4ln6QXNIlsZiG0Xyp7kQIODViO2qUo2Sawwvp1QRALj6FPrYJQbtHgmoKrKxZbxh+1cxVcX+ZxQal4Vq3fyIuxUEHVzRY5YBpX6LNGBBvf8dMDWPxWSr/B9nlhLT0OVxys4Lh5hxVDywBS0WJwflB/IiNM7AtoyAh0mq3xwMYpUqyjjJcE4H+RSnnVTkljyL+p0axfvkJtWKvYAXTHug2Y968JTMxrUoG1eYdfwDeuxnKB8349UrucCEHqclm6cdT96kdlumdtYFt+7+C9Twp7dytzC+tBzKAQ==</D></RSAKeyValue>";

        // OAEP with SHA-1 leaves 214 of the 256 bytes of a block for the text, so a longer text is
        // encrypted block by block and the blocks are joined before Base64.
        private const int PlainBlock = 214;
        /// <summary>
        /// 2048 bits make 256 bytes, the size of every block Encrypt_RSA emits; Decrypt_RSA rejects
        /// input whose byte length is not a positive multiple of it.
        /// </summary>
        private const int CipherBlock = 256;

        /// <summary>
        /// Creates a 2048-bit provider that is not kept in a key container, then overwrites its
        /// key. isPrivate picks the private half for decryption or the public half for encryption,
        /// and a null or empty half means ProgramKey is used. The caller disposes the result.
        /// </summary>
        private static RSACryptoServiceProvider GetProvider(RSAKeys keys, bool isPrivate)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048);
            rsa.PersistKeyInCsp = false;
            string key = ProgramKey;
            if (keys != null && isPrivate && !string.IsNullOrEmpty(keys.privatekey))
            {
                key = keys.privatekey;
            }
            else if (keys != null && !isPrivate && !string.IsNullOrEmpty(keys.publickey))
            {
                key = keys.publickey;
            }
            rsa.FromXmlString(key);
            return rsa;
        }

        public string Encrypt_RSA(string text, RSAKeys keys)
        {
            if (text == null) return null;
            byte[] data = Encoding.UTF8.GetBytes(text);
            List<byte> cipher = new List<byte>();
            using (RSACryptoServiceProvider rsa = GetProvider(keys, false))
            {
                int offset = 0;
                // The do-while runs at least once, so an empty text still yields one 256-byte
                // block. Example: 500 bytes go out as 214, 214 and 72 bytes, giving 768 cipher
                // bytes and 1024 Base64 characters.
                do
                {
                    int length = Math.Min(PlainBlock, data.Length - offset);
                    byte[] block = new byte[length];
                    Array.Copy(data, offset, block, 0, length);
                    // OAEP padding is randomized, so the same text encrypts to different bytes on
                    // each call.
                    cipher.AddRange(rsa.Encrypt(block, true));
                    offset += length;
                } while (offset < data.Length);
            }
            return Convert.ToBase64String(cipher.ToArray());
        }

        public string Decrypt_RSA(string text, RSAKeys keys)
        {
            // Unlike Encrypt_RSA, a null text gives an empty string rather than null; malformed
            // Base64 makes FromBase64String throw.
            if (text == null) return "";
            byte[] data = Convert.FromBase64String(text);
            if (data.Length == 0 || data.Length % CipherBlock != 0)
            {
                throw new CryptographicException("The text is not a ciphertext of this program's key");
            }
            List<byte> plain = new List<byte>();
            using (RSACryptoServiceProvider rsa = GetProvider(keys, true))
            {
                for (int offset = 0; offset < data.Length; offset += CipherBlock)
                {
                    byte[] block = new byte[CipherBlock];
                    Array.Copy(data, offset, block, 0, CipherBlock);
                    plain.AddRange(rsa.Decrypt(block, true));
                }
            }
            // Decoding runs once over all the joined bytes because Encrypt_RSA cuts blocks by byte
            // count, which can split a multi-byte UTF-8 character between two blocks.
            return Encoding.UTF8.GetString(plain.ToArray());
        }

        /// <summary>
        /// Puts the program's key pair into the key container named keys.secretkey and hands both
        /// halves back in keys.
        /// </summary>
        public void generatekeys(RSAKeys keys)
        {
            CspParameters cp = new CspParameters();
            cp.KeyContainerName = keys.secretkey;
            // Naming the container and setting PersistKeyInCsp keeps the imported key in it after
            // the provider is disposed.
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048, cp))
            {
                rsa.PersistKeyInCsp = true;
                rsa.FromXmlString(ProgramKey);
                keys.publickey = rsa.ToXmlString(false);
                keys.privatekey = rsa.ToXmlString(true);
            }
        }

        public void DeleteKeyInCSP(string name)
        {
            if (name == null) return;
            CspParameters cp = new CspParameters();
            cp.KeyContainerName = name;
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(cp))
            {
                rsa.PersistKeyInCsp = false;
                // With PersistKeyInCsp false, Clear removes the named container along with its
                // key.
                rsa.Clear();
            }
        }

        /// <summary>
        /// One-way SHA-256 of the text, as lower-case hex.
        /// </summary>
        public string GeneratePassphrase(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
                // The 32 hash bytes become 64 hex digits once the dashes are removed; a null text
                // is hashed as an empty string.
                return BitConverter.ToString(hash).Replace("-", "").ToLower();
            }
        }

        /// <summary>
        /// Masks a code or PC name for the logs: the first 16 hex digits of its SHA-256.
        /// </summary>
        public static string Secret_key(string code)
        {
            // Null or empty input returns an empty string instead of the digest of an empty
            // string.
            if (string.IsNullOrEmpty(code)) return "";
            return new Security().GeneratePassphrase(code).Substring(0, 16);
        }
    }
}
