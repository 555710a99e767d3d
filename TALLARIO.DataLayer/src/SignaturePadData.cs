/*
 * Validates waiver texts for data binding and builds the customer-facing versions of them. The
 * indexer checks one named property, Error joins the messages from every property, and IsValid is
 * true when that join is empty. The three GetTransformed methods run the same replacement on the
 * header, body or footer for a given customer.
 */
using System;
using System.ComponentModel;
using System.Text;

namespace TALLARIO.DataLayer
{
    public partial class SignaturePadData : DataLayerBase, IDataErrorInfo
    {
        public string this[string propertyName]
        {
            get
            {
                if (propertyName == "HeaderText")
                {
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        return "A header must be specified";
                    }
                }

                if (propertyName == "BodyText")
                {
                    if (string.IsNullOrWhiteSpace(BodyText))
                    {
                        return "The body of the waiver must be satified";
                    }
                }

                if (propertyName == "FooterText")
                {
                    if (string.IsNullOrWhiteSpace(FooterText))
                    {
                        return "The footer text must be specified";
                    }
                }

                if (propertyName == "NumberOfDaysValid")
                {
                    // Only negative values produce a message; zero is accepted.
                    if (this.NumberOfDaysValid < 0)
                    {
                        return "Number of days before resign must be greater than zero";
                    }
                }

                return null;
            }
        }

        public string Error
        {
            get
            {
                var result = new StringBuilder();
                // Every public property goes through the indexer, but only the four with rules can
                // add text, joined with ", ".
                foreach (PropertyDescriptor propertyDescriptor in TypeDescriptor.GetProperties(this))
                {
                    var error = this[propertyDescriptor.Name];
                    if (!string.IsNullOrEmpty(error))
                    {
                        result.Append((result.Length != 0 ? ", " : "") + error);
                    }
                }

                return result.ToString();
            }
        }

        public bool IsValid
        {
            get { return string.IsNullOrEmpty(this.Error); }
        }

        /// <summary>
        /// Puts the customer's FullName in place of every "$NAME$", then turns each two-character
        /// backslash-n into a line break. Stored text "Dear $NAME$,\n..." with a literal backslash
        /// therefore becomes two lines. The name is replaced first, so a backslash-n inside
        /// FullName is converted as well. A null source or customer throws.
        /// </summary>
        private string PerformReplacements(string source, Customer c)
        {
            return source
                .Replace("$NAME$", c.FullName)
                .Replace("\\n", "\n");
        }

        public string GetTransformedBodyText(Customer c)
        {
            return PerformReplacements(this.BodyText, c);
        }

        public string GetTransformedHeaderText(Customer c)
        {
            return PerformReplacements(this.HeaderText, c);
        }

        public string GetTransformedFooterText(Customer c)
        {
            return PerformReplacements(this.FooterText, c);
        }
    }
}
