/*
 * Wraps the sent e-mail record that is passed into the dialog.
 */
using AxisBusinessService.Model.CustomerAdminModels;

namespace Axis.WPF.Common.Dialogs.Models
{
    public class EmailSentRequestModel
    {
        public EmailSentModel EmailSent { get; set; }
    }
}
