/*
 * Reads and updates review records for E4473 forms, and builds bound-book rows for a form's items.
 * Single-record lookups, adds and saves go through the inherited DataAccessService, so Create only
 * stages an entity until Commit saves it. The list queries and the review-flag update each open
 * and dispose their own TALLARIOEntities context instead. Their results are materialized before
 * disposal and are separate from anything staged through DataAccessService. Company and store
 * scoping uses the CompanyId and StoreId values from the base class.
 */
using System;
using AxisDataService.Interfaces.FirearmServices;
using TALLARIO.DataLayer;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using AxisBusinessService.Model;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model.Firearms;

namespace AxisDataService.Implementation.FirearmServices
{
    /// <summary>
    /// MEF creates a new instance for each import because of the NonShared policy, so instances are
    /// not reused across consumers.
    /// </summary>
    [Export(typeof(IE4473ReviewDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class E4473ReviewDataService : DataServiceBase, IE4473ReviewDataService
    {
        public E4473Review Get(long id)
        {
            return DataAccessService.GetById<E4473Review>(id);
        }

        public E4473 GetE4473(long id)
        {
            return DataAccessService.GetById<E4473>(id);
        }

        public IEnumerable<E4473Review> GetMany()
        {
            using (var context = new TALLARIOEntities())
            {
                // Returns only active reviews for the current company and store. ToList runs the
                // query while the context is still open; a deferred query would fail once the
                // using block disposes the context.
                return context.E4473Reviews.Where(entity => entity.Active).Where(entity => entity.CompanyID == CompanyId && entity.StoreID == StoreId).ToList();
            }
        }
        /// <summary>
        /// Adds to the shared DataAccessService only; the review is not persisted until Commit is
        /// called on this service.
        /// </summary>
        public void Create(E4473Review entity)
        {
            DataAccessService.Add(entity);
        }

        /// <summary>
        /// Saves every change pending in DataAccessService, including reviews added by Create; it
        /// does not touch the short-lived contexts used by the other methods.
        /// </summary>
        public void Commit()
        {
            DataAccessService.SaveChanges();
        }

        public IEnumerable<E4473Review> Get4473AuditReport(DateTime? startDate, DateTime? endDate)
        {
            using (var context = new TALLARIOEntities())
            {
                // A null startDate or endDate leaves that side of the range open, and both bounds
                // are inclusive against the parent form's DISPOSITIONDATE. For example, a null
                // start with an end date returns every active review disposed on or before that
                // end. Include eager-loads the form's items so callers can read them after the
                // context is disposed.
                return context.E4473Reviews.Where(entity => entity.Active)
                    .Where(e => startDate == null || e.E4473.DISPOSITIONDATE >= startDate)
                    .Where(e => endDate == null || e.E4473.DISPOSITIONDATE <= endDate)
                    .Where(entity => entity.CompanyID == CompanyId && entity.StoreID == StoreId)
                    .Include(e => e.E4473.E4473Items).ToList();
            }
        }

        public IEnumerable<E4473ReviewBoundBookModel> GetE4473ReviewBoundBook(long e4473Id)
        {
            using (var context = new TALLARIOEntities())
            {
                // Each item on the form is mapped to its FirearmInventory row. Acquisition fields
                // come from the first active inbound record and its AcquisitionAddress.
                // Disposition fields come from the first active outbound record and its
                // DispositionAddress.
                var boundBookItems = context.E4473Items.Where(x => x.E4473ID == e4473Id).Select(x=> x.FirearmInventory).Select(boundbook => new E4473ReviewBoundBookModel
                {
                    InventoryNumber = boundbook.InvNbr,
                    Manufacturer = boundbook.Manufacturer,
                    Importer = boundbook.Importer,
                    Model = boundbook.Model,
                    SerialNumber = boundbook.SerialNumber,
                    TypeOfAction = boundbook.TypeOfAction,
                    GaugeCaliber = boundbook.GaugeCaliber,
                    AcquisitionDate = boundbook.InboundFirearms.FirstOrDefault(x=> x.Active).AcquisitionDate,
                    AcquisitionVendorName = boundbook.InboundFirearms.FirstOrDefault(x=> x.Active).AcquisitionAddress.VendorName,
                    AcquisitionFfl = boundbook.InboundFirearms.FirstOrDefault(x=> x.Active).AcquisitionAddress.FFL,
                    AcquisitionFirstName = boundbook.InboundFirearms.FirstOrDefault(x=> x.Active).AcquisitionAddress.FirstName,
                    AcquisitionLastName = boundbook.InboundFirearms.FirstOrDefault(x=> x.Active).AcquisitionAddress.LastName,
                    AcquisitionMiddleName = boundbook.InboundFirearms.FirstOrDefault(x=> x.Active).AcquisitionAddress.MiddleName,
                    AcquisitionSuffix = boundbook.InboundFirearms.FirstOrDefault(x=> x.Active).AcquisitionAddress.Suffix,
                    AcquisitionAddress = boundbook.InboundFirearms.FirstOrDefault(x=> x.Active).AcquisitionAddress.ADDRESS,
                    AcquisitionCity = boundbook.InboundFirearms.FirstOrDefault(x=> x.Active).AcquisitionAddress.CITY,
                    AcquisitionState = boundbook.InboundFirearms.FirstOrDefault(x=> x.Active).AcquisitionAddress.STATE,
                    AcquisitionZip = boundbook.InboundFirearms.FirstOrDefault(x=> x.Active).AcquisitionAddress.ZIP,
                    DispositionDate = boundbook.OutboundFirearms.FirstOrDefault(x=> x.Active).DispositionDate,
                    DispositionVendorName = boundbook.OutboundFirearms.FirstOrDefault(x=> x.Active).DispositionAddress.VendorName,
                    DispositionFfl = boundbook.OutboundFirearms.FirstOrDefault(x=> x.Active).DispositionAddress.FFL,
                    DispositionFirstName = boundbook.OutboundFirearms.FirstOrDefault(x=> x.Active).DispositionAddress.FirstName,
                    DispositionLastName = boundbook.OutboundFirearms.FirstOrDefault(x=> x.Active).DispositionAddress.LastName,
                    DispositionMiddleName = boundbook.OutboundFirearms.FirstOrDefault(x=> x.Active).DispositionAddress.MiddleName,
                    DispositionSuffix = boundbook.OutboundFirearms.FirstOrDefault(x=> x.Active).DispositionAddress.Suffix,
                    DispositionAddress = boundbook.OutboundFirearms.FirstOrDefault(x=> x.Active).DispositionAddress.ADDRESS,
                    DispositionCity = boundbook.OutboundFirearms.FirstOrDefault(x=> x.Active).DispositionAddress.CITY,
                    DispositionState = boundbook.OutboundFirearms.FirstOrDefault(x=> x.Active).DispositionAddress.STATE,
                    DispositionZip = boundbook.OutboundFirearms.FirstOrDefault(x=> x.Active).DispositionAddress.ZIP
                }).ToList();
                return boundBookItems;
            }
        }

        public void UpdateE4473ReviewNeeded(long e4473Id, bool reviewNeeded)
        {
            using (var context = new TALLARIOEntities())
            {
                // An unknown id makes the method return silently without saving anything.
                var e4473 = context.E4473.FirstOrDefault(e => e.E4473ID == e4473Id);
                if (e4473 == null)
                {
                    return;
                }
                e4473.IsReviewNeeded = reviewNeeded;
                // Saves this context immediately; it does not depend on Commit.
                context.SaveChanges();
            }
        }
    }
}
