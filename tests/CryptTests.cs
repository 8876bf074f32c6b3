/*
 * Checks MD5Hashing and KEngine.KCrypt both from C# and through xLua's CS bindings. The MD5 test
 * expects the digest of a string, of its UTF-8 bytes and of a file holding it to be the same hex
 * text. The DES test round-trips bytes and Base64 and checks that another key gives other
 * ciphertext and cannot decrypt. The Lua tests run a chunk in a fresh LuaEnv and compare what it
 * returns with the C# results and the wrappers' error messages.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using XLua;
using Xunit;

// MD5Hashing digests and KCrypt's DES.
public class CryptTests
{
    [Theory]
    [InlineData("", "d41d8cd98f00b204e9800998ecf8427e")]
    [InlineData("abc", "900150983cd24fb0d6963f7d28e17f72")]
    [InlineData("The quick brown fox jumps over the lazy dog", "9e107d9d372bb6826bd81d3542a419d6")]
    [InlineData("é", "66ddcd97cfdeabb2f6fb8a999b4bc76f")]
    public void Md5OfStringBytesAndFile(string text, string digest)
    {
        Assert.Equal(digest, MD5Hashing.HashString(text));
        // Both calls expect one digest, so for "é" HashString must encode its text as UTF-8 by
        // default.
        Assert.Equal(digest, MD5Hashing.HashBytes(Encoding.UTF8.GetBytes(text)));
        string path = Path.GetTempFileName();
        // File.WriteAllText writes UTF-8 without a byte order mark, so the file holds the same
        // bytes that HashBytes was given.
        File.WriteAllText(path, text);
        Assert.Equal(digest, MD5Hashing.HashFile(path));
        File.Delete(path);
    }

    [Fact]
    public void KCryptRoundTripsBytesAndBase64()
    {
        KEngine.KCrypt crypt = new KEngine.KCrypt(Encoding.ASCII.GetBytes("12345678"));
        byte[] data = Encoding.UTF8.GetBytes("secret payload, longer than one block");
        byte[] sealedData = crypt.EncryptDES(data);
        // DES works in 8-byte blocks, so the 37-byte payload must come back padded to a whole
        // number of blocks, at least 40 bytes.
        Assert.Equal(0, sealedData.Length % 8);
        // Only the first data.Length bytes are compared, because the ciphertext is longer than the
        // input.
        Assert.NotEqual(data, sealedData[..data.Length]);
        Assert.Equal(data, crypt.DecryptDES(sealedData));

        string base64 = crypt.EncryptDESToBase64("héllo");
        Assert.Equal(Convert.ToBase64String(crypt.EncryptDES(Encoding.UTF8.GetBytes("héllo"))), base64);
        Assert.Equal("héllo", crypt.DecryptDESFromBase64(base64));
        // Two separate parameterless instances must share one built-in key for this round trip to
        // pass.
        Assert.Equal("héllo", new KEngine.KCrypt().DecryptDESFromBase64(new KEngine.KCrypt().EncryptDESToBase64("héllo")));

        // Another key does not open it.
        KEngine.KCrypt other = new KEngine.KCrypt(Encoding.ASCII.GetBytes("87654321"));
        Assert.NotEqual(sealedData, other.EncryptDES(data));
        // Decrypting with the wrong key must throw a CryptographicException or a subclass, not
        // return bytes.
        Assert.ThrowsAny<CryptographicException>(() => other.DecryptDES(sealedData));
    }

    [Fact]
    public void LuaHashesThroughTheMd5Wrapper()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "abc");
        using (LuaEnv env = new LuaEnv())
        {
            env.Global.Set("path", path);
            // pcall turns the wrapper's errors, for a number passed to HashString and for calling
            // the class as a constructor, into returned messages. Encoding.Unicode hashes UTF-16
            // bytes, so its digest differs from the default. 'a\0b' is expected to match HashBytes
            // of {97, 0, 98}, so a Lua string with an embedded NUL reaches C# as raw bytes.
            object[] result = env.DoString(@"
                local M = CS.MD5Hashing
                local _, err = pcall(M.HashString, 1)
                local _, ctorErr = pcall(M)
                return M.HashString('abc'), M.HashString('abc', CS.System.Text.Encoding.Unicode),
                    M.HashBytes('a\0b'), M.HashFile(path), err, ctorErr");
            // Only the first four results are digests; the two error messages are checked by
            // prefix below.
            Assert.Equal(new object[] { "900150983cd24fb0d6963f7d28e17f72", "ce1473cf80c6b3fda8e3dfc006adc315",
                MD5Hashing.HashBytes(new byte[] { 97, 0, 98 }), "900150983cd24fb0d6963f7d28e17f72" }, result[..4]);
            Assert.StartsWith("invalid arguments to MD5Hashing.HashString!", (string)result[4]);
            Assert.StartsWith("MD5Hashing does not have a constructor!", (string)result[5]);
        }
        File.Delete(path);
    }

    [Fact]
    public void LuaEncryptsThroughTheKCryptWrapper()
    {
        using (LuaEnv env = new LuaEnv())
        {
            // The key is given as a Lua string, and CustomKeys is read before it is changed. After
            // the change, 'x' is encrypted and decrypted under the new key. pcall captures the
            // constructor's error for a number argument.
            object[] result = env.DoString(@"
                local crypt = CS.KEngine.KCrypt('12345678')
                local sealed = crypt:EncryptDESToBase64('héllo')
                local raw = crypt:DecryptDES(crypt:EncryptDES('a\0b'))
                local key = crypt.CustomKeys
                crypt.CustomKeys = '87654321'
                local _, err = pcall(CS.KEngine.KCrypt, 1)
                return sealed, crypt:DecryptDESFromBase64(crypt:EncryptDESToBase64('x')), raw, key, err, CS.KEngine.KCrypt() ~= nil");
            // Decrypting the Lua result with a C# instance keyed by the ASCII bytes of "12345678"
            // shows that a string key becomes those same bytes.
            Assert.Equal("héllo", new KEngine.KCrypt(Encoding.ASCII.GetBytes("12345678")).DecryptDESFromBase64((string)result[0]));
            Assert.Equal(new object[] { "x", "a\0b", "12345678" }, result[1..4]);
            Assert.StartsWith("invalid arguments to KEngine.KCrypt constructor!", (string)result[4]);
            Assert.Equal(true, result[5]);
        }
    }
}
