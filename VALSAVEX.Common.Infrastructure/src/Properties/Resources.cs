/*
 * The files this assembly carries as embedded resources.
 */
using System.IO;

namespace VALSAVEX.Common.Infrastructure.Properties
{
    internal static class Resources
    {
        /// <summary>
        /// The firearm receipt template (a .docx with &lt;&lt;FIELD&gt;&gt; placeholders and an
        /// &lt;&lt;ITEMTABLE&gt;&gt; paragraph) that FirearmReceiptDocument fills in.
        /// </summary>
        internal static byte[] TemplateFirearmReceipt
        {
            get
            {
                using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("VALSAVEX.Common.Infrastructure.Properties.TemplateFirearmReceipt.docx"))
                using (var bytes = new MemoryStream())
                {
                    stream.CopyTo(bytes);
                    return bytes.ToArray();
                }
            }
        }
    }
}
