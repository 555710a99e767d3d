using System.Collections.Generic;

namespace VALSAVEX.Common.Infrastructure
{
    /// <summary>
    /// The house-account receipt's placeholders (such as "&lt;&lt;NAME&gt;&gt;") and the text that
    /// replaces each one.
    /// </summary>
    public class HouseAccountReplaceFieldsDictionary : Dictionary<string, string>
    {
    }
}
