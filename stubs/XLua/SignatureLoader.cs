// Stand-in for xLua's runtime: a loader that hands on only chunks whose RSA signature checks (format: README.md, "Signed Lua files").
using System;
using System.Security.Cryptography;

namespace XLua
{
    /// <summary>
    /// Wraps a loader: each chunk it gives must start with an RSA PKCS#1 v1.5 signature over SHA-1 of
    /// the rest (as long as the key's modulus: 128 bytes for RSA-1024, 256 for RSA-2048). The rest is
    /// handed on; a chunk whose signature fails is refused with an InvalidProgramException, so
    /// require fails with its message.
    /// </summary>
    public class SignatureLoader
    {
        private readonly LuaEnv.CustomLoader userLoader;

        private readonly RSA rsa;

        private readonly int signatureLength;

        /// <param name="publicKey">PEM ("-----BEGIN PUBLIC KEY-----" or "-----BEGIN RSA PUBLIC
        /// KEY-----"), .NET's RSA XML, or Base64 of a CSP public key blob (xLua's key file).</param>
        public SignatureLoader(string publicKey, LuaEnv.CustomLoader loader)
        {
            userLoader = loader;
            rsa = ReadPublicKey(publicKey.Trim());
            signatureLength = (rsa.KeySize + 7) / 8;
        }

        private static RSA ReadPublicKey(string text)
        {
            if (text.StartsWith("-----BEGIN", StringComparison.Ordinal))
            {
                RSA pem = RSA.Create();
                pem.ImportFromPem(text);
                return pem;
            }
            if (text.StartsWith("<", StringComparison.Ordinal))
            {
                RSA xml = RSA.Create();
                xml.FromXmlString(text);
                return xml;
            }
            RSACryptoServiceProvider csp = new RSACryptoServiceProvider();
            csp.ImportCspBlob(Convert.FromBase64String(text));
            return csp;
        }

        private byte[] LoadAndVerify(ref string filepath)
        {
            byte[] data = userLoader(ref filepath);
            if (data == null)
            {
                return null;
            }
            if (data.Length < signatureLength
                || !rsa.VerifyData(data, signatureLength, data.Length - signatureLength, data.AsSpan(0, signatureLength).ToArray(),
                    HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1))
            {
                throw new InvalidProgramException(filepath + " has invalid signature!");
            }
            return data.AsSpan(signatureLength).ToArray();
        }

        public static implicit operator LuaEnv.CustomLoader(SignatureLoader signatureLoader)
        {
            return signatureLoader.LoadAndVerify;
        }
    }
}
