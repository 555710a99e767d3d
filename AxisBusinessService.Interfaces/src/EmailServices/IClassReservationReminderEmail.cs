namespace AxisBusinessService.Interfaces.EmailServices
{
    /// <summary>
    /// The reminder of a class reservation; the key is the class reservation id.
    /// </summary>
    public interface IClassReservationReminderEmail : IEmail<int>
    {
        /// <summary>
        /// Sends the reminder of every class reservation due by the template's schedule.
        /// </summary>
        void SendClassReservationEmails();
    }
}
