/*
 * A settings row for one payment terminal, with its name, IP address, port and secondary port
 * shown, and its ID and type hidden from column generation. The indexer validates three fields by
 * column name and returns a message or null. There is no change notification on any property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;

namespace UIModels
{
    public class PointTerminalUIModel : BaseUIModel<Int64>
    {
        #region public properties

        [Display(AutoGenerateField = false)]
        public int PaymentTerminalId { get; set; }

        [Display(Name = "Payment Terminal Name")]
        public string TerminalName { get; set; }

        [Display(Name = "IP Address")]
        public string IpAddress { get; set; }

        [Display(Name = "Port")]
        public int Port { get; set; }

        [Display(Name = "Secondary Port")]
        public int SecondaryPort { get; set; }

        [Display(AutoGenerateField = false)]
        public int TerminalType { get; set; }

        /// <summary>
        /// Each rule applies only to its own column name, so at most one of the separate if blocks
        /// matches. SecondaryPort, PaymentTerminalId and TerminalType have no rule and always
        /// return null.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                string msg = null;

                if (columnName == "TerminalName")
                {
                    if (string.IsNullOrWhiteSpace(TerminalName))
                        msg = "Terminal Name must be specified";
                }

                if (columnName == "IpAddress")
                {
                    // Only blankness is checked; any non-blank text passes, whatever its format.
                    if (string.IsNullOrWhiteSpace(IpAddress))
                        msg = "IP Address must be specified";
                }

                if (columnName == "Port")
                {
                    // A port of 0 counts as unspecified, and any other value, including a negative
                    // one, passes.
                    if (Port == 0)
                        msg = "Port must be specified";
                }

                return msg;
            }
        }

        #endregion public properties
    }
}
