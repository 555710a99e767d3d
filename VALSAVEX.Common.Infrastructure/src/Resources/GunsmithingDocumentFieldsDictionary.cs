/*
 * Declares a string-to-string dictionary type that adds no members to Dictionary.
 */
using System.Collections.Generic;
using Dortador.Common.Deployer.Database;


namespace VALSAVEX.Common.Infrastructure.Resources
{
    public class GunsmithingDocumentFieldsDictionary : Dictionary<string, string>
    {
    }
}
