// Stand-in for Enterprise Library's CryptographyManager (the library is not served here). Hash and
// symmetric providers are chosen by the provider name the code passes ("MD5Cng", "AesManaged", the
// two the callers name) and hand on to System.Security.Cryptography.
//
// Formats of this stand-in (the real configuration is not in the tree):
// - a hash is Base64(hash(UTF-8 text)), without a salt: one text gives one hash, as the callers that
//   compare hashes as strings expect;
// - a cipher text is Base64(IV + cipher bytes of the UTF-8 text);
// - each symmetric provider's key is made at random on first use and kept in "<provider>.key",
//   protected for this machine with DPAPI, in the folder named by the appSetting
//   "EnterpriseLibrary.Cryptography.KeyFolder" (by default <CommonApplicationData>/EnterpriseLibrary).
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Microsoft.Practices.EnterpriseLibrary.Security.Cryptography
{
    /// <summary>
    /// Hashes and encrypts text with the provider named in each call.
    /// </summary>
    public class CryptographyManager
    {
        private const string KeyFolderSetting = "EnterpriseLibrary.Cryptography.KeyFolder";
        private static readonly object KeyLock = new object();

        /// <summary>Hashes the text with the provider named.</summary>
        public string CreateHash(string hashInstance, string plaintext)
        {
            using (var algorithm = CreateHashAlgorithm(hashInstance))
            {
                return Convert.ToBase64String(algorithm.ComputeHash(Encoding.UTF8.GetBytes(plaintext ?? string.Empty)));
            }
        }

        /// <summary>True when the text hashes to the stored hash.</summary>
        public bool CompareHash(string hashInstance, string plaintext, string hashedText)
        {
            return CreateHash(hashInstance, plaintext) == hashedText;
        }

        /// <summary>Encrypts the text with the provider's key and a fresh IV.</summary>
        public string EncryptSymmetric(string symmetricInstance, string plaintext)
        {
            using (var algorithm = CreateSymmetric(symmetricInstance))
            {
                algorithm.GenerateIV();
                using (var encryptor = algorithm.CreateEncryptor())
                {
                    var data = Encoding.UTF8.GetBytes(plaintext ?? string.Empty);
                    var cipher = encryptor.TransformFinalBlock(data, 0, data.Length);
                    return Convert.ToBase64String(algorithm.IV.Concat(cipher).ToArray());
                }
            }
        }

        /// <summary>Decrypts text made by EncryptSymmetric with the same provider.</summary>
        public string DecryptSymmetric(string symmetricInstance, string ciphertextBase64)
        {
            using (var algorithm = CreateSymmetric(symmetricInstance))
            {
                var data = Convert.FromBase64String(ciphertextBase64);
                var ivLength = algorithm.BlockSize / 8;
                if (data.Length < ivLength) throw new CryptographicException("The cipher text is too short.");

                algorithm.IV = data.Take(ivLength).ToArray();
                using (var decryptor = algorithm.CreateDecryptor())
                {
                    var plain = decryptor.TransformFinalBlock(data, ivLength, data.Length - ivLength);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static HashAlgorithm CreateHashAlgorithm(string name)
        {
            if (name != "MD5Cng") throw new ArgumentException("Unknown hash provider '" + name + "'.", nameof(name));
            return new MD5Cng();
        }

        private static SymmetricAlgorithm CreateSymmetric(string name)
        {
            if (name != "AesManaged") throw new ArgumentException("Unknown symmetric provider '" + name + "'.", nameof(name));

            var algorithm = new AesManaged();
            algorithm.Key = LoadOrCreateKey(name, algorithm);
            return algorithm;
        }

        private static byte[] LoadOrCreateKey(string providerName, SymmetricAlgorithm algorithm)
        {
            var folder = ConfigurationManager.AppSettings[KeyFolderSetting];
            if (string.IsNullOrWhiteSpace(folder))
            {
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "EnterpriseLibrary");
            }

            var path = Path.Combine(folder, providerName + ".key");
            lock (KeyLock)
            {
                if (File.Exists(path))
                {
                    return ProtectedData.Unprotect(File.ReadAllBytes(path), null, DataProtectionScope.LocalMachine);
                }

                algorithm.GenerateKey();
                var key = algorithm.Key;
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(path, ProtectedData.Protect(key, null, DataProtectionScope.LocalMachine));
                return key;
            }
        }
    }
}
