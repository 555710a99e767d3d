using System.Collections.Generic;
using System.Collections.ObjectModel;
using AxisBusinessService.Model.Emails;
using AxisCommonModel.Range;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.RangeServices
{
    /// <summary>
    /// Range lanes, bays and reservations of the store.
    /// </summary>
    public interface IRangeReportBusinessService
    {
        /// <summary>
        /// The lane reservations due for their reminder e-mail.
        /// </summary>
        IEnumerable<RangeReservationEmailModel> GetRangeReservationsForEmail();

        /// <summary>
        /// Records the e-mail sent for the reservation.
        /// </summary>
        void MarkRangeReservationEmailSet(int? sentEmailId, long rangeReservationId);

        ObservableCollection<RentalStatisticsDetailModel> GetRentalDetailStatistics(int inventoryNumber);

        ObservableCollection<RangeLanesModel> GetRangeLanes();

        RangeLane GetRangeLane(int rangeLaneId);

        bool UpdateRangeLanes(RangeLanesModel model);

        bool UpdateRangeFirearmRental(RentalStatisticsModel model);

        ObservableCollection<RangeBaysModel> GetRangeBays();

        void DeleteRangeBay(int rangeBayId);

        RangeBay GetRangeBay(int rangeBayId);

        RangeBaysModel GetRangeBayByID(int rangeBayId);

        int UpdateRangeBayName(RangeBaysModel rangeBay);

        /// <summary>
        /// Determines whether [is range bay name duplicate] [the specified range bay].
        /// </summary>
        bool IsRangeBayNameDuplicate(RangeBaysModel rangeBay);
    }
}
