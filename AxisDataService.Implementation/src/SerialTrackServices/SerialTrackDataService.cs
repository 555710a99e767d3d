/*
 * Reads and updates serial-number tracking records, always limited to the CompanyId and StoreId
 * that come from DataServiceBase. The first two reads return deferred IQueryable results built on
 * DataAccessService, so filtering and ordering run only when the caller enumerates them. The
 * utility read, the note update and the deactivation each open their own TALLARIOEntities context
 * and finish their work before it is disposed. Deactivation takes SerialUtilityModel rows, the
 * type the utility read returns, and finds each record again by SerialTrackID, checking company
 * and store once more before changing it.
 */
using System;
using VALSAVEX.Common.Infrastructure.Resources;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using AxisDataService.Interfaces.SerialTrackServices;
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;
using AxisBusinessService.Model.DataModels;


namespace AxisDataService.Implementation.SerialTrackServices
{
    /// <summary>
    /// NonShared makes MEF create a new instance for each import rather than one shared instance.
    /// </summary>
    [Export(typeof(ISerialTrackDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SerialTrackDataService : DataServiceBase, ISerialTrackDataService
    {
        public IQueryable<SerialTrack> GetSerialTrackList()
        {
            // Returns only active records whose DateOut is still null.
            return DataAccessService.All<SerialTrack>().Where(so => so.CompanyID == CompanyId && so.StoreID == StoreId && so.Active && so.DateOut == null);
        }

        public IQueryable<SerialItemModel> GetSerialItems()
        {
            // Unlike GetSerialTrackList, there is no DateOut filter, so active records that have
            // gone out are included. CustomerName is the trimmed last name, followed by a comma
            // and the trimmed first name when one exists: LastName "A " and FirstName " B" give
            // "A, B". It is "" when there is no customer, and DateOut is then reported as null.
            var serials = DataAccessService.All<SerialTrack>().Include(s => s.Product).Include(s => s.Product.ProductReturns).Include(b => b.Vendor).Include(b => b.Customer).Where(so => so.CompanyID == CompanyId && so.StoreID == StoreId && so.Active).Select(st => new SerialItemModel
                                                                                                                {
                                                                                                                    SerialTrackID = st.SerialTrackID,
                                                                                                                    Manufacturer = st.Product.ManufacturerAttribute.Name,
                                                                                                                    Department  = st.Product.DepartmentAttribute.Name,
                                                                                                                    Item = st.Product.ItemAttribute.Name,
                                                                                                                    ManufacturerReference = st.Product.ManufacturerReference,
                                                                                                                    StoreID = st.StoreID,
                                                                                                                    DateIn = st.DateIn,
                                                                                                                    ProductUPC = st.Product.ProductUPC,
                                                                                                                    ProductDescription = st.Product.ProductDescription,
                                                                                                                    SerialNumber = st.SerialNumber,
                                                                                                                    VendorName = st.Vendor.VendorName,
                                                                                                                    CustomerName = st.Customer == null ? "" : st.Customer.LastName.Trim() + (String.IsNullOrEmpty(st.Customer.FirstName) ? "" : ", " + st.Customer.FirstName.Trim()),
                                                                                                                    DateOut = st.Customer == null ? null : st.DateOut,
                                                                                                                    Notes = st.Notes
                                                                                                                }).OrderByDescending(st => st.DateIn);
            // The query is returned without being run, ordered newest DateIn first.
            return serials;
        }

        public IList<SerialUtilityModel> GetSerialUtilityItems()
        {
            using (var context = new TALLARIOEntities())
            {
                // ToList runs the query inside the using block, so the list stays usable after the
                // context is disposed. Unlike GetSerialItems, the projection has no customer or
                // DateOut fields.
                var serials = context.SerialTracks.Where(so => so.CompanyID == CompanyId && so.StoreID == StoreId && so.Active).Select(st => new SerialUtilityModel()
                {
                    SerialTrackID = st.SerialTrackID,
                    Manufacturer = st.Product.ManufacturerReference,
                    StoreID = st.StoreID,
                    DateIn = st.DateIn,
                    ProductUPC = st.Product.ProductUPC,
                    ProductDescription = st.Product.ProductDescription,
                    SerialNumber = st.SerialNumber,
                    VendorName = st.Vendor.VendorName,
                    Notes = st.Notes
                }).OrderByDescending(st => st.DateIn).ToList();
                return serials;
            }
        }
        
        public void UpdateSerialNotes(long serialId, string notes)
        {
            using (var context = new TALLARIOEntities())
            {
                // The company and store checks mean an id from another store is treated the same
                // as a missing one.
                var serial = context.SerialTracks.FirstOrDefault(x => x.SerialTrackID == serialId && x.CompanyID == CompanyId && x.StoreID == StoreId);
                // When no record matches, the method returns silently and saves nothing.
                if (serial != null)
                {
                    serial.Notes = notes;
                    context.SaveChanges();
                }
            }
        }

        public void DeactivateSerialTrackData(IEnumerable<SerialUtilityModel> model)
        {
            using (var context = new TALLARIOEntities())
            {
                foreach (var models in model)
                {
                    // Runs one lookup per model row, and rows that do not match the current
                    // company and store are skipped.
                    var serialNumber = context.SerialTracks.FirstOrDefault(x => x.SerialTrackID == models.SerialTrackID && x.CompanyID == CompanyId && x.StoreID == StoreId);
                    if (serialNumber != null)
                    {
                        HelperFunctions.UpdateCommonFields(serialNumber);
                        serialNumber.Active = false;
                        // Replaces any notes already on the record.
                        serialNumber.Notes = "Deactivated with Serial Report Utility";
                        // Records that Active went from 1 to 0, using the same context before
                        // SaveChanges runs.
                        HelperFunctions.AddAudit("SerialTrack", "Active", serialNumber.SerialTrackID, 1, 0, false, context);
                        // Saving inside the loop commits each record on its own, so a failure
                        // partway leaves the earlier deactivations saved.
                        context.SaveChanges();
                    }
                }
            }
        }
    }
}
