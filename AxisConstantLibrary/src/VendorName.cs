/*
 * Lowercase vendor names used as compare keys, plus the "Vendor is required" message text.
 */
using System;

namespace AxisConstantLibrary
{
    public static class VendorName
    {
        public const String FENVENOR_COMPARE_NAME = "fenvenor";
        public const String GEARFIRE_COMPARE_NAME = "gearfire";
        public const String VendorRequired = "Vendor is required";
    }
}
