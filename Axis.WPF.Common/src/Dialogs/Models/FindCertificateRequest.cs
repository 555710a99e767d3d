/*
 * Carries two certificate collections, a filtered one and a full one, into a certificate lookup
 * dialog.
 */
using Axis.Common.API.Models.ENics;
using System.Collections.ObjectModel;

namespace Axis.WPF.Common.Dialogs.Models
{
    public class FindCertificateRequest
    {
        public ObservableCollection<AxisX509Certificate> FilteredCertificates { get; set; }
        public ObservableCollection<AxisX509Certificate> AllCertificates { get; set; }
    }
}
