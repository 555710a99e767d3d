/*
 * Checks the text of the exception's message that is built from its list of missing mappings.
 */
using System.Collections.Generic;
using AxisExceptionTypes.Accounting;
using Xunit;

namespace Enterprise.Tests.Exceptions
{
    public class MissingMappingExceptionTests
    {
        [Fact]
        public void Message_lists_each_missing_mapping_and_a_bare_type_when_no_name_is_known()
        {
            var missing = new List<MissingMappingException.MisssingMappingInformation>
            {
                new MissingMappingException.MisssingMappingInformation { AccountType = "Vendor", Id = 12, Name = "Acme Arms" },
                new MissingMappingException.MisssingMappingInformation { AccountType = "SalesTax", Id = 0, Name = "" }
            };

            var ex = new MissingMappingException(missing);

            // Carriage returns are dropped so the split works for either line ending. The three
            // lines are a first line, which is not checked, and one line per entry.
            var lines = ex.Message.Replace("\r", "").Split('\n');
            Assert.Equal(3, lines.Length);
            Assert.Equal("Vendor: Acme Arms", lines[1]);
            // With an empty name only the account type is shown, with no colon.
            Assert.Equal("SalesTax", lines[2]);
        }
    }
}
