using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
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
        Assert.Equal(digest, MD5Hashing.HashBytes(Encoding.UTF8.GetBytes(text)));
        string path = Path.GetTempFileName();
        File.WriteAllText(path, text);
        Assert.Equal(digest, MD5Hashing.HashFile(path));
        File.Delete(path);
    }

    [Fact]
    public void Md5UsesTheGivenEncoding()
    {
        Assert.Equal("ce1473cf80c6b3fda8e3dfc006adc315", MD5Hashing.HashString("abc", Encoding.Unicode));
    }

    [Fact]
    public void KCryptRoundTripsBytesAndBase64()
    {
        KEngine.KCrypt crypt = new KEngine.KCrypt(Encoding.ASCII.GetBytes("12345678"));
        byte[] data = Encoding.UTF8.GetBytes("secret payload, longer than one block");
        byte[] sealedData = crypt.EncryptDES(data);
        Assert.Equal(0, sealedData.Length % 8);
        Assert.NotEqual(data, sealedData[..data.Length]);
        Assert.Equal(data, crypt.DecryptDES(sealedData));

        string base64 = crypt.EncryptDESToBase64("héllo");
        Assert.Equal(Convert.ToBase64String(crypt.EncryptDES(Encoding.UTF8.GetBytes("héllo"))), base64);
        Assert.Equal("héllo", crypt.DecryptDESFromBase64(base64));
        Assert.Equal("héllo", new KEngine.KCrypt().DecryptDESFromBase64(new KEngine.KCrypt().EncryptDESToBase64("héllo")));

        // Another key does not open it.
        KEngine.KCrypt other = new KEngine.KCrypt(Encoding.ASCII.GetBytes("87654321"));
        Assert.NotEqual(sealedData, other.EncryptDES(data));
        Assert.ThrowsAny<CryptographicException>(() => other.DecryptDES(sealedData));
    }
}
