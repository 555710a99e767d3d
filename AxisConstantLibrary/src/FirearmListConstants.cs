/*
 * Supplies fixed message, tooltip and label strings about choosing firearms by log number.
 */
namespace AxisConstantLibrary
{
    public class FirearmListConstants
    {
        public const string LogReserved = "Log # entered is reserved";
        public const string LogNotFoundForUpc = "Log # entered is not found for this UPC";
        public const string LogNotFound = "Log # entered is not found";
        public const string LogAlreadySelected = "Log # entered is already selected";
        public const string SingleLogOnly = "Only one firearm may be selected";
        /// <summary>
        /// Same text as SerialTrackConstants.ExceededQtyOrdered, but the two are separate
        /// constants, so changing one leaves the other as it is.
        /// </summary>
        public const string ExceededQtyOrdered = "You have exceeded the Qty Ordered";
        /// <summary>
        /// The only entry with a placeholder: string.Format(MoreThanOneLogNumber, "12") gives
        /// "There is an NFA and Non-NFA Firearm with Log #12, select the Firearm you wish to add".
        /// </summary>
        public const string MoreThanOneLogNumber = "There is an NFA and Non-NFA Firearm with Log #{0}, select the Firearm you wish to add";
        public const string FirearmTabToolTip = "Highlight a Firearm and make sure a Customer is selected";
        public const string Anonymous = "Anonymous";
    }
}
