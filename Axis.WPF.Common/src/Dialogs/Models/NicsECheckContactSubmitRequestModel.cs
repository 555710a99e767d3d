/*
 * Carries the NICS E-Check search request whose contact fields the dialog fills in.
 */
using NicsECheck.Model;

namespace Axis.WPF.Common.Dialogs.Models
{
    public class NicsECheckContactSubmitRequestModel
    {
        public NicsECheckSearchRequestModel NicsECheckSearchRequestModel { get; set; }
    }
}
