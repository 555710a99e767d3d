using System;
using System.Collections.Generic;
using AxisBusinessService.Model.Firearms;
using AxisConstantLibrary;

namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// The ATF 3310.4 and 3310.12 multiple-sale reports.
    /// </summary>
    public interface IForm3310BusinessService
    {
        /// <summary>
        /// Creates the forms of the date's sales that need one; true when any was created.
        /// </summary>
        bool CheckForFormsToGenerate(FirearmDocumentType documentType, DateTime generateDate);

        IEnumerable<Form3310DialogModel> Get3310Forms(string formType, long e4473Id, int customerId, DateTime? dispositionDate);
    }
}
