/*
 * Holds a Smartwaiver waiver as public camelCase fields, with dates and birth dates kept as
 * strings rather than parsed DateTime values. A waiver carries its signer's details, tags and a
 * list of Participant entries. Guardian, GuidCustomField and the two GUID-only custom field
 * classes stand on their own, since neither Waiver nor Participant refers to them.
 */
using System.Collections.Generic;

namespace AxisBusinessService.Model.Smartwaiver
{
    public class Waiver
    {
        public string waiverId;
        public string templateId;
        public string title;
        public string createdOn;

        public string expirationDate;
        public bool expired;
        public bool verified;
        public bool kiosk;
        
        public string firstName;
        public string middleName;
        public string lastName;
        public string dob;
        public bool isMinor;
        public string[] tags;
        public List<Participant> participants;

        public string pdf;
        public string email;
        public bool marketingAllowed;
        public string addressLineOne;
        public string addressLineTwo;
        public string addressCity;
        public string addressState;
        public string addressZip;
        public string addressCountry;
        public string emergencyContactName;
        public string emergencyContactPhone;
        public string insuranceCarrier;
        public string insurancePolicyNumber;
        public string driversLicenseNumber;
        public string driversLicenseState;
        public string clientIP;
        public int photos;
    }
    
    public class Participant
    {
        public string firstName;
        public string middleName;
        public string lastName;
        public string dob;
        public bool isMinor;
        public string gender;
        public string[] tags;
        /// <summary>
        /// Kept apart from isMinor, so a participant can be a minor and, separately, have that
        /// minor status marked expired.
        /// </summary>
        public bool minorExpired;
        public string phone;
    }

    /// <summary>
    /// Holds only a GUID, with no value or display text of its own.
    /// </summary>
    public class CustomParticipantField
    {
        public System.Guid GUID;
    }
    
    public class GuidCustomField
    {
        public string value;
        public string displayText;
    }

    public class CustomWaiverField
    {
        public System.Guid GUID;
    }
    
    public class Guardian
    {
        public string firstName;
        public string middleName;
        public string lastName;
        public string phone;
        public string relationship;
    }
}
