/*
 * Fault detail for database failures; the fixed contract name and namespace keep its XML stable,
 * and Message may be absent.
 */
using System.Runtime.Serialization;

namespace VALSAVEX.Services.Security.Contracts
{
    [DataContract(Namespace = "http://www.valsavex.com",
    Name = "DatabaseFault")]
    public class DatabaseFault
    {
        [DataMember(IsRequired = false, Order = 0, Name = "Message")]
        public string Message { get; set; }
    }
}
