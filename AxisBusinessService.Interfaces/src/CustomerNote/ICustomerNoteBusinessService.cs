/*
 * Declares adding, updating, reading and removing customer notes, with reads by a request model or
 * by a single note id.
 */
using System.Collections.Generic;
using Axis.Shared.Common.Enums;
using AxisBusinessService.Model.CustomerNote;

namespace AxisBusinessService.Interfaces.CustomerNote
{
    /// <summary>
    /// The notes kept on customers.
    /// </summary>
    public interface ICustomerNoteBusinessService
    {
        IEnumerable<CustomerNoteModel> GetCustomerNotes(CustomerNoteRequestModel request);

        void AddUpdateCustomerNote(CustomerNoteModel model);

        CustomerNoteModel GetCustomerNote(int id);

        void RemoveCustomerNote(CustomerNoteModel model);

        /// <summary>
        /// The return type is nullable, so a customer can yield no note type at all.
        /// </summary>
        CustomerNoteTypeEnum? GetMaxNoteType(int customerID);
    }
}
