/*
 * Encrypts and decrypts strings with the DES provider's default mode and padding, passing
 * ciphertext around as Base64. Both methods build the key from the first eight characters of the
 * given key string and share the static IV array. A string therefore decrypts only with the same
 * key prefix it was encrypted with. Any exception is swallowed and turned into a null result.
 */
using System;
using UnityEngine;
using System.Text;
using System.IO;
using System.Security.Cryptography;

/// <summary>
/// 密码加密解密
/// </summary>
public class PassCode
{
    #region 方法

    /// <summary>
    /// DES加密
    /// </summary>
    /// <param name="encryptString">要加密的文字</param>
    /// <param name="encryptKey">加密密钥</param>
    /// <returns>加密后的base64字符串，失败时为null</returns>
    public static string EncryptDES(string encryptString, string encryptKey)
    {
        try
        {
            // DES needs exactly 8 key bytes. A key shorter than eight characters makes Substring
            // throw. Non-ASCII characters encode to more than 8 UTF-8 bytes, which makes the
            // provider throw. Either case returns null.
            byte[] rgbKey = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
            byte[] rgbIV = Keys;
            byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
            using DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
            using MemoryStream mStream = new MemoryStream();
            using CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
            cStream.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock writes the padded final block. Without it the memory stream would be
            // missing its last bytes.
            cStream.FlushFinalBlock();
            return Convert.ToBase64String(mStream.ToArray());
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// DES解密
    /// </summary>
    /// <param name="decryptString">要解密的字符串</param>
    /// <param name="decryptKey">解密密钥</param>
    /// <returns>解密后的文字，失败时为null</returns>
    public static string DecryptDES(string decryptString, string decryptKey)
    {
        try
        {
            byte[] rgbKey = Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
            byte[] rgbIV = Keys;
            // Input that is not valid Base64 throws here and ends in null.
            byte[] inputByteArray = Convert.FromBase64String(decryptString);
            using DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
            using MemoryStream mStream = new MemoryStream();
            using CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
            cStream.Write(inputByteArray, 0, inputByteArray.Length);
            cStream.FlushFinalBlock();
            // The decrypted bytes are read as UTF-8, the same encoding EncryptDES used on the
            // plaintext.
            return Encoding.UTF8.GetString(mStream.ToArray());
        }
        catch
        {
            return null;
        }
    }

    #endregion

    #region 字段和属性

    static byte[] Keys = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

    #endregion
}
