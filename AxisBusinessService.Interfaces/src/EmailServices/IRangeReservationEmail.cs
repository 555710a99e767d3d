namespace AxisBusinessService.Interfaces.EmailServices
{
    /// <summary>
    /// The reminder of a range lane reservation; the key is the reservation id.
    /// </summary>
    public interface IRangeReservationEmail : IEmail<long>
    {
        /// <summary>
        /// Sends the reminder of every reservation due by the template's schedule.
        /// </summary>
        void SendRangeReservationEmails();
    }
}
