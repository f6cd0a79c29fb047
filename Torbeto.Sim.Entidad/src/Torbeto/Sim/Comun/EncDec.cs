/*
 * Rijndael encryption and decryption in three forms: byte arrays with an explicit key and IV,
 * passwords over strings or byte arrays, and file-to-file streaming. Every password overload
 * derives its material with PasswordDeriveBytes over the same fixed salt bytes. It takes 32 bytes
 * for the key and then the next 16 for the IV, so encrypt and decrypt reproduce identical values
 * only if that order is kept. Rijndael.Create uses CBC mode with PKCS7 padding by default, so
 * output is padded up to whole 16-byte blocks.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace Torbeto.Sim.Comun
{
  public class EncDec
  {
    /// <summary>
    /// The CryptoStream writes into a MemoryStream, and Close must come before ToArray: it flushes
    /// the final padded block, so reading the buffer earlier would drop the last block.
    /// </summary>
    public static byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
    {
      MemoryStream ms = new MemoryStream();
      Rijndael alg = Rijndael.Create();
      alg.Key = Key;
      alg.IV = IV;
      CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
      cs.Write(clearData, 0, clearData.Length);
      cs.Close();
      byte[] encryptedData = ms.ToArray();
      return encryptedData;
    }
   
    /// <summary>
    /// Encoding.Unicode gives two bytes per character. For "ab", that is 4 bytes, which padding
    /// raises to one 16-byte block, and Base64 turns into 24 characters.
    /// </summary>
    public static string Encrypt(string clearText, string Password)
    {
      byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);

      PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x50, 0x4c, 0x41, 0x43, 0x45, 0x48, 0x4f, 0x4c, 0x44, 0x45, 0x52 });

      // Arguments are evaluated left to right, so the key gets the first 32 derived bytes and the
      // IV the following 16.
      byte[] encryptedData = Encrypt(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16));
      return Convert.ToBase64String(encryptedData);
    }
    
    public static byte[] Encrypt(byte[] clearData, string Password)
    {
      PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x50, 0x4c, 0x41, 0x43, 0x45, 0x48, 0x4f, 0x4c, 0x44, 0x45, 0x52 });

      return Encrypt(clearData, pdb.GetBytes(32), pdb.GetBytes(16));
    }
    
    public static void Encrypt(string fileIn, string fileOut, string Password)
    {
      FileStream fsIn = new FileStream(fileIn, FileMode.Open, FileAccess.Read);
      FileStream fsOut = new FileStream(fileOut, FileMode.Create, FileAccess.Write);
      PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x50, 0x4c, 0x41, 0x43, 0x45, 0x48, 0x4f, 0x4c, 0x44, 0x45, 0x52 });
      Rijndael alg = Rijndael.Create();
      alg.Key = pdb.GetBytes(32);
      alg.IV = pdb.GetBytes(16);
      CryptoStream cs = new CryptoStream(fsOut, alg.CreateEncryptor(), CryptoStreamMode.Write);
      // The file is processed in 4096-byte chunks. The final read returns 0 and writes nothing,
      // which ends the loop. Closing cs then writes the padding and closes fsOut.
      int bufferLen = 4096;
      byte[] buffer = new byte[bufferLen];

      int bytesRead;
      do
      {
        bytesRead = fsIn.Read(buffer, 0, bufferLen);
        cs.Write(buffer, 0, bytesRead);
      } while (bytesRead != 0);
      cs.Close();
      fsIn.Close();
    }
    
    /// <summary>
    /// Mirrors the byte-array Encrypt with a decryptor. A key or IV that differs from the one used
    /// to encrypt usually makes padding removal throw CryptographicException when cs is closed.
    /// </summary>
    public static byte[] Decrypt(byte[] cipherData, byte[] Key, byte[] IV)
    {
      MemoryStream ms = new MemoryStream();
      Rijndael alg = Rijndael.Create();
      alg.Key = Key;
      alg.IV = IV;
      CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
      cs.Write(cipherData, 0, cipherData.Length);
      cs.Close();
      byte[] decryptedData = ms.ToArray();
      return decryptedData;
    }
   
    public static string Decrypt(string cipherText, string Password)
    {
      // Input must be valid Base64; anything else makes FromBase64String throw FormatException
      // before any decryption runs.
      byte[] cipherBytes = Convert.FromBase64String(cipherText);
      PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x50, 0x4c, 0x41, 0x43, 0x45, 0x48, 0x4f, 0x4c, 0x44, 0x45, 0x52 });
      byte[] decryptedData = Decrypt(cipherBytes, pdb.GetBytes(32), pdb.GetBytes(16));
      // Decoding must use the same UTF-16 encoding as the string Encrypt, or the text comes back
      // garbled.
      return System.Text.Encoding.Unicode.GetString(decryptedData);
    }
    
    public static byte[] Decrypt(byte[] cipherData, string Password)
    {
      PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x50, 0x4c, 0x41, 0x43, 0x45, 0x48, 0x4f, 0x4c, 0x44, 0x45, 0x52 });
      return Decrypt(cipherData, pdb.GetBytes(32), pdb.GetBytes(16));
    }
   
    /// <summary>
    /// Same chunked loop as file encryption, with a decryptor. The output file is created or
    /// overwritten before the first read, so a failure partway leaves a partial file.
    /// </summary>
    public static void Decrypt(string fileIn, string fileOut, string Password)
    {
      FileStream fsIn = new FileStream(fileIn, FileMode.Open, FileAccess.Read);
      FileStream fsOut = new FileStream(fileOut, FileMode.Create, FileAccess.Write);
      PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x50, 0x4c, 0x41, 0x43, 0x45, 0x48, 0x4f, 0x4c, 0x44, 0x45, 0x52 });
      Rijndael alg = Rijndael.Create();
      alg.Key = pdb.GetBytes(32);
      alg.IV = pdb.GetBytes(16);
      CryptoStream cs = new CryptoStream(fsOut, alg.CreateDecryptor(), CryptoStreamMode.Write);
      int bufferLen = 4096;
      byte[] buffer = new byte[bufferLen];

      int bytesRead;
      do
      {
        bytesRead = fsIn.Read(buffer, 0, bufferLen);
        cs.Write(buffer, 0, bytesRead);
      } while (bytesRead != 0);
      cs.Close();
      fsIn.Close();
    }
  }
}
