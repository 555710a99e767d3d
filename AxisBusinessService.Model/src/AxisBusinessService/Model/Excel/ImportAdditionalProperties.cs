/*
 * Abstract base that gives derived import rows a string-keyed bag of extra string values.
 */
namespace AxisBusinessService.Model.Excel
{
    using System.Collections.Generic;

    public abstract class ImportAdditionalProperties
    {
        public Dictionary<string, string> AdditionalProperties { get; set; }
    }
}
