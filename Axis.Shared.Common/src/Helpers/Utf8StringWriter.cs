/*
 * A StringWriter that reports UTF-8 as its encoding, so XmlSerializer writes
 * encoding="utf-8" in the XML declaration instead of the UTF-16 of a plain StringWriter.
 */
using System.IO;
using System.Text;

namespace Axis.Shared.Common.Helpers
{
    public class Utf8StringWriter : StringWriter
    {
        public override Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }
    }
}
