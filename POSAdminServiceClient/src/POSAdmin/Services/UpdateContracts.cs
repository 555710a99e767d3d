/*
 * The messages of the POSAdmin update service (IAxisUpdateService): asking whether a newer
 * version is available, and registering the version a store runs.
 */
using System.Runtime.Serialization;

namespace POSAdmin.Services
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/POSAdmin.Services")]
    public class CheckForUpdateRequest
    {
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/POSAdmin.Services")]
    public class CheckForUpdateResponse
    {
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/POSAdmin.Services")]
    public class RegisterVersionRequest
    {
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/POSAdmin.Services")]
    public class RegisterVersionResponse
    {
    }
}
