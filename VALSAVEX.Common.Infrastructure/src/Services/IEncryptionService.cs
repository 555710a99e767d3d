namespace VALSAVEX.Common.Infrastructure.Services
{
    /// <summary>
    /// Encrypts, decrypts and hashes text with a named cryptography provider.
    /// </summary>
    public interface IEncryptionService
    {
        string Encrypt(string data, string providerName);

        string Decrypt(string data, string providerName);

        string Hash(string data, string providerName);
    }
}
