using System.ServiceModel;


namespace VALSAVEX.Services.Security.Contracts
{
    /// <summary>
    /// Only GenericFault and DatabaseFault reach clients as typed faults. Any other exception
    /// arrives as an untyped fault. The string providerName selects the provider, and clients must
    /// send a value the service recognises. The contract does not itself bind one.
    /// </summary>
    [ServiceContract(Name = "EncryptionService", Namespace = "http://valsavex.com", SessionMode = SessionMode.Allowed)]
    public interface IEncryptionService
    {
        // This will encrypt the data based on the provider.
        // If an error occurs a GenericFault will be thrown and if a database fault occurs a DatabaseFault will be
        // thrown.
        [OperationContract]
        [FaultContract(typeof(GenericFault))]
        [FaultContract(typeof(DatabaseFault))]
        string Encrypt(string data, string providerName);

        // This will decrypt the data based on the provider.
        // If an error occurs a GenericFault will be thrown and if a database fault occurs a DatabaseFault will be
        // thrown.
        [OperationContract]
        [FaultContract(typeof(GenericFault))]
        [FaultContract(typeof(DatabaseFault))]
        string Decrypt(string data, string providerName);

        // This will hash the data based on the provider.
        // If an error occurs a GenericFault will be thrown and if a database fault occurs a DatabaseFault will be
        // thrown.
        [OperationContract]
        [FaultContract(typeof(GenericFault))]
        [FaultContract(typeof(DatabaseFault))]
        string Hash(string data, string providerName);
    }
}
