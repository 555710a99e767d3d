/*
 * Names numeric check result codes and pairs each member with a DescriptionAttribute text. The
 * numbers are set explicitly and fall in blocks (0 to 2, 86 to 132, 139 to 151, 153 to 166, then
 * 200) rather than one unbroken run. A raw code converted to this type keeps its number even when
 * no member has it. Some Description texts repeat across members, so a text cannot always be
 * mapped back to a single value.
 */
using System.ComponentModel;

namespace Axis.Shared.Common.Enums
{
    /// <summary>
    /// Backed by byte, so every value must stay within 0 to 255; the largest value here is
    /// ValidationError at 200.
    /// </summary>
    public enum NicsECheckResultTypeEnum : byte
    {
        /// <summary>
        /// Success is 0, which is also the default value of the type, so a field of this enum that
        /// was never assigned reads as Success.
        /// </summary>
        [Description("Success")]
        Success = 0,

        [Description("Unknown Error")]
        UnknownError = 1,

        [Description("Invalid IP Address")]
        InvalidIPAddress = 2,

        /// <summary>
        /// Numbering jumps from 2 to 86. Casting an integer such as 50 to this enum still succeeds,
        /// but it yields a value with no name: Enum.IsDefined reports it as false and ToString
        /// prints "50".
        /// </summary>
        [Description("NICS Ezcheck system is down")]
        NICSECheckSystemIsDown = 86,

        [Description("NICS system is down")]
        NICSSystemIsDown = 87,

        /// <summary>
        /// The texts spell out the rule that each failure stands for, such as the 15-character
        /// length here, so the text alone tells which input rule was broken.
        /// </summary>
        [Description("Invalid FFLID length, must be 15 characters")]
        InvalidFFLIDLength = 88,

        [Description("Invalid FFLID, FFL information not found or not an FFL ID valid this account")]
        InvalidFFLID = 89,

        [Description("Inactive FFL")]
        InactiveFFL = 90,

        [Description("Missing contact User ID")]
        MissingContactUserID = 91,

        [Description("Missing contact User First Name")]
        MissingContactUserFirstName = 92,

        [Description("Missing contact User Last Name")]
        MissingContactUserLastName = 93,

        [Description("Missing contact User Phone Number")]
        MissingContactUserPhoneNumber = 94,

        [Description("Missing subject data")]
        MissingSubjectdata = 95,

        [Description("Missing subject First Name")]
        MissingSubjectFirstName = 96,

        [Description("Missing subject Last Name")]
        MissingSubjectLastName = 97,

        [Description("Missing subject Date of Birth")]
        MissingSubjectDateofBirth = 98,

        [Description("Missing subject Citizenship")]
        MissingSubjectCitizenship = 99,

        /// <summary>
        /// Country of Citizenship is required only when Citizenship is not CITIZEN; code 160 covers
        /// the opposite case, where CITIZEN is given with a country other than US.
        /// </summary>
        [Description("Missing subject Country of Citizenship, must be present when Citizenship is not CITIZEN (i e not a US Citizen)")]
        MissingSubjectCountryOfCitizenship = 100,

        [Description("Missing subject Place of Birth Code")]
        MissingSubjectPlaceOfBirthCode = 101,

        [Description("Invalid data in subject Date of Birth field")]
        InvalidDataInSubjectDateOfBirthField = 102,

        [Description("Invalid data in subject Citizenship field")]
        InvalidDataInSubjectCitizenshipField = 103,

        [Description("Invalid code in subject Country of Citizenship")]
        InvalidCodeInSubjectCountryOfCitizenship = 104,

        [Description("Missing subject State of Residence")]
        MissingSubjectStateOfResidence = 105,

        [Description("Invalid code in subject State of Residence")]
        InvalidCodeInSubjectStateofResidence = 106,

        [Description("Missing State of Purchase")]
        MissingStateOfPurchase = 107,

        [Description("Invalid code in subject State of Purchase")]
        InvalidCodeInSubjectStateOfPurchase = 108,

        [Description("Missing subject Gender")]
        MissingSubjectGender = 109,

        [Description("Invalid code in subject Gender")]
        InvalidCodeInSubjectGender = 110,

        [Description("Invalid Social Security Number")]
        InvalidSocialSecurityNumber = 111,

        [Description("Invalid UPIN (Unique Personal Identification Number)")]
        InvalidUPIN = 112,

        [Description("Invalid MNU Prefix")]
        InvalidMNUPrefix = 113,

        [Description("Invalid MNU Number, not valid for the given MNU Prefix")]
        InvalidMNUNumber = 114,

        [Description("Missing MNU Number, MNU Prefix was provided but MNU Number missing")]
        MissingMNUNumber = 115,

        [Description("Missing MNU Prefix, MNU Number provided but MNU Prefix missing")]
        MissingMNUPrefix = 116,

        /// <summary>
        /// Codes 117 and 126 both report an invalid height: 117 also names the measure type and
        /// point value requirement, while 126 states only the allowed range.
        /// </summary>
        [Description("Invalid Height, must be a valid LengthMeasureType of inches, feet or centimeters with a MeasurePointValue and between 4 feet 0 inches and 7 fee 11 inches or a value that converts to the same range")]
        InvalidHeightForUOM = 117,

        /// <summary>
        /// The three weight codes state different rules: 118 requires an integer in pounds, 127 a
        /// range of 0 to 999, and 154 a range of 20 to 2000.
        /// </summary>
        [Description("Invalid Weight, must be an integer indicating the weight in pounds")]
        InvalidWeightInPounds = 118,

        [Description("Missing Race Code")]
        MissingRaceCode = 119,

