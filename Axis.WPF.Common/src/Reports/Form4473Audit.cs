/*
 * Describes one audit entry for the report, giving the changed column, its old and new values, the
 * reason, the time, and the employee's name, which it turns into initials.
 */
using System;
using System.Text;

namespace Axis.WPF.Common.Reports
{
    public class Form4473Audit
    {
        public string ColumnName { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
        public string Employee { get; set; }
        public string Reason { get; set; }
        public DateTime UpdateDateTime { get; set; }

        /// <summary>
        /// Splits the name on spaces, dropping empty pieces, and takes the first character of each
        /// piece, so "Jane Q Doe" gives "JQD". A name that is empty or only spaces gives "Unk.".
        /// </summary>
        public string EmployeeInitials {  get
            {
                var initials = new StringBuilder();
                var parts = Employee.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0)
                {
                    return "Unk.";
                }

                foreach (var p in parts)
                {
                    initials.Append(p.Substring(0, 1));
                }

                return initials.ToString();
            }
        }
    }
}
