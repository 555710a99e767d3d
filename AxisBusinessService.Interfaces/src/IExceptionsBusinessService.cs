/*
 * Records exceptions in one of three ways: from a type and an optional override id, from a full
 * model, or from a model inside a data context that the caller passes.
 */
using AxisBusinessService.Model.Exceptions;
using AxisConstantLibrary.Enums;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces
{
    /// <summary>
    /// The exceptions the program logged.
    /// </summary>
    public interface IExceptionsBusinessService
    {
        void CreateException(ExceptionTypes exceptionType, int? overrideId = null);

        void CreateException(ExceptionModel exceptionModel);

        void CreateException(TALLARIOEntities context, ExceptionModel exceptionModel);
    }
}
