/*
 * Carries the single argument of ChangePassword across WCF; only the four DataMember properties
 * are serialized: the employee, both passwords and a policy value.
 */
using System.Runtime.Serialization;

namespace VALSAVEX.Services.Security.Contracts
{
    [DataContract]
    public class ChangePasswordRequest
    {
        [DataMember]
        public int EmployeeId { get; set; }
        [DataMember]
        public string OldPassword { get; set; }
        [DataMember]
        public string NewPassword { get; set; }
        [DataMember]
        public int PasswordPolicyLastUsed { get; set; }
    }
}
