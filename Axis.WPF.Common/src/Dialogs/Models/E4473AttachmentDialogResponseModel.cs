/*
 * Returns the attachments collected by the dialog, along with the inherited submitted flag.
 */
using TALLARIO.DataLayer;
using System.Collections.Generic;

namespace Axis.WPF.Common.Dialogs.Models
{
    public class E4473AttachmentDialogResponseModel : BaseDialogResponseModel
    {
        public IEnumerable<E4473Attachment> E4473AttachmentList { get; set; }
    }
}
