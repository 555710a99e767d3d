/*
 * Reads customer notes, one by id or many through a request model, and finds a customer's highest
 * note type. It adds and removes notes, and Commit is a separate member that takes no arguments.
 */
using System.Collections.Generic;

using Axis.Shared.Common.Enums;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.CustomerNote;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.CustomerNoteServices
{
    /// <summary>
    /// Data service contract of CustomerNoteDataService: CRUD notes.
    /// </summary>
    public interface ICustomerNoteDataService : IDataService, IDataServiceInitialize
    {
        CustomerNote Get(int id);

        IEnumerable<CustomerNote> GetMany(CustomerNoteRequestModel request);

        /// <summary>
        /// The result is nullable, so a caller must handle null as well as an enum value.
        /// </summary>
        CustomerNoteTypeEnum? GetMaxNoteType(int customerID);

        void Create(CustomerNote entity);

        void Commit();

        void Remove(CustomerNote entity);
    }
}
