/*
 * Upper-case names of product attributes: item, department and manufacturer.
 */
using System;

namespace AxisConstantLibrary
{
    public static class ProductAttributeName
    {
        public const String ITEM = "ITEM";
        public const String DEPARTMENT = "DEPARTMENT";
        public const String MANUFACTURER = "MANUFACTURER";
    }
}
