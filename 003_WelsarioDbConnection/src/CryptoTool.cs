using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Welsario.DbConnection
{
  /// <summary>
  /// Encrypts the user name and password kept in the connection settings with a key given by the
  /// caller (AES-256, key drawn from the key string with PBKDF2, a new IV per value, Base64 text).
  /// Null and empty strings pass through unchanged.
  /// </summary>
  public class CryptoTool
  {
    // Fixed so that the same key string always gives the same AES key.
    private static readonly byte[] s_Salt = Encoding.UTF8.GetBytes("Welsario.DbConnection.CryptoTool");

    private readonly byte[] m_Key;

    public CryptoTool(string key)
    {
      if (string.IsNullOrEmpty(key))
        throw new ArgumentException("key is empty", "key");

      using (var derive = new Rfc2898DeriveBytes(key, s_Salt, 10000))
        m_Key = derive.GetBytes(32);
    }

    public string Encrypt(string text)
    {
      if (string.IsNullOrEmpty(text))
        return text;

      using (var aes = Aes.Create())
      {
        aes.Key = m_Key;
        aes.GenerateIV();
        using (var stream = new MemoryStream())
        {
          stream.Write(aes.IV, 0, aes.IV.Length);
          using (var crypto = new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write))
          {
            byte[] data = Encoding.UTF8.GetBytes(text);
            crypto.Write(data, 0, data.Length);
          }
          return Convert.ToBase64String(stream.ToArray());
        }
      }
    }

    /// <summary>
    /// Throws FormatException or CryptographicException for text not made by Encrypt with the
    /// same key.
    /// </summary>
    public string Decrypt(string text)
    {
      if (string.IsNullOrEmpty(text))
        return text;

      byte[] data = Convert.FromBase64String(text);
      using (var aes = Aes.Create())
      {
        int ivLength = aes.BlockSize / 8;
        if (data.Length <= ivLength)
          throw new CryptographicException("Encrypted text is too short");

        byte[] iv = new byte[ivLength];
        Array.Copy(data, iv, ivLength);
        aes.Key = m_Key;
        aes.IV = iv;
        using (var decryptor = aes.CreateDecryptor())
        {
          byte[] plain = decryptor.TransformFinalBlock(data, ivLength, data.Length - ivLength);
          return Encoding.UTF8.GetString(plain);
        }
      }
    }
  }
}
