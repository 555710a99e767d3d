/*
 * Passes an E4473 record identifier and the company and store settings object into the attachment
 * dialog together.
 */
using FenveNor.Services.Core.Configuration;

namespace Axis.WPF.Common.Dialogs.Models
{
    public class E4473AttachmentDialogRequestModel
    {
        /// <summary>
        /// The ID of the E4473 to add an attachment to.
        /// </summary>
        public long E4473Id { get; set; }
        public ICompanyStoreSettings CompanyStoreSettings { get; set; }

    }
}
