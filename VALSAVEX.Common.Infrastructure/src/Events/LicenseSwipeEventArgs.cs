/*
 * Event data carrying a person's name, address, primary ID and birth date fields.
 */
using System;

namespace VALSAVEX.Common.Infrastructure.Events
{
    public class LicenseSwipeEventArgs : EventArgs
    {
        public string Name { get; set; }
        public string AddressState { get; set; }
        public string AddressCounty { get; set; }
        public string AddressCity { get; set; }
        public string Address1 { get; set; }
        public string AddressZip { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string PrimaryIDSource { get; set; }
        public string PrimaryIDNumber { get; set; }
        /// <summary>
        /// Nullable, so an absent expiration reads as null; DateOfBirth is not nullable and reads
        /// DateTime.MinValue until set.
        /// </summary>
        public DateTime? PrimaryIDExpiration {get; set;}
        public DateTime DateOfBirth { get; set; }
        /// <summary>
        /// Every string property starts empty rather than null, so subscribers can read or join
        /// them without null checks.
        /// </summary>
        public LicenseSwipeEventArgs()
        {
            Name = string.Empty;
            AddressState = string.Empty;
            AddressCity = string.Empty;
            AddressCounty = string.Empty;
            Address1 = string.Empty;
            AddressZip = string.Empty;
            FirstName = string.Empty;
            MiddleName = string.Empty;
            LastName = string.Empty;
            PrimaryIDSource = string.Empty;
            PrimaryIDNumber = string.Empty;

        }
    }

}
