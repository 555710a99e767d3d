/*
 * Manages customer notes by resolving the note data service on each call and converting between
 * stored entities and models through CustomerNoteTranslator. Saving looks the note up by its id
 * first: when no note matches, a new entity is built, given its common fields, created and
 * committed; when one matches, that entity is updated in place and committed. Removing a note
 * whose id matches nothing does nothing.
 */
using TALLARIO.DataLayer;
using Axis.Shared.Common.Enums;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.CustomerNote;
using AxisDataService.Interfaces.CustomerNoteServices;
using AxisBusinessService.Model.CustomerNote;
using System.Collections.Generic;
using System.Linq;
using AxisBusinessService.Implementation.Translators;
using System.ComponentModel.Composition;
using VALSAVEX.Common.Infrastructure.Resources;

namespace AxisBusinessService.Implementation.CustomerNote
{
    [Export(typeof(ICustomerNoteBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CustomerNoteBusinessService : BusinessServiceBase, ICustomerNoteBusinessService
    {
        public IEnumerable<CustomerNoteModel> GetCustomerNotes(CustomerNoteRequestModel request)
        {
            // Select is deferred, so each entity is translated only when the caller enumerates the
            // result, not when this method returns.
            return ResolveDataService<ICustomerNoteDataService>().GetMany(request).Select((x) =>
            {
                return CustomerNoteTranslator.ToModel(x);
            });
        }

        public void AddUpdateCustomerNote(CustomerNoteModel model)
        {
            var customerNoteDataService = ResolveDataService<ICustomerNoteDataService>();
            // This lookup decides the branch: any CustomerNoteId that matches no stored note makes
            // the call an insert rather than an update.
            var customerNoteEntity = customerNoteDataService.Get(model.CustomerNoteId);

            if (customerNoteEntity == null)
            {
                customerNoteEntity = CustomerNoteTranslator.ToNewEntity(model);
                // SetCommonFields runs before Create so the new entity is stored with those shared
                // fields already filled.
                HelperFunctions.SetCommonFields(customerNoteEntity);
                customerNoteDataService.Create(customerNoteEntity);
                customerNoteDataService.Commit();
            }
            else
            {
                // The loaded entity is changed directly and no separate save call is made; Commit
                // alone writes the changes.
                CustomerNoteTranslator.UpdateEntity(customerNoteEntity, model);
                customerNoteDataService.Commit();
            }
        }

        public CustomerNoteModel GetCustomerNote(int id)
        {
            var data = ResolveDataService<ICustomerNoteDataService>().Get(id);
            return CustomerNoteTranslator.ToModel(data);
        }

        public void RemoveCustomerNote(CustomerNoteModel model)
        {
            var customerNoteDataService = ResolveDataService<ICustomerNoteDataService>();
            var noteentity = customerNoteDataService.Get(model.CustomerNoteId);

            // A note that is already gone counts as done, so no exception is raised and nothing is
            // committed.
            if (noteentity == null)
            {
                return;
            }

            customerNoteDataService.Remove(noteentity);
            customerNoteDataService.Commit();
        }

        public CustomerNoteTypeEnum? GetMaxNoteType(int customerID)
        {
            return ResolveDataService<ICustomerNoteDataService>().GetMaxNoteType(customerID);
        }
    }
}
