using System.Collections.Generic;
using AxisBusinessService.Model.Firearms;
using AxisConstantLibrary;

namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// Imports bound book records of firearms received and disposed.
    /// </summary>
    public interface IBoundBookImportService
    {
        void ImportItems(IList<BoundBookItemModel> items, BoundBookTypeEnum boundBookType);
    }
}
