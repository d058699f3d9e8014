/*
 * Transforms save data in three independent ways: GZip compression in either direction, AES
 * encryption or decryption with a key and IV hashed from two strings, and a reversible hex
 * encoding of file names. The methods share no state, so the caller decides their order.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;

namespace guigubahuang_SaveEditor_Cryptography
{
    /// <summary>
    /// 存档文件的压缩、加解密与文件名变换。Program.Encrypt 与 Program.Decrypt 互为镜像地调用这里。
    /// </summary>
    public static class Cryptography
    {
        /// <summary>
        /// GZip：compress 为 true 压缩，false 解压。
        /// </summary>
        public static byte[] Compress(byte[] byt_content, bool compress)
        {
            using (MemoryStream output = new MemoryStream())
            {
                if (compress)
                    using (GZipStream gz = new GZipStream(output, CompressionMode.Compress))
                        gz.Write(byt_content, 0, byt_content.Length);
                else
                    using (GZipStream gz = new GZipStream(new MemoryStream(byt_content), CompressionMode.Decompress))
                        gz.CopyTo(output);
                // ToArray comes after the GZipStream is disposed, because the GZip trailer is only
                // flushed on dispose; a closed MemoryStream still returns its bytes.
                return output.ToArray();
            }
        }

        /// <summary>
        /// AES：密钥取 key 的 SHA256，IV 取 iv 的 MD5，所以任意两个字符串都能双向使用。
        /// </summary>
        public static byte[] Crypto(byte[] byt_content, string key, string iv, bool encrypt)
        {
            using (Aes aes = Aes.Create())
            using (SHA256 sha256 = SHA256.Create())
            using (MD5 md5 = MD5.Create())
            {
                // SHA256 gives 32 bytes, so this is an AES-256 key; MD5's 16 bytes match the AES
                // block size the IV needs.
                aes.Key = sha256.ComputeHash(Encoding.UTF8.GetBytes(key));
                aes.IV = md5.ComputeHash(Encoding.UTF8.GetBytes(iv));
                // Aes.Create defaults to CBC with PKCS7 padding, so decrypting with the wrong
                // strings usually throws on the padding check.
                using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
                    return transform.TransformFinalBlock(byt_content, 0, byt_content.Length);
            }
        }

        /// <summary>
        /// 存档文件名：encrypt 为 true 时把名称变为其 UTF-8 字节的十六进制，false 时变回。CacheData 两个方向都不变。
        /// </summary>
        public static string FilenameCrypto(string name, bool encrypt)
        {
            if (name == "CacheData") return name;
            // Example: "ab" gives bytes 0x61 0x62, then "61-62", then "6162".
            if (encrypt) return BitConverter.ToString(Encoding.UTF8.GetBytes(name)).Replace("-", string.Empty);
            // An odd-length name drops its last character, and a non-hex pair makes Convert.ToByte
            // throw FormatException.
            byte[] bytes = new byte[name.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(name.Substring(i * 2, 2), 16);
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
