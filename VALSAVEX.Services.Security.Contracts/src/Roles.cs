/*
 * Serializable list of Role; ItemName makes each entry serialize as an element named Roles.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VALSAVEX.Services.Security.Contracts
{
    [CollectionDataContractAttribute(ItemName = "Roles")]
    public class Roles : List<Role>
    {
        public Roles()
        {

        }
    }
}
