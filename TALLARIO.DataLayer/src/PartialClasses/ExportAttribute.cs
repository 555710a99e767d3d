using System;

namespace TALLARIO.DataLayer.PartialClasses
{
    /// <summary>
    /// A marker attribute with no members; nothing in this code base reads it.
    /// </summary>
    class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
    }
}
