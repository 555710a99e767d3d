/*
 * Serial-tracking reads and updates each resolve ISerialTrackDataService inside a using block over
 * ServiceDataAccessHandle, so each call gets and releases its own data access. The two
 * GetSerialTrackList overloads convert data-layer rows to SerialTrackModel and wrap them in an
 * ObservableCollection. The other methods hand their work to the data service with little or no
 * change.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.SerialTrackServices;
using AxisBusinessService.Model.DataModels;
using AxisDataService.Interfaces.SerialTrackServices;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;

namespace AxisBusinessService.Implementation.SerialTrackServices
{
    /// <summary>
    /// NonShared creation gives each MEF import a new instance. The class holds no fields of its
    /// own, so instances carry no state between calls.
    /// </summary>
    [Export(typeof(ISerialTrackBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SerialTrackBusinessService : BusinessServiceBase, ISerialTrackBusinessService
    {
        public ObservableCollection<SerialTrackModel> GetSerialTrackList()
        {
            // Each call opens and disposes the shared data-access handle, so results are
            // materialized with ToList before the handle closes.
            using (ServiceDataAccessHandle)
            {
                return Axis.Shared.Common.Helpers.Extensions.ToObservableCollection(ResolveDataService<ISerialTrackDataService>()
                       .GetSerialTrackList()
                       .ToList()
                       .Select(stl => stl.ConvertToModel()));
            }
        }

        public ObservableCollection<SerialTrackModel> GetSerialTrackList(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                // The ProductID filter runs before ToList, so only matching rows go into the list,
                // and conversion to models happens afterwards in memory. A productId with no rows
                // gives an empty collection.
                return Axis.Shared.Common.Helpers.Extensions.ToObservableCollection(ResolveDataService<ISerialTrackDataService>()
                       .GetSerialTrackList()
                       .Where(stl => stl.ProductID == productId).ToList()
                       .Select(stl => stl.ConvertToModel()));
            }
        }

        public ObservableCollection<SerialItemModel> GetSerialItems()
        {
            using (ServiceDataAccessHandle)
            {
                // Unlike the lists above, this has no ToList or conversion step, because the data
                // service already returns SerialItemModel items, which are wrapped as returned.
                return Axis.Shared.Common.Helpers.Extensions.ToObservableCollection(ResolveDataService<ISerialTrackDataService>()
                    .GetSerialItems());
            }
        }

        public IList<SerialUtilityModel> GetSerialUtilityItems()
        {
            using (ServiceDataAccessHandle)
            {
                // The list is returned as is from the data service. It must not depend on the
                // handle after it is disposed.
                return ResolveDataService<ISerialTrackDataService>()
                    .GetSerialUtilityItems();
            }
        }

        public void UpdateSerialNotes(long serialId, string notes)
        {
            using (ServiceDataAccessHandle)
            {
                // This method does not check whether the serial exists or whether notes is null;
                // the data service receives both as passed.
                ResolveDataService<ISerialTrackDataService>()
                    .UpdateSerialNotes(serialId, notes);
            }
        }

        public void DeactivateSerialTrackData(IEnumerable<SerialUtilityModel> model)
        {
            using (ServiceDataAccessHandle)
            {
                // Deactivation is handed entirely to the data service. Only the items passed in
                // are affected.
                ResolveDataService<ISerialTrackDataService>()
                    .DeactivateSerialTrackData(model);
            }
        }
    }
}
