/*
 * Same shape as DatabaseFault but a separate type, so clients can catch
 * FaultException<GenericFault> apart from database errors; Message is optional.
 */
using System.Runtime.Serialization;

namespace VALSAVEX.Services.Security.Contracts
{
    [DataContract(Namespace = "http://www.valsavex.com",
    Name = "GenericFault")]
    public class GenericFault
    {
        public GenericFault()
        {
        }

        [DataMember(IsRequired = false, Order = 0, Name = "Message")]
        public string Message { get; set; }
    }
}
