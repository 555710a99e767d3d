using System.Collections.Generic;
using AxisBusinessService.Model.Firearms;

namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// The alternate documents a firearm buyer can show on an ATF 4473.
    /// </summary>
    public interface IE4473AlternateDocumentBusinessService
    {
        List<E4473AlternateDocTypeModel> GetAllAlternateDocTypes();

        /// <summary>
        /// Splits a value of the form "CODE-number" into its code and number. An unknown prefix
        /// gives an empty code and returns the whole input unchanged as the number.
        /// </summary>
        E4473SplitAlternateDocModel SplitAlternateDoc(string alternateDoc);
    }
}
