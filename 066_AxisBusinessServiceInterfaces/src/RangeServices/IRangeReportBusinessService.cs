using System.Collections.Generic;
using AxisBusinessService.Model.Emails;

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
    }
}
