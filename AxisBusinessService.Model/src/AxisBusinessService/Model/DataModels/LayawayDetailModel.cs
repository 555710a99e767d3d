/*
 * Layaway item whose display text combines title, log number and serial number.
 */
using System;

namespace AxisBusinessService.Model.DataModels
{
    public class LayawayDetailModel : SpecialItem
    {
        public string LayawayTitle { get; set; }
        public override string SerialNumber { get; set; }
        public DateTime LayawayDate { get; set; }
        /// <summary>
        /// The title gets a leading space, so title Rifle, log 12, serial A1 shows "Layaway Title:
        /// Rifle | Log #: 12 | S/N: A1".
        /// </summary>
        public override string DispalayName
        {
            get
            {
                return String.Format("Layaway Title: {0} | Log #: {1} | S/N: {2}"
                    , " " + LayawayTitle, LogNumber, SerialNumber);
            }
        }
    }
}
