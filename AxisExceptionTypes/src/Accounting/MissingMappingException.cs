/*
 * Raised when an accounting entry cannot be posted because local accounts (departments, taxes,
 * payment types, vendors...) are not mapped to accounts of the accounting system. Its message lists
 * each missing mapping, one a line.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AxisExceptionTypes.Accounting
{
    public class MissingMappingException : ExceptionBase
    {
        public MissingMappingException(List<MisssingMappingInformation> missingMappings)
            : base(BuildMessage(missingMappings))
        { }

        public MissingMappingException(string message) : base(message)
        { }

        private static string BuildMessage(IEnumerable<MisssingMappingInformation> missingMappings)
        {
            var lines = (missingMappings ?? Enumerable.Empty<MisssingMappingInformation>())
                .Select(m => string.IsNullOrWhiteSpace(m.Name) ? m.AccountType : m.AccountType + ": " + m.Name);
            return "The following accounts are not mapped to the accounting system:" + Environment.NewLine
                   + string.Join(Environment.NewLine, lines);
        }

        /// <summary>
        /// One local account that has no account of the accounting system mapped to it.
        /// </summary>
        public class MisssingMappingInformation
        {
            /// <summary>
            /// The kind of account (an AccountingAccountType name, or "Vendor").
            /// </summary>
            public string AccountType { get; set; }

            /// <summary>
            /// The local id (department, tax, payment type or vendor id); 0 when only a name is known.
            /// </summary>
            public int Id { get; set; }

            public string Name { get; set; }

            /// <summary>
            /// The due date of the payable a missing vendor mapping belongs to.
            /// </summary>
            public DateTime? DueDate { get; set; }
        }
    }
}
