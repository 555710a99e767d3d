/*
 * Describes one role as sent over WCF: its identifier, description, active flag and an assembly
 * name, all serialized.
 */
using System.Runtime.Serialization;

namespace VALSAVEX.Services.Security.Contracts
{
    [DataContract]
    public class Role
    {
        [DataMember]
        public int RoleID { get; set; }
        [DataMember]
        public string RoleDescription { get; set; }
        [DataMember]
        public bool Active { get; set; }
        [DataMember]
        public string AssemblyName { get; set; }
    }
}
