/*
 * Declares the range contract: range and lane information, reservations and their statistics, lane
 * products, overages, rental firearm control, and per-customer shooter party and firearm details.
 * Many lists come back as ObservableCollection for binding.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AxisBusinessService.Model.Range;
using AxisCommonModel.Range;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.RangeServices
{
    /// <summary>
    /// Ranges, lanes, reservations and rental firearms.
    /// </summary>
    public interface IRangeBusinessService
    {
        RangeInformationModel GetRangeInformation();

        IEnumerable<LaneInformationModel> GetLaneInformation();

        int GetDaysWaiverValid();

        IEnumerable<RangeReservationModel> GetRangeReservations();

        /// <summary>
        /// The lane is identified by its number, not by an id.
        /// </summary>
        void ToggleLaneOpened(int laneNumber);

        ObservableCollection<RangeUseProductModel> GetRangeUseProducts();

        void DeleteRangeUseProduct(int laneProductId);

        ObservableCollection<RangeOveragesModel> LoadRangeOverages();

        ObservableCollection<RentalControlModel> GetRentalControlModels();

        /// <summary>
        /// Because updateCommittedQuantity defaults to false, callers must pass true to ask for the
        /// committed-quantity update.
        /// </summary>
        void UpdateRentalControl(RentalControlModel model, bool updateCommittedQuantity = false);

        /// <summary>
        /// The load here returns a LaneProduct entity and SaveLaneProduct takes one back, so an
        /// edit works on the same entity type throughout.
        /// </summary>
        LaneProduct LoadRangeUseProduct(int laneProductId);

        void SaveLaneProduct(LaneProduct selectedLaneProduct);

        /// <summary>
        /// The statistics cover the range from startDate to endDate.
        /// </summary>
        ObservableCollection<RangeReservationStatsModel> GetRangeReservationStats(DateTime startDate, DateTime endDate);

        ObservableCollection<RangeShooterDetailPartyModel> GetRangePartyDetails(int customerId);

        ObservableCollection<RangeShooterDetailFirearmModel> GetRangeFirearmDetails(int customerId);
    }
}
