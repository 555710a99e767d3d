/*
 * Reads, queries, adds and removes customer notes through DataAccessService. The list and max-type
 * queries are limited to the CompanyId and StoreId from DataServiceBase. Create and Remove only
 * stage changes, so Commit must be called afterwards to save them.
 */
using AxisBaseDataService.Implementation;
using TALLARIO.DataLayer;
using AxisDataService.Interfaces.CustomerNoteServices;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBusinessService.Model.CustomerNote;
using System.Data.Entity;
using System;
using Axis.Shared.Common.Enums;

namespace AxisDataService.Implementation.CustomerNoteServices
{
	///<summary>
	///Implements CustomerNote Data Services
	///</summary>
	[Export(typeof(ICustomerNoteDataService))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class CustomerNoteDataService : DataServiceBase, ICustomerNoteDataService
	{
        public CustomerNote Get(int id)
        {
            return DataAccessService.GetById<CustomerNote>(id);
        }

        public IEnumerable<CustomerNote> GetMany(CustomerNoteRequestModel request)
        {
            // A CustomerID of 0 returns notes for every customer in the store. With IsOnlyCurrent
            // set, a note is kept only if it has no expiration date or expires after today, so one
            // expiring today is dropped. Employee is loaded along with each note.
            return DataAccessService.All<CustomerNote>().Include(entity => entity.Employee)
                .Where(entity => entity.CompanyID == CompanyId && entity.StoreID == StoreId)
                .Where(entity => request.CustomerID == 0 || entity.CustomerID == request.CustomerID)
                .Where(entity => !request.IsOnlyCurrent || entity.ExpirationDate == null || entity.ExpirationDate.Value > DateTime.Today)
                .OrderBy(entity => entity.CustomerID).ThenByDescending(entity => entity.DateCreated)
                .ToList();
        }

        public CustomerNoteTypeEnum? GetMaxNoteType(int customerID)
        {
            // Only notes that have not expired count. Sorting by NoteType descending and taking
            // the first gives the highest type the customer currently has.
            var note = DataAccessService.NoTracking<CustomerNote>()
                .Where(entity => entity.CompanyID == CompanyId && entity.StoreID == StoreId)
                .Where(entity => entity.CustomerID == customerID)
                .Where(entity => entity.ExpirationDate == null || entity.ExpirationDate.Value > DateTime.Today)
                .OrderByDescending(entity => entity.NoteType)
                .FirstOrDefault();
            // A customer with no current notes in this company and store yields null rather than a
            // default type.
            if (note == null)
            {
                return null;
            }
            return (CustomerNoteTypeEnum)(int)note.NoteType;
        }

        public void Create(CustomerNote entity)
        {
            // This only stages the note; it is saved when Commit calls SaveChanges.
            DataAccessService.Add(entity);
        }

        public void Commit()
        {
            DataAccessService.SaveChanges();
        }

        public void Remove(CustomerNote entity)
        {
            DataAccessService.Delete(entity);
        }
    }
}
