/*
 * Gathers the Form 3310 dialog inputs: a form type, the E4473 record id, the customer id and an
 * optional disposition date. A null date selects the fallback that the property's own comment
 * describes.
 */
using System;

namespace Axis.WPF.Common.Dialogs.Models
{
    /// <summary>
    /// The request model for Formm 3310 Dialog
    /// </summary>
    public class Form3310DialogRequestModel
    {
        /// <summary>
        /// Plain text, and this model enforces no set of allowed values.
        /// </summary>
        public string FormType { get; set; }

        /// <summary>
        /// To get corresponding Record details.
        /// </summary>
        public long E4473Id { get; set; }

        /// <summary>
        /// To get corresponding Customer details.
        /// </summary>
        public int CustomerId { get; set; }

        /// <summary>
        /// To get DispositionDate if exists otherwise will fetch from Locations Created Date
        /// </summary>
        public DateTime? DipositionDate { get; set; }
    }
}
