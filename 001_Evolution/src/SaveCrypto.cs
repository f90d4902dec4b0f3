/*
 * Encrypt and Decrypt are inverses: Encrypt writes a fresh random IV followed by the AES
 * ciphertext of the UTF-8 JSON and Base64-encodes both, and Decrypt splits that layout back apart
 * with the same derived key.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Шифрование сохранения: AES, ключ из SHA-256 строки игры, случайный IV перед шифротекстом, всё в Base64.
/// </summary>
public static class SaveCrypto
{
    private const string KEY_PHRASE = "Evolution.PersistentData";

    /// <summary>
    /// Hashes the phrase on every call, and the 32-byte SHA-256 result gives Aes a 256-bit key.
    /// </summary>
    private static byte[] key()
    {
        using (SHA256 sha = SHA256.Create())
            return sha.ComputeHash(Encoding.UTF8.GetBytes(KEY_PHRASE));
    }

    public static string Encrypt(string inJson)
    {
        using (Aes aes = Aes.Create())
        {
            aes.Key = key();
            aes.GenerateIV();
            using (MemoryStream stream = new MemoryStream())
            {
                stream.Write(aes.IV, 0, aes.IV.Length);
                // The CryptoStream has to be disposed before ToArray so that the final padded
                // block gets written.
                using (CryptoStream crypto = new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(inJson);
                    crypto.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(stream.ToArray());
            }
        }
    }

    public static string Decrypt(string inText)
    {
        byte[] data = Convert.FromBase64String(inText);
        using (Aes aes = Aes.Create())
        {
            aes.Key = key();
            // AES blocks are 128 bits, so the first 16 bytes are the IV, and input shorter than
            // that makes Array.Copy throw.
            byte[] iv = new byte[aes.BlockSize / 8];
            Array.Copy(data, iv, iv.Length);
            aes.IV = iv;
            using (MemoryStream stream = new MemoryStream(data, iv.Length, data.Length - iv.Length))
            using (CryptoStream crypto = new CryptoStream(stream, aes.CreateDecryptor(), CryptoStreamMode.Read))
            using (StreamReader reader = new StreamReader(crypto, Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
