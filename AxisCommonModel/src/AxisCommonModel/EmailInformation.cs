/*
 * Carries the subject line and recipient address for one outgoing email.
 */
using Axis.Shared.Interfaces;

namespace AxisCommonModel
{
    public class EmailInformation : IEmailInformation
    {
        public string Subject { get; set; }
        public string ToAddress { get; set; }
    }
}
