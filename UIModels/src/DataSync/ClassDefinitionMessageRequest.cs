/*
 * Describes one scheduled class: when it runs, its capacity and reservation cutoff, cost, location
 * fields, contact details and the class type it belongs to.
 */
using System;

namespace UIModels.DataSync
{
    public class ClassDefinitionMessageRequest
    {
        public Guid ClassDefinitionID { get; set; }
        public DateTime ClassDateTime { get; set; }
        public int MaxParticipants { get; set; }
        /// <summary>
        /// Plain DateTime, not nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime LastReservation { get; set; }
        public string ClassTitle { get; set; }
        public string ClassDescription { get; set; }
        public decimal ClassCost { get; set; }
        public string ClassLocAddress { get; set; }
        public string ClassLocCity { get; set; }
        public string ClassLocState { get; set; }
        public string ClassLocZip { get; set; }
        public string ClassGoogleLink { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        /// <summary>
        /// Guid of the same kind as ClassTypeMessageRequest.ClassTypeID, linking the class to its
        /// type.
        /// </summary>
        public Guid ClassTypeID { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// Nullable; null leaves the originating store unset.
        /// </summary>
        public int? OriginatingStoreId { get; set; }
    }
}
