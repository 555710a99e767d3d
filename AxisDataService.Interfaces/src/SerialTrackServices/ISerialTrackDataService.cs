/*
 * Declares the serial tracking data contract. It offers queryable serial records and item models,
 * a list of utility rows, and two writes that change a serial's notes or deactivate records.
 */
using System.Collections.Generic;
using System.Linq;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.DataModels;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.SerialTrackServices
{
    /// <summary>
    /// Data service contract of SerialTrackDataService: serial items, deactivate, notes.
    /// </summary>
    public interface ISerialTrackDataService : IDataService, IDataServiceInitialize
    {
        IQueryable<SerialTrack> GetSerialTrackList();

        /// <summary>
        /// Returned as IQueryable, so callers can add filters or projections before the query is
        /// enumerated.
        /// </summary>
        IQueryable<SerialItemModel> GetSerialItems();

        IList<SerialUtilityModel> GetSerialUtilityItems();

        void UpdateSerialNotes(long serialId, string notes);

        /// <summary>
        /// Takes the same SerialUtilityModel type that GetSerialUtilityItems returns, so rows from
        /// that list can be passed straight back here.
        /// </summary>
        void DeactivateSerialTrackData(IEnumerable<SerialUtilityModel> model);
    }
}
