/*
 * Describes a purchase-order query for one vendor, with one constructor per way of narrowing it: a
 * date range with purchase-order types to skip, a nullable period, a PO number, or a stage value.
 * Every property has a private setter, so the chosen constructor fixes the request, and any field
 * it does not set keeps its default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Axis.Shared.Common.Enums;

namespace AxisBusinessService.Model.Requests
{
    public class PurchaseOrderByVendorRequest
    {
        public long VendorId { get; private set; }
        public List<short> IgnorePurchaseOrderTypes { get; private set; }
        public DateTime? StartDate { get; private set; }
        public DateTime? EndDate { get; private set; }
        public string PONumber { get; private set; }
        public short ZenlaNexStage { get; private set; }
        /// <summary>
        /// Only this constructor and the one that takes ignore types set certain fields. Elsewhere
        /// IgnorePurchaseOrderTypes stays null and ZenlaNexStage stays 0.
        /// </summary>
        public PurchaseOrderByVendorRequest(long vendorId)
        {
            VendorId = vendorId;
        }

        public PurchaseOrderByVendorRequest(long vendorId, DateTime startDate, DateTime endDate, params PurchaseOrderType[] ignorePurchaseOrderTypes)
        {
            VendorId = vendorId;
            StartDate = startDate;
            EndDate = endDate;
            IgnorePurchaseOrderTypes = new List<short>();
            // A null params array leaves the empty list; otherwise each enum value is stored as
            // its short value.
            if (ignorePurchaseOrderTypes != null)
                IgnorePurchaseOrderTypes = ignorePurchaseOrderTypes.Select(x => (short) x).ToList();
        }

        /// <summary>
        /// Unlike the overload above, either bound may be null and IgnorePurchaseOrderTypes stays
        /// null.
        /// </summary>
        public PurchaseOrderByVendorRequest(long vendorId, DateTime? periodStart, DateTime? periodEnd)
        {
            VendorId = vendorId;
            StartDate = periodStart;
            EndDate = periodEnd;
        }

        public PurchaseOrderByVendorRequest(long vendorId, string poNumber)
        {
            VendorId = vendorId;
            PONumber = poNumber;
        }

        public PurchaseOrderByVendorRequest(long vendorId, short zenlaNexStage)
        {
            VendorId = vendorId;
            ZenlaNexStage = zenlaNexStage;
        }
    }
}
