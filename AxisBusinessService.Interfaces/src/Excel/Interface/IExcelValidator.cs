using System.Collections.Generic;

namespace AxisBusinessService.Excel.Interface
{
    /// <summary>
    /// Checks one row of a spreadsheet import.
    /// </summary>
    public interface IExcelValidator<TModel>
    {
        /// <summary>
        /// Checks the row and adds an error message per failed check, keyed to its column position;
        /// true when the row passed.
        /// </summary>
        bool Validate(TModel model, Dictionary<string, int> exceptionsMessages);

        /// <summary>
        /// Hands the validator the import's parameters.
        /// </summary>
        void InitializeParameter(IParameter[] parameters);

        T GetParameter<T>();

        void PerformItemValidation();
    }
}
