/*
 * Turns the distributor's ZenlaNex warehouse, ship-method and back-order codes into the store's
 * codes (tables in AxisConstantLibrary.ZenlaNexWCF), and builds the purchase order number an order
 * gets once it is split by shipping: PONumber-ShipFrom-ShipVia, then -BackOrder and -NfaSplit for
 * back-ordered shipments.
 */
using AxisConstantLibrary;

namespace Axis.Shared.Common.Helpers
{
    public static class ZenlaNexPONumberHelper
    {
        /// <summary>
        /// Warehouse code (numeric or letters) to the store's ship-from code; NA when unknown.
        /// </summary>
        public static string ConvertWarehouse(string warehouse)
        {
            switch ((warehouse ?? string.Empty).Trim().ToUpperInvariant())
            {
                case ZenlaNexWCF.Warehouse0:
                case ZenlaNexWCF.BellefontaineWarehouse:
                case ZenlaNexWCF.OhioWarehouse:
                    return ZenlaNexWCF.OhioWarehouse;
                case ZenlaNexWCF.Warehouse1:
                case ZenlaNexWCF.SaltLakeCityWarehouse:
                case ZenlaNexWCF.UtahWarehouse:
                    return ZenlaNexWCF.UtahWarehouse;
                case ZenlaNexWCF.Warehouse9:
                case ZenlaNexWCF.DropShipWarehouse:
                    return ZenlaNexWCF.DropShipWarehouse;
                default:
                    return ZenlaNexWCF.UnknownWarehouse;
            }
        }

        /// <summary>
        /// Ship-method code to the store's ship-via code; UNK when unknown.
        /// </summary>
        public static string ConvertShipMethodToShipVia(string shipMethod)
        {
            switch ((shipMethod ?? string.Empty).Trim())
            {
                case ZenlaNexWCF.ShipMethodFedExGround: return ZenlaNexWCF.ShipViaFedExGround;
                case ZenlaNexWCF.ShipMethodSOvernight: return ZenlaNexWCF.ShipViaSOvernight;
                case ZenlaNexWCF.ShipMethodPOvernight: return ZenlaNexWCF.ShipViaPOvernight;
                case ZenlaNexWCF.ShipMethodFedEx2Day: return ZenlaNexWCF.ShipViaFedEx2Day;
                case ZenlaNexWCF.ShipMethodPickUp: return ZenlaNexWCF.ShipViaPickUp;
                case ZenlaNexWCF.ShipMethodFedExSaturday: return ZenlaNexWCF.ShipViaFedExSaturday;
                case ZenlaNexWCF.ShipMethodTruckLine: return ZenlaNexWCF.ShipViaTruckLine;
                case ZenlaNexWCF.ShipMethodFedExHome: return ZenlaNexWCF.ShipViaFedExHome;
                default: return ZenlaNexWCF.ShipViaUnknown;
            }
        }

        /// <summary>
        /// Back-order number as two digits, e.g. 1 gives "01".
        /// </summary>
        public static string ConvertBackOrder(int backOrder)
        {
            return backOrder.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// PONumber-ShipFrom-ShipVia. With convertCodes the warehouse and ship method are the
        /// distributor's codes and are converted first; without it they are the store's codes
        /// already.
        /// </summary>
        public static string BuildZenlaNexPONumber(string poNumber, string shipWarehouse, string shipMethod, bool convertCodes = true)
        {
            var shipFrom = convertCodes ? ConvertWarehouse(shipWarehouse) : shipWarehouse;
            var shipVia = convertCodes ? ConvertShipMethodToShipVia(shipMethod) : shipMethod;
            return poNumber + "-" + shipFrom + "-" + shipVia;
        }

        /// <summary>
        /// The split order's number for a shipment: the first shipment (back order 0) keeps it;
        /// a back order adds -BackOrder, and a repeated back order adds -NfaSplit as well.
        /// </summary>
        public static string BuildZenlaNexPONumberWithBackorder(string poNumber, string shipWarehouse, string shipMethod, int backOrder, short? nfaSplit)
        {
            var number = BuildZenlaNexPONumber(poNumber, shipWarehouse, shipMethod);
            if (backOrder > 0)
            {
                number += "-" + ConvertBackOrder(backOrder);
            }
            if (nfaSplit.HasValue && nfaSplit.Value > 0)
            {
                number += "-" + nfaSplit.Value;
            }
            return number;
        }
    }
}
