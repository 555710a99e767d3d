using System;

namespace TALLARIO.DataLayer.PartialClasses
{
    /// <summary>
    /// A marker attribute with no members; the shown code never reads it.
    /// </summary>
    class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
    }
}
