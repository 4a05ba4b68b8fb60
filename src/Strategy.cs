/*
 * Lets one MilitaryIntelligence6 object encrypt its ClassifiedInfomation, and decrypt text, with
 * whichever ISecurity is currently assigned, so the algorithm can be swapped between calls.
 * Ciphertext only decrypts under a matching object: RSA needs the same instance, and DES needs the
 * same first eight key characters. MD5 returns a one-way hex digest and throws on Decrypt.
 */
using System;
using System.Text;

namespace Com.Design.Gof.Strategy
{
    /// <summary>
    /// 加密方法（策略）
    /// </summary>
    public interface ISecurity
    {
        string Encrypt(string text);
        string Decrypt(string text);
    }

    /// <summary>
    /// 军情六处
    /// </summary>
    public class MilitaryIntelligence6
    {
        public ISecurity Security { get; set; }
        public string ClassifiedInfomation { get; set; }

        //用当前的加密方法加密机密文件
        public string Encrypt()
        {
            return Security.Encrypt(ClassifiedInfomation);
        }

        public string Decrypt(string text)
        {
            return Security.Decrypt(text);
        }
    }

    /// <summary>
    /// MD5 摘要，不能解密
    /// </summary>
    public class MD5 : ISecurity
    {
        public string Encrypt(string text)
        {
            // Hashes the UTF-8 bytes and writes the 16-byte digest as 32 lowercase hex characters;
            // for example, "abc" gives 900150983cd24fb0d6963f7d28e17f72.
            return Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(text)));
        }

        public string Decrypt(string text)
        {
            throw new NotSupportedException("MD5无法解密");
        }
    }

    /// <summary>
    /// RSA 非对称加密，每个实例有自己的密钥对
    /// </summary>
    public class RSA : ISecurity
    {
        /// <summary>
        /// A fresh 2048-bit key pair is created once per object, so only the same instance can
        /// decrypt what it encrypted. With PKCS#1 v1.5 padding, one call takes at most 245
        /// plaintext bytes (256 minus 11).
        /// </summary>
        private readonly System.Security.Cryptography.RSA rsa = System.Security.Cryptography.RSA.Create(2048);

        public string Encrypt(string text)
        {
            return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), System.Security.Cryptography.RSAEncryptionPadding.Pkcs1));
        }

        public string Decrypt(string text)
        {
            return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), System.Security.Cryptography.RSAEncryptionPadding.Pkcs1));
        }
    }

    /// <summary>
    /// DES 对称加密，密钥和向量都取 SymmetricKey 的前8个字符
    /// </summary>
    public class DES : ISecurity
    {
        public string SymmetricKey { get; set; }

        public string Encrypt(string text)
        {
            // A new DES object is built from SymmetricKey on each call, so a changed key applies
            // from the next call on.
            using (var des = Create())
            {
                var data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        public string Decrypt(string text)
        {
            using (var des = Create())
            {
                var data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        private System.Security.Cryptography.DES Create()
        {
            var des = System.Security.Cryptography.DES.Create();
            // Key and IV both come from the first eight characters, which must encode to exactly
            // eight UTF-8 bytes, as plain ASCII does. A key shorter than eight characters makes
            // Substring throw. For example, "AfricaArea" uses "AfricaAr".
            des.Key = des.IV = Encoding.UTF8.GetBytes(SymmetricKey.Substring(0, 8));
            return des;
        }
    }
}
