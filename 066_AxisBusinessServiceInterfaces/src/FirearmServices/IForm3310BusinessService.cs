using System;
using System.Collections.Generic;
using AxisBusinessService.Model.Firearms;

namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// ATF Form 3310.4 / 3310.12 documents generated for firearm dispositions.
    /// </summary>
    public interface IForm3310BusinessService
    {
        /// <summary>
        /// The generated forms of one form type for an E4473, a customer and a disposition date.
        /// </summary>
        IEnumerable<Form3310DialogModel> Get3310Forms(string formType, long e4473Id, int customerId, DateTime? dispositionDate);
    }
}
