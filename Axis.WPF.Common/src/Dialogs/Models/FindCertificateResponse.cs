/*
 * Returns the certificate picked in the lookup dialog, along with the inherited submitted flag.
 */
using Axis.Common.API.Models.ENics;

namespace Axis.WPF.Common.Dialogs.Models
{
    public class FindCertificateResponse: BaseDialogResponseModel
    {
        public AxisX509Certificate Certificate { get; set; }
    }
}
