using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using TALLARIO.DataLayer;
using AxisCommonModel.Firearms;

namespace AxisBusinessService.Implementation.FirearmServices
{
    public partial class InboundConsignmentsBusinessService
    {
        /// <summary>
        /// The store's active consignments as report rows, by log number: one consignment when an
        /// ID is given, otherwise those acquired within the date range (all of them when the range
        /// is all dates). A consignment is sold once its item status is "S" (the sale price is its
        /// outbound firearm's), and returned when its outbound transaction is a consignment return.
        /// Runs when enumerated, so the context must still be open.
        /// </summary>
        private IEnumerable<InboundConsignmentsModel> GetInboundConsignmentsQuery(TALLARIOEntities context, UIModels.DateRangeModel dateRange, long? consignmentID = null)
        {
            var query = context.Consignments
                .Include(c => c.FirearmInventory)
                .Include(c => c.InboundFirearmTransaction)
                .Include(c => c.OutboundFirearmTransaction.OutboundFirearms)
                .Include("Customer.CustomerXAddresses.Address")
                .Include("Customer.CustomerXPhones.Phone")
                .Include("Customer.CustomerXEmails.Email")
                .Where(c => c.CompanyID == CompanyId && c.StoreID == StoreId && c.Active);

            if (consignmentID != null)
            {
                query = query.Where(c => c.ConsignmentID == consignmentID);
            }

            if (dateRange != null && !dateRange.AllDates)
            {
                var startDate = dateRange.StartDate;
                var endDate = dateRange.EndDate;
                query = query.Where(c => c.InboundFirearmTransaction.TransactionDate >= startDate && c.InboundFirearmTransaction.TransactionDate <= endDate);
            }

            var consignmentReturn = FirearmTransaction.TranType.CONSRTN.ToString();
            return query.OrderBy(c => c.InventoryNumber).AsEnumerable().Select(c =>
            {
                var firearm = c.FirearmInventory;
                var customer = c.Customer;
                var address = customer?.PreferredAddress;
                var outboundTransaction = c.OutboundFirearmTransaction;
                var outbound = outboundTransaction?.OutboundFirearms.FirstOrDefault(o => o.Active && o.InventoryNumber == c.InventoryNumber);
                var isSold = string.Equals(c.ItemStatus?.Trim(), "S", StringComparison.OrdinalIgnoreCase);

                return new InboundConsignmentsModel
                {
                    InventoryIdentity = c.InventoryNumber,
                    ConsignmentID = (int)c.ConsignmentID,
                    InventoryNumber = (int)(firearm?.InvNbr ?? 0),
                    Manufacturer = firearm?.Manufacturer,
                    Model = firearm?.Model,
                    Type = firearm?.TypeOfAction,
                    Description = firearm?.Description,
                    SerialNumber = firearm?.SerialNumber,
                    GaugeCaliber = firearm?.GaugeCaliber,
                    ConsignmentDate = c.InboundFirearmTransaction?.TransactionDate ?? default(DateTime),
                    LastName = customer?.LastName,
                    FirstName = customer?.FirstName,
                    Address = address?.Address1,
                    City = address?.AddressCity,
                    State = address?.AddressState,
                    Zip = address?.AddressZip,
                    Phone = customer?.PreferredPhone?.PhoneNumber,
                    Email = customer?.PreferredEmail?.EmailAddr,
                    MinPrice = c.MinimumPrice,
                    SalePrice = c.FirearmValue,
                    SoldPrice = isSold ? outbound?.Price : null,
                    IsSold = isSold,
                    IsReturned = string.Equals(outboundTransaction?.TransactionType?.Trim(), consignmentReturn, StringComparison.OrdinalIgnoreCase),
                    DispositionDate = outboundTransaction?.TransactionDate,
                    PaidStatus = (AxisCommonModel.Enums.ConsignmentPaidStatusEnum)c.PaidStatus,
                    PaidDate = c.PaidDate,
                    PaidCheckNumber = c.PaidCheckNumber,
                    FeePctAmt = c.FeePctAmt,
                    ConsignmentType = c.ConsignmentType
                };
            });
        }
    }
}
