/*
 * Builds the layaway-by-item report for the service's current CompanyId and StoreId, which come
 * from the inherited reporting state. One database query selects active layaway lines whose active
 * layaway falls in the date range and meets a payment rule. It maps each line to a flat report
 * row, taking product details from the firearm record when the line has one, and sorts newest
 * first.
 */
namespace AxisDataService.Implementation.ReportServices
{
    using TALLARIO.DataLayer;    
    using AxisDataService.Interfaces.ReportServices;
    using System;
    using System.ComponentModel.Composition;
    using System.Data.Entity;
    using System.Linq;
    using System.Collections.ObjectModel;
    using Axis.Enterprise.DIContainer;    
    using AxisBusinessService.Model.Report;

  

    /// <summary>
    /// This module defines methods used to report on inventory model.
    /// </summary>
    public partial class ReportDataService : BaseReportingDataService, IReportDataService
    {
        #region Layaway Detail

        /// <summary>
        /// Returns one row per matching layaway line. startDate is compared against the full
        /// timestamp, while endDate is compared only to the day part, so a midnight endDate still
        /// includes layaways made later that same day.
        /// </summary>
        public ObservableCollection<LayawayByItemModel> GetLayawayByItemData(DateTime startDate, DateTime endDate)
        {
            // The ObservableCollection constructor reads every result before the context is
            // disposed, and the rows hold only copied scalar values, so nothing needs the context
            // afterwards.
            using (var context = new TALLARIOEntities())
            {
                // A layaway passes if its active payments sum above zero, or if they sum to zero
                // across exactly one active payment. A layaway with no active payments sums to 0
                // and counts 0, so it is excluded, and so is one with two zero payments. Rows
                // without an InventoryNumber get a null InvNbr and empty serial and model.
                return new ObservableCollection<LayawayByItemModel>(context.LayawayDetails
                    .Include(ld => ld.Product)
                    .Include(ld => ld.Layaway)
                    .Include(ld => ld.Layaway.Customer)
                    .Include(ld => ld.FirearmInventory)
                    .Where(ld => ld.CompanyID == CompanyId &&
                                 ld.StoreID == StoreId &&
                                 ld.Active &&
                                 ld.Layaway.Active &&
                                 DbFunctions.TruncateTime(ld.Layaway.LayawayTimeStamp) <= endDate &&
                                 ld.Layaway.LayawayTimeStamp >= startDate &&
                                 (ld.Layaway.LayawayPayments.Where(lp => lp.Active).Select(sp => sp.PaymentAmount).DefaultIfEmpty(0m).Sum() > 0 ||
                                 (ld.Layaway.LayawayPayments.Where(lp => lp.Active).Select(sp => sp.PaymentAmount).DefaultIfEmpty(0m).Sum() == 0
                                 && ld.Layaway.LayawayPayments.Count(lp => lp.Active) == 1)))
                    .Select(ld => new LayawayByItemModel
                    {
                        ProductUpc = ld.InventoryNumber == null ? ld.Product.ProductUPC : ld.FirearmInventory.Product.ProductUPC,
                        ProductDescription = ld.InventoryNumber == null ? ld.Product.ProductDescription : ld.FirearmInventory.Product.ProductDescription,
                        Department = ld.InventoryNumber == null ? ld.Product.DepartmentAttribute.Name: ld.FirearmInventory.Product.DepartmentAttribute.Name,
                        Manufacturer = ld.InventoryNumber == null ? ld.Product.ManufacturerAttribute.Name : ld.FirearmInventory.Product.ManufacturerAttribute.Name,
                        ManufacturerNumber = ld.InventoryNumber == null ? ld.Product.ManufacturerReference : ld.FirearmInventory.Product.ManufacturerReference,
                        Item = ld.InventoryNumber == null ? ld.Product.ItemAttribute.Name : ld.FirearmInventory.Product.ItemAttribute.Name,
                        InvNbr = ld.InventoryNumber == null ? null : ld.FirearmInventory.InvNbr,
                        SerialNumber = ld.InventoryNumber == null ? string.Empty : ld.FirearmInventory.SerialNumber,
                        Model = ld.InventoryNumber == null ? string.Empty : ld.FirearmInventory.Model,
                        PriceCharged = ld.PriceCharged,
                        LayawayId = ld.LayawayID,
                        LayawayTimeStamp = ld.Layaway.LayawayTimeStamp,
                        LastName = ld.Layaway.Customer.LastName,
                        FirstName = ld.Layaway.Customer.FirstName,
                        Employee = ld.Layaway.Employee.FirstName.Trim() + " " + ld.Layaway.Employee.LastName.Trim()
                    }).OrderByDescending(x => x.LayawayTimeStamp));
            }
        }
       
        #endregion Layaway Detail
    }
}
