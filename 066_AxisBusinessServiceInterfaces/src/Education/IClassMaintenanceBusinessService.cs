using System.Collections.Generic;
using AxisBusinessService.Model.Emails;

namespace AxisBusinessService.Interfaces.Education
{
    /// <summary>
    /// The education classes: types, sessions and reservations.
    /// </summary>
    public interface IClassMaintenanceBusinessService
    {
        /// <summary>
        /// The class reservations due a reminder by the reminder template's schedule.
        /// </summary>
        IEnumerable<ClassReservationReminderEmailModel> GetClassReservationReminders();

        ClassReservationReminderEmailModel GetClassReservationRemindersForEmail(int key);

        void MarkClassReservationEmailSent(int? emailSentID, int rangeClassReservationID);
    }
}
