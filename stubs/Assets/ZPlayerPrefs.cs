// Stand-in for the ZPlayerPrefs asset (encrypted PlayerPrefs). Each key and value is stored in
// PlayerPrefs as AES ciphertext under a key derived from the password and salt given to
// Initialize, so these values form a store of their own beside plain PlayerPrefs.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class ZPlayerPrefs
{
    static byte[] key;
    static byte[] iv;

    public static void Initialize(string password, string salt)
    {
        byte[] derived = Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(password), Encoding.UTF8.GetBytes(salt), 1000, HashAlgorithmName.SHA256, 48);
        key = derived[..32];
        iv = derived[32..];
    }

    static string Encrypt(string plain)
    {
        using (Aes aes = Aes.Create())
        {
            aes.Key = key;
            return Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(plain), iv));
        }
    }

    static string Decrypt(string cipher)
    {
        using (Aes aes = Aes.Create())
        {
            aes.Key = key;
            return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(cipher), iv));
        }
    }

    static string Read(string name)
    {
        string stored = PlayerPrefs.GetString(Encrypt(name), null);
        return stored == null ? null : Decrypt(stored);
    }

    static void Write(string name, string value) => PlayerPrefs.SetString(Encrypt(name), Encrypt(value));

    public static void SetInt(string name, int value) => Write(name, value.ToString(CultureInfo.InvariantCulture));
    public static void SetFloat(string name, float value) => Write(name, value.ToString("R", CultureInfo.InvariantCulture));
    public static void SetString(string name, string value) => Write(name, value);

    public static int GetInt(string name, int defaultValue = 0) =>
        Read(name) is string s ? int.Parse(s, CultureInfo.InvariantCulture) : defaultValue;

    /// <summary>The flag is taken as RefreshCash passes it; every value is read decrypted.</summary>
    public static int GetInt(string name, int defaultValue, bool isDecrypt) => GetInt(name, defaultValue);

    public static float GetFloat(string name, float defaultValue = 0f) =>
        Read(name) is string s ? float.Parse(s, CultureInfo.InvariantCulture) : defaultValue;

    public static string GetString(string name, string defaultValue = "") => Read(name) ?? defaultValue;

    public static void Save() => PlayerPrefs.Save();
}
