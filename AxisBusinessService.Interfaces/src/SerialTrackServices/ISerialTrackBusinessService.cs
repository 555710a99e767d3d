/*
 * Reads serial track records, serial items and serial utility rows, updates the notes on a serial,
 * and deactivates serial track data from utility rows.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Interfaces.SerialTrackServices
{
    /// <summary>
    /// Serial number tracking of serialized products.
    /// </summary>
    public interface ISerialTrackBusinessService
    {
        ObservableCollection<SerialTrackModel> GetSerialTrackList();

        /// <summary>
        /// This overload narrows the list to one product id.
        /// </summary>
        ObservableCollection<SerialTrackModel> GetSerialTrackList(long productId);

        ObservableCollection<SerialItemModel> GetSerialItems();

        /// <summary>
        /// Returns an IList, unlike the ObservableCollection results of the other reads.
        /// </summary>
        IList<SerialUtilityModel> GetSerialUtilityItems();

        void UpdateSerialNotes(long serialId, string notes);

        /// <summary>
        /// Takes any enumerable of utility models, so a filtered selection can be passed.
        /// </summary>
        void DeactivateSerialTrackData(IEnumerable<SerialUtilityModel> model);
    }
}