        [Description("Invalid Race Code, one or more of the race code entries is invalid")]
        InvalidRaceCode = 120,

        [Description("Invalid Purpose ID")]
        InvalidPurposeID = 121,

        [Description("Invalid Purpose ID for the given FFL ID")]
        InvalidPurposeIDForFFLID = 122,

        [Description("Invalid Purpose ID or purpose ID combination for the given FFL ID")]
        InvalidPurposeIDOrComboForFFLID = 123,

        [Description("Invalid Nonimmigrant Exception Code")]
        InvalidNonimmigrantExceptionCode = 124,

        [Description("Unable to parse submitted XML")]
        UnableToParseSubmittedXML = 125,

        [Description("Invalid Height, height must be between 4 feet 0 inches and 7 fee 11 inches or a value in feet or inches that converts to the same range")]
        InvalidHeight = 126,

        [Description("Invalid Weight, weight must be between 0 and 999")]
        InvalidWeight = 127,

        [Description("Invalid subject First Name, may be no longer than 30 characters")]
        InvalidSubjectFirstNameLength = 128,

        [Description("Invalid subject Middle Name, may be no longer than 50 characters")]
        InvalidSubjectMiddleNameLength = 129,

        [Description("Invalid subject Last Name, may be no longer than 50 characters")]
        InvalidSubjectLastNameLength = 130,

        [Description("Invalid Miscellaneous Info field, may be no longer than 2000 characters")]
        InvalidMiscellaneousInfoField = 131,

        [Description("Invalid subject date of birth, birth date in the future not allowed")]
        InvalidSubjectDateOfBirth = 132,

        /// <summary>
        /// No members exist for 133 to 138, so those numbers have no name or Description.
        /// </summary>
        [Description("Invalid NtN, record does not exist or is not viewable by given FFL ID")]
        InvalidNtN = 139,

        [Description("System Error, unable to return a response")]
        SystemErrorUnableToReturnAResponse = 140,

        [Description("No valid codes for given code type")]
        NoValidCodesForGivenCodeType = 141,

        [Description("No valid codes, code type given not recognized")]
        NoValidCodes = 142,

        [Description("Missing CodeType in GetValidCodes")]
        MissingCodeTypeinGetValidCodes = 143,

        [Description("Cannot Retrieve NtN, ntn status is not NEW")]
        CannotRetrieveNtn = 144,

        [Description("Showing details on an unretrieved NtN, Status will be NEW   Retrieve and Acknowledge to see final status")]
        ShowingDetailsOnAnUnretrievedNtN = 145,

        [Description("Cannot process searches from POC states")]
        CannotProcessSearchesFromPOCStates = 146,

        /// <summary>
        /// Code 147 carries the same Description as 99, so looking up a member by its Description
        /// text cannot tell the two apart.
        /// </summary>
        [Description("Missing subject Citizenship")]
        MissingSubjectCitizenship2 = 147,

        [Description("Missing MNU prefix or MNU number, must be present if Citizenship is FOREIGN")]
        MissingMNUprefixorMNUnumberForForeign = 148,

        [Description("Missing Nonimmigrant exception code, must be present if Citizenship is FOREIGN")]
        MissingNonimmigrantExceptionCode = 149,

        [Description("Invalid MNU Prefix, only I9 or AR are allowed if Citizenship is FOREIGN")]
        InvalidMNUPrefixOnlyI9OrARForForeign = 150,

        [Description("Invalid MNU Prefix, I9 is not valid if Citizenship is CITIZEN")]
        InvalidMNUPrefixI9ForCitizen = 151,

        /// <summary>
        /// Code 152 is unassigned, so the numbers run from 151 straight to 153.
        /// </summary>
        [Description("Invalid data is subject Place of Birth field")]
        InvalidDataIsSubjectPlaceofBirthField = 153,

        [Description("Invalid weight range, must be in the range of 20 - 2000")]
        InvalidWeightRange = 154,

        [Description("Invalid MNU number of type AR, max length is 10")]
        InvalidMNUNumberOfTypeARLength = 155,

        [Description("Invalid MNU number of type I9, length must be 11 characters")]
        InvalidMNUNumberOfTypeI9 = 156,

        [Description("Invalid MNU number of type AR, if length is 10 it must begin with A")]
        InvalidMNUnumberOfTypeAR10A = 157,

        [Description("Invalid Contact user phone number")]
        InvalidContactUserPhoneNumber = 158,

        /// <summary>
        /// The Descriptions of 159 and 124 differ only in letter case, so a case-insensitive text
        /// match treats them as one.
        /// </summary>
        [Description("Invalid Nonimmigrant exception code")]
        InvalidNonimmigrantExceptionCode2 = 159,

        [Description("Invalid Country of Citizenship, Citizenship was set to CITIZEN indicating US citizenship. Country of Citizenship should not be set or must be set to US.")]
        InvalidCountryOfCitizenship = 160,

        [Description("Invalid field size")]
        InvalidFieldsize = 161,

        [Description("Invalid subject Place of Birth code")]
        InvalidSubjectPlaceofBirthcode = 162,

        [Description("Invalid Subject First Name")]
        InvalidSubjectFirstName = 163,

        [Description("Invalid Subject Middle Name")]
        InvalidSubjectMiddleName = 164,

        [Description("Invalid Subject Last Name")]
        InvalidSubjectLastName = 165,

        [Description("Invalid Subject Cadence")]
        InvalidSubjectCadence = 166,

        /// <summary>
        /// Code 200 sits outside the numbered blocks above, and it is the only member past 166.
        /// </summary>
        [Description("Validation Error")]
        ValidationError = 200
    }
}
