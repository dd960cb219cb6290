// Replacement for the EncryptedPlayerPrefs plugin: values stored AES-encrypted over UnityEngine.PlayerPrefs under hashed keys.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class EncryptedPlayerPrefs
{
    static readonly byte[] key = SHA256.HashData(Encoding.UTF8.GetBytes("game-app-key:encrypted-player-prefs"));

    static string Hash(string k) { return "e_" + Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes("k:" + k))).Substring(0, 32); }
    static string Encrypt(string plain)
    {
        using (var aes = Aes.Create())
        {
            aes.Key = key;
            var iv = RandomNumberGenerator.GetBytes(16);
            var c = aes.EncryptCbc(Encoding.UTF8.GetBytes(plain), iv);
            var all = new byte[16 + c.Length];
            iv.CopyTo(all, 0); c.CopyTo(all, 16);
            return Convert.ToBase64String(all);
        }
    }
    static string Decrypt(string stored)
    {
        try
        {
            var all = Convert.FromBase64String(stored);
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                return Encoding.UTF8.GetString(aes.DecryptCbc(all.AsSpan(16), all.AsSpan(0, 16)));
            }
        }
        catch (Exception) { return null; }
    }
    static string Get(string k) { var h = Hash(k); return PlayerPrefs.HasKey(h) ? Decrypt(PlayerPrefs.GetString(h)) : null; }
    static void Set(string k, string v) { PlayerPrefs.SetString(Hash(k), Encrypt(v)); }

    public static bool hasKey(string k) { return PlayerPrefs.HasKey(Hash(k)); }
    public static void deleteKey(string k) { PlayerPrefs.DeleteKey(Hash(k)); }
    public static void setInt(string k, int v) { Set(k, v.ToString(CultureInfo.InvariantCulture)); }
    public static void setFloat(string k, float v) { Set(k, v.ToString("R", CultureInfo.InvariantCulture)); }
    public static void setString(string k, string v) { Set(k, v ?? ""); }
    public static int getInt(string k) { return getInt(k, 0); }
    public static int getInt(string k, int defaultValue) { int r; return int.TryParse(Get(k), NumberStyles.Integer, CultureInfo.InvariantCulture, out r) ? r : defaultValue; }
    public static float getFloat(string k) { return getFloat(k, 0f); }
    public static float getFloat(string k, float defaultValue) { float r; return float.TryParse(Get(k), NumberStyles.Float, CultureInfo.InvariantCulture, out r) ? r : defaultValue; }
    public static string getString(string k) { return getString(k, ""); }
    public static string getString(string k, string defaultValue) { return Get(k) ?? defaultValue; }
}
