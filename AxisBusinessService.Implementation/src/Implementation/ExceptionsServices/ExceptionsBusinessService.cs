/*
 * Records exception rows. The two convenience overloads each open their own TALLARIOEntities
 * context, pass the work to the overload that takes a context, and then save. That overload only
 * maps an ExceptionModel onto a new active Exceptions entity and adds it, so its caller must save.
 */
using TALLARIO.DataLayer.Helpers;
using AxisBusinessService.Interfaces;
using AxisBusinessService.Model.Exceptions;
using System.ComponentModel.Composition;
using System.Data.Entity;
using ExceptionTypes = AxisConstantLibrary.Enums.ExceptionTypes;
using ARSNETDAL = TALLARIO.DataLayer;

namespace AxisBusinessService.Implementation.ExceptionsServices
{
    /// <summary>
    /// Exported as a shared MEF part, so importers receive one instance; it keeps no fields, so
    /// nothing carries over between calls.
    /// </summary>
    [Export(typeof(IExceptionsBusinessService))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class ExceptionsBusinessService : IExceptionsBusinessService
    {
        public void CreateException(ExceptionTypes exceptionType, int? overrideId = null)
        {
            using (var context = new ARSNETDAL.TALLARIOEntities())
            {
                // Only the type and the override user are set, so the customer and transaction
                // fields keep the model's defaults.
                CreateException(context, new ExceptionModel {ExceptionType = exceptionType, OverrideUserId = overrideId});
                context.SaveChanges();
            }
        }

        public void CreateException(ExceptionModel exceptionModel)
        {
            using (var context = new ARSNETDAL.TALLARIOEntities())
            {
                CreateException(context, exceptionModel);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Adds the entity but does not save, so the caller can commit several exceptions or other
        /// changes in one SaveChanges.
        /// </summary>
        public void CreateException(ARSNETDAL.TALLARIOEntities context, ExceptionModel exceptionModel)
        {
            var exception = new ARSNETDAL.Exceptions
            {
                ExceptionType = (int)exceptionModel.ExceptionType,
                OverrideUserID = exceptionModel.OverrideUserId,
                LastName = exceptionModel.CustomerLastName,
                FirstName = exceptionModel.CustomerFirstName,
                AliasID = exceptionModel.CustomerAliasId,
                CustomerID = exceptionModel.CustomerId,
                TransactionID = exceptionModel.TransactionId,
                Active = true
            };
            exception.SetCommonFields();

            context.Exceptions.Add(exception);
        }
    }
}
