/*
 * Stand-in for the encryption WCF service (contract IEncryptionService in VALSAVEX.Services.Security.Contracts), which
 * is not in the tree. Encrypt/Decrypt use AES with a key of this host's own, kept in a key file that it makes on its
 * first start: it decrypts only what it encrypted itself. Hash gives the provider's digest of the UTF-8 text. A null or
 * empty provider means "AesManaged" (encrypt, decrypt) or "MD5Cng" (hash), the two providers the callers name; any
 * other name, or a text it cannot decrypt, answers a GenericFault.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using VALSAVEX.Services.Security.Contracts;

namespace VALSAVEX.Services.Security.Host
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class EncryptionService : IEncryptionService
    {
        private const string EncryptionProvider = "AesManaged";
        private const string HashProvider = "MD5Cng";

        private readonly byte[] _key;

        /// <summary>
        /// Reads the key from keyFile, or makes a random 256-bit key and writes it there.
        /// </summary>
        public EncryptionService(string keyFile)
        {
            if (File.Exists(keyFile))
            {
                _key = Convert.FromBase64String(File.ReadAllText(keyFile));
                return;
            }

            _key = new byte[32];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(_key);
            }
            File.WriteAllText(keyFile, Convert.ToBase64String(_key));
        }

        /// <summary>
        /// Base64 of a fresh IV followed by the AES-CBC cipher text of the UTF-8 data.
        /// </summary>
        public string Encrypt(string data, string providerName)
        {
            using (var aes = CreateAlgorithm(providerName))
            {
                aes.GenerateIV();
                using (var encryptor = aes.CreateEncryptor())
                {
                    var plain = Encoding.UTF8.GetBytes(data ?? string.Empty);
                    var cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                    var result = new byte[aes.IV.Length + cipher.Length];
                    Buffer.BlockCopy(aes.IV, 0, result, 0, aes.IV.Length);
                    Buffer.BlockCopy(cipher, 0, result, aes.IV.Length, cipher.Length);
                    return Convert.ToBase64String(result);
                }
            }
        }

        public string Decrypt(string data, string providerName)
        {
            using (var aes = CreateAlgorithm(providerName))
            {
                try
                {
                    var bytes = Convert.FromBase64String(data ?? string.Empty);
                    var ivLength = aes.BlockSize / 8;
                    var iv = new byte[ivLength];
                    Buffer.BlockCopy(bytes, 0, iv, 0, ivLength);
                    using (var decryptor = aes.CreateDecryptor(_key, iv))
                    {
                        var plain = decryptor.TransformFinalBlock(bytes, ivLength, bytes.Length - ivLength);
                        return Encoding.UTF8.GetString(plain);
                    }
                }
                catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is CryptographicException)
                {
                    throw Fault("The data was not encrypted with this service's key.");
                }
            }
        }

        public string Hash(string data, string providerName)
        {
            if (!string.IsNullOrEmpty(providerName) && providerName != HashProvider)
            {
                throw Fault("Unknown hash provider: " + providerName);
            }

            using (var md5 = MD5.Create())
            {
                return Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(data ?? string.Empty)));
            }
        }

        private SymmetricAlgorithm CreateAlgorithm(string providerName)
        {
            if (!string.IsNullOrEmpty(providerName) && providerName != EncryptionProvider)
            {
                throw Fault("Unknown encryption provider: " + providerName);
            }

            var aes = Aes.Create();
            aes.Key = _key;
            return aes;
        }

        internal static FaultException<GenericFault> Fault(string message)
        {
            return new FaultException<GenericFault>(new GenericFault { Message = message }, message);
        }
    }
}
