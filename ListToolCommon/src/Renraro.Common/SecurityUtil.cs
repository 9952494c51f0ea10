/*
 * Encrypts and decrypts UTF-8 text with DES, using a key and IV the caller supplies. Both methods
 * use the same DES.Create defaults (CBC mode, PKCS7 padding), so decryption needs the same 8-byte
 * key and IV that encryption used.
 */
using System.Security.Cryptography;
using System.Text;

namespace Renraro.Common
{
    /// <summary>暗号化の共通関数用クラス</summary>
    public static class SecurityUtil
    {
        /// <summary>文字列をDESで暗号化する</summary>
        /// <param name="text">文字列</param>
        /// <param name="key">共通鍵</param>
        /// <param name="iv">初期化ベクトル</param>
        /// <returns>暗号化したバイト列</returns>
        public static byte[] EncryptDes(string text, byte[] key, byte[] iv)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (DES des = DES.Create())
            using (ICryptoTransform transform = des.CreateEncryptor(key, iv))
            {
                // Padding rounds the output up to the next 8-byte block, so 5 input bytes give 8
                // and 8 input bytes give 16.
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        /// <summary>DESで暗号化したバイト列を復号する</summary>
        /// <param name="data">暗号化したバイト列</param>
        /// <param name="key">共通鍵</param>
        /// <param name="iv">初期化ベクトル</param>
        /// <returns>文字列</returns>
        public static string DecryptDes(byte[] data, byte[] key, byte[] iv)
        {
            using (DES des = DES.Create())
            using (ICryptoTransform transform = des.CreateDecryptor(key, iv))
            {
                // A wrong key, a wrong IV or altered data can throw CryptographicException when
                // the padding is removed.
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
