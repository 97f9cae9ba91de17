/*
 * Encrypts and decrypts strings with Rijndael using a key and IV held as strings, converting text
 * through UTF-8 and ciphertext through Base64. Any exception in either direction is swallowed and
 * yields null. The overloads with a bool flag turn that null into an empty string unless the
 * caller asks to keep it.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Alvorio.QB.QingBiaoCommon
{
  public class AES
  {
    /// <summary>
    /// The UTF-8 bytes of the key must be a valid Rijndael key size (16, 24 or 32 bytes), or
    /// encryption and decryption fail and return null.
    /// </summary>
    private string m_key;
    /// <summary>
    /// The UTF-8 bytes of the IV must match the block size, which is 16 bytes by default.
    /// </summary>
    private string m_IV;

    public string Key
    {
      get
      {
        return this.m_key;
      }
      set
      {
        this.m_key = value;
      }
    }

    public string IV
    {
      get
      {
        return this.m_IV;
      }
      set
      {
        this.m_IV = value;
      }
    }

    /// <summary>
    /// Returns null on any failure, including a null plainStr or a key or IV of invalid length.
    /// </summary>
    public string AESEncrypt(string plainStr)
    {
      byte[] numArray1 = null;
      byte[] numArray2 = null;
      byte[] bytes = null;
      string str = null;
      try
      {
        numArray1 = Encoding.UTF8.GetBytes(this.Key);
        numArray2 = Encoding.UTF8.GetBytes(this.IV);
        bytes = Encoding.UTF8.GetBytes(plainStr);
        using (Rijndael rijndael = Rijndael.Create())
        {
          using (MemoryStream memoryStream = new MemoryStream())
          {
            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, rijndael.CreateEncryptor(numArray1, numArray2), CryptoStreamMode.Write))
            {
              cryptoStream.Write(bytes, 0, bytes.Length);
              // Writes the final padded block into the memory stream; without it, ToArray would
              // miss the last block.
              cryptoStream.FlushFinalBlock();
              str = Convert.ToBase64String(memoryStream.ToArray());
            }
          }
        }
      }
      catch
      {
      }
      return str;
    }

    /// <summary>
    /// With returnNull true, a failure returns null; with false, it returns string.Empty.
    /// </summary>
    public string AESEncrypt(string plainStr, bool returnNull)
    {
      string str = this.AESEncrypt(plainStr);
      if (returnNull)
        return str;
      if (str == null)
        return string.Empty;
      return str;
    }

    /// <summary>
    /// Invalid Base64, a wrong key or IV, or bad padding throws inside the try block, so the method
    /// returns null.
    /// </summary>
    public string AESDecrypt(string encryptStr)
    {
      byte[] numArray1 = null;
      byte[] IV = null;
      byte[] numArray2 = null;
      string str = null;
      try
      {
        numArray1 = Encoding.UTF8.GetBytes(this.Key);
        IV = Encoding.UTF8.GetBytes(this.IV);
        numArray2 = Convert.FromBase64String(encryptStr);
        using (Rijndael rijndael = Rijndael.Create())
        {
          using (MemoryStream memoryStream = new MemoryStream())
          {
            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, rijndael.CreateDecryptor(numArray1, IV), CryptoStreamMode.Write))
            {
              cryptoStream.Write(numArray2, 0, numArray2.Length);
              cryptoStream.FlushFinalBlock();
              str = Encoding.UTF8.GetString(memoryStream.ToArray());
            }
          }
        }
      }
      catch
      {
      }
      return str;
    }

    public string AESDecrypt(string encryptStr, bool returnNull)
    {
      string str = this.AESDecrypt(encryptStr);
      if (returnNull)
        return str;
      if (str == null)
        return string.Empty;
      return str;
    }

    /// <summary>
    /// Sets the default key and IV. Callers can replace them through the properties before
    /// encrypting or decrypting.
    /// </summary>
    public AES()
    {
      this.m_key = "27C95D2AE7";
      this.m_IV = "1B88879D6643";
    }
  }
}
