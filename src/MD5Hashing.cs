using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// MD5 digests as 32 lowercase hex digits.
/// </summary>
public static class MD5Hashing
{
    /// <summary>
    /// Hashes the string's bytes in the default encoding (UTF-8); null hashes as the empty string.
    /// </summary>
    public static string HashString(string str)
    {
        return HashString(str, Encoding.Default);
    }

    public static string HashString(string str, Encoding encode)
    {
        return HashBytes(encode.GetBytes(str ?? string.Empty));
    }

    public static string HashFile(string filePath)
    {
        using (FileStream stream = File.OpenRead(filePath))
        {
            return Convert.ToHexStringLower(MD5.HashData(stream));
        }
    }

    public static string HashBytes(byte[] bytes)
    {
        return Convert.ToHexStringLower(MD5.HashData(bytes));
    }
}
