/*
 * Holds user-facing purchasing messages about auto ordering, vendor setup and sending purchase
 * orders electronically; none of them take format arguments.
 */
namespace AxisConstantLibrary
{
    public class Purchasing
    {
        public const string VendorNotSetToAutoOrder = "Vendor Is Not Set To Auto Order.";
        public const string GearfireVendorNotSetup = "Gearfire Vendor Not Setup";
        public const string VendorCustomerNumberRequired = "Vendor Customer Number is required to send PO Electronically.";
        public const string AxisTestCannotSubmit = "An Axis Test order cannot submit electronically. It should be removed from your system.";
    }
}
