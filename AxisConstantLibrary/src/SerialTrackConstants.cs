/*
 * Supplies serial number selection messages and labels for serialized items that are not firearms,
 * parallel to those in FirearmListConstants.
 */
namespace AxisConstantLibrary
{
    public class SerialTrackConstants
    {
        public const string SerialReserved = "Serial # entered is reserved";
        public const string SerialNotFoundForUPC = "Serial # entered is not found for this UPC";
        public const string SerialAlreadySelected = "Serial # entered is already selected";
        public const string SingleSerialOnly = "Only one serial # may be selected";
        public const string ExceededQtyOrdered = "You have exceeded the Qty Ordered";
        public const string SerializedNonFirearm = "Serialized Non-Firearm";
        /// <summary>
        /// Singular and plural forms are separate constants; none of these strings take format
        /// arguments.
        /// </summary>
        public const string SerializedNonFirearms = "Serialized Non-Firearms";
        public const string SerializedTabToolTip = "Highlight a Serialized Non-Firearm and make sure a Customer is selected";
    }
}
