/*
 * Review labels for the fields of a 4473 form; each starts with its form box number followed by a
 * field name. Boxes 24 to 28 are format patterns that take an index through string formatting, and
 * all the others are fixed text.
 */
using System;

namespace AxisConstantLibrary
{
    /// <summary>
    /// Several boxes have more than one label (1, 2, 3, 16, 18a, 21), so the box prefix alone does
    /// not identify a field; the text after the colon does.
    /// </summary>
    public static class E4473ReviewFields
    {
        /// <summary>
        /// Single-digit boxes have two spaces after Box, so "Box  1" is as wide as "Box 10" and the
        /// labels line up.
        /// </summary>
        public const string LastName = "Box  1: Last Name";
        public const string FirstName = "Box  1: First Name";
        public const string MiddleName = "Box  1: Middle Name";
        public const string Address = "Box  2: Number and Street Address";
        public const string City = "Box  2: City";
        public const string County = "Box  2: County";
        public const string State = "Box  2: State";
        public const string ZipCode = "Box  2: ZIP Code";
        public const string BirthCityAndState = "Box  3: Birth U.S. City and State";
        public const string BirthForeignCountry = "Box  3: Foreign Country";
        public const string Height = "Box  4: Height";
        public const string Weight = "Box  5: Weight";
        public const string Sex = "Box  6: Sex";
        public const string BirthDate = "Box  7: Birth Date";
        public const string SocialSecurityNumber = "Box  8: Social Security Number";
        public const string Upin = "Box  9: UPIN";
        /// <summary>
        /// Box 10 splits into 10a and 10b, and Box 11 runs from 11a to 11i with one label per
        /// lettered part.
        /// </summary>
        public const string Ethnicity = "Box 10a: Ethnicity";
        public const string Race = "Box 10b: Race";
        public const string ActualTransfereeBuyer = "Box 11a: Actual Transferee/Buyer";
        public const string UnderIndictment = "Box 11b: Under Indictment";
        public const string Felon = "Box 11c: Felon";
        public const string Fugitive = "Box 11d: Fugitive";
        public const string Addict = "Box 11e: Addict";
        public const string MentalDefective = "Box 11f: Mental Defective / Committed";
        public const string DishonorableDischarge = "Box 11g: Dishonorable Discharge";
        public const string CourtRestrainingOrder = "Box 11h: Court Restraining Order";
        public const string DomesticViolence = "Box 11i: Domestic Violence";
        public const string CountryOfCitizenship = "Box 12a: Country of Citizenship";
        public const string RenouncedCitizenship = "Box 12b: Renounced US Citizenship";
        public const string IllegalAlien = "Box 12c: Illegal Alien / Unlawfully in U.S.";
        /// <summary>
        /// 12d has two parts, numbered 12d1 and 12d2; these are the only four-character box ids
        /// here.
        /// </summary>
        public const string NonimmigrantVisa = "Box 12d1: Nonimmigrant Visa";
        public const string NonimmigrantException = "Box 12d2: Nonimmigrant Exception";
        public const string AdmissionNumber = "Box 13: AR#, USCIS#, or I94#";
        /// <summary>
        /// Same wording as RecertificationSignature (Box 22); only the box number tells the two
        /// signatures apart.
        /// </summary>
        public const string Signature = "Box 14: Transferee's/Buyer's Signature";
        public const string CertificationDate = "Box 15: Certification Date";
        /// <summary>
        /// FirearmType names Box 16 itself, and the next three add a firearm kind, one label per
        /// kind.
        /// </summary>
        public const string FirearmType = "Box 16: Type of Firearm";
        public const string FirearmTypeHandgun = "Box 16: Type of Firearm Handgun";
        public const string FirearmTypeLongGun = "Box 16: Type of Firearm Long Gun";
        public const string FirearmTypeOtherFirearm = "Box 16: Type of Firearm Other Firearm";
        public const string GunShow = "Box 17: Gun Show";
        /// <summary>
        /// Three labels share Box 18a: issuing authority and type, ID number, and expiration.
        /// </summary>
        public const string IdIssuingAuthorityAndType = "Box 18a: Issuing Authority and Type of ID";
        public const string IdNumber = "Box 18a: Number on ID";
        public const string IdExpire = "Box 18a: Expiration Date of ID ";
        public const string SupplementalDocumentation = "Box 18b: Supplemental Gov. Issued Documentation";
        public const string NonimmigrantExceptionDocumentation = "Box 18c: Nonimmigrant Exception Documentation";
        /// <summary>
        /// Box 19 runs from 19a to 19g, covering the NICS or state check from the date the ID was
        /// sent to the employee who completed it.
        /// </summary>
        public const string DateIdSentToNics = "Box 19a: Date ID Sent to NICS/State ";
        public const string NicsTransactionNumber = "Box 19b: NICS/State Transaction #";
        public const string NicsResponse = "Box 19c: NICS/State Response";
        public const string NicsDelayedFollowUp = "Box 19d: NICS/State Delayed Follow-up ";
        public const string NicsResponseAfterTransfer = "Box 19e: NICS/State Response After Transfer";
        public const string NicsExaminerNameAndBradyId = "Box 19f: Name and Brady ID of NICS Examiner";
        public const string FflEmployeeNameCompletingNics = "Box 19g: Name of FFL Employee Completing NICS";
        public const string NoNicsRequiredFirearmNfa = "Box 20: No NICS Required Ntl. Firearms Act Firearm";
        /// <summary>
        /// Box 21 has five labels: the no-NICS state permit itself, then its issuing state and
        /// type, issue date, expiration date and permit number.
        /// </summary>
        public const string NoNicsRequiredFirearmStatePermit = "Box 21: No NICS Required State Permit";
        public const string NicsExemptionIssuingSatePermitType = "Box 21: NICS Exemption Issuing Sate and Permit Type";
        public const string NicsExemptionIssueDate = "Box 21: NICS Exemption Date of Issuance";
        public const string NicsExemptionExpiryDate = "Box 21: NICS Exemption Expiration Date";
        public const string NicsExemptionStatePermitNumber = "Box 21: NICS Exemption Permit Number";
        public const string RecertificationSignature = "Box 22: Transferee's/Buyer's Signature";
        public const string RecertificationDate = "Box 23: Recertification Date";
        /// <summary>
        /// Boxes 24 to 28 contain a {0} placeholder, so String.Format(Model, 2) gives "Box 25(2):
        /// Model"; using them unformatted leaves the literal {0} in the text.
        /// </summary>
        public const string ManufacturerAndImporter = "Box 24({0}): Manufacturer and Importer";
        public const string Model = "Box 25({0}): Model";
        public const string SerialNumber = "Box 26({0}): Serial Number";
        public const string Type = "Box 27({0}): Type";
        public const string CaliberGauge = "Box 28({0}): Caliber or Gauge";
        /// <summary>
        /// Box 29 is plain text again, with no placeholder.
        /// </summary>
        public const string TotalNumberFirearmsTransferred = "Box 29: Total Number of Firearms Transferred";
        public const string PawnRedemption = "Box 30: Pawn Redemption";
        public const string ForUseByLicensee = "Box 31: For Use by Licensee";
        public const string PrivatePartyTransfer = "Box 32: Private Party Transfer";
        public const string TradeCorporateNameAddress = "Box 33: Trade/Corporate name and address";
        public const string TransferorSellerName = "Box 34: Transferor’s/Seller’s Name";
        public const string TransferorSellerSignature = "Box 35: Transferor’s/Seller’s Signature";
        public const string TransferorSellerTitle = "Box 36: Transferor’s/Seller’s Title";
        public const string DateTransferred = "Box 37: Date Transferred";
    }
}
