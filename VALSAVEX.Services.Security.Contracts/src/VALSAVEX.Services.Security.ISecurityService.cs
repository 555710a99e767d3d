/*
 * Defines the WCF security service: authentication, setting a password by employee ID and changing
 * it via a request. Exposed operations may fail with GenericFault or DatabaseFault detail, and
 * sessions are allowed, not required.
 */
using System.ServiceModel;


namespace VALSAVEX.Services.Security.Contracts
{
    [ServiceContract(Name = "SecurityService", Namespace = "http://valsavex.com", SessionMode = SessionMode.Allowed)]
    public interface ISecurityService
    {
        [OperationContract]
        [FaultContract(typeof(GenericFault))]
        [FaultContract(typeof(DatabaseFault))]
        UserInfo AuthenticateUser(string userName, string password);

        /// <summary>
        /// Without OperationContract, WCF does not expose this overload; only in-process callers of
        /// the interface can use it.
        /// </summary>
        UserInfo AuthenticateUser(string userName);

        [OperationContract]
        [FaultContract(typeof(GenericFault))]
        [FaultContract(typeof(DatabaseFault))]
        bool SetPassword(int employeeId, string password);

        [OperationContract]
        [FaultContract(typeof(GenericFault))]
        [FaultContract(typeof(DatabaseFault))]
        bool ChangePassword(ChangePasswordRequest changePasswordRequest);
    }
}
