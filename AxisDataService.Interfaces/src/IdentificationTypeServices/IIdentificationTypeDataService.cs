using AxisBaseDataService.Interfaces;

namespace AxisDataService.Interfaces.IdentificationTypeServices
{
    /// <summary>
    /// Data service contract of IdentificationTypeDataService: id type by name.
    /// </summary>
    public interface IIdentificationTypeDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Returns null when no type has this exact name. If several share the name, whichever the
        /// database returns first is used.
        /// </summary>
        TALLARIO.DataLayer.IdentificationType GetIdentificationTypeByName(string name);
    }
}
