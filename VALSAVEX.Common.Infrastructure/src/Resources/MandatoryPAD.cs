/*
 * Names the mandatory attribute keys as string constants, plus a store descriptor value;
 * SystemAttributes lists only the department, item and manufacturer keys.
 */
using System.Collections.Generic;

namespace VALSAVEX.Common.Infrastructure.Resources
{
    public static class MandatoryPAD
    {
        public const string Manufacturer = "MANUFACTURER";
        public const string Item = "ITEM";
        public const string Department = "DEPARTMENT";
        public const string StoreManufacturerDescriptorValue = "STORE";

        public static readonly IEnumerable<string> SystemAttributes = new List<string>
            {
                Department,
                Item,
                Manufacturer
            };
    }
}
