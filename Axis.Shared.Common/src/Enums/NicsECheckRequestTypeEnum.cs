/*
 * Lists the kinds of firearm background-check request, each with a display label in its
 * Description attribute. The values are explicit and byte-backed, so members keep their numbers if
 * reordered, and any new value must stay below 256.
 */
using System.ComponentModel;

namespace Axis.Shared.Common.Enums
{
    public enum NicsECheckRequestTypeEnum : byte
    {
        /// <summary>
        /// Numbering starts at 1, so default(NicsECheckRequestTypeEnum), which is 0, matches no
        /// member.
        /// </summary>
        [Description("Acknowledge Retrieval")]
        AcknowledgeRetrieval = 1,

        [Description("Get Availability ")]
        GetAvailability = 2,

        [Description("Get Error Codes")]
        GetErrorCodes = 3,

        [Description("Get NtN Details")]
        GetNtNDetails = 4,

        [Description("Get Retrievable NtNs")]
        GetRetrievableNtNs = 5,

        [Description("Get Retrieved NtNs")]
        GetRetrievedNtNs = 6,

        [Description("Get Unretrieved NtNs")]
        GetUnretrievedNtNs = 7,

        [Description("Get Valid Cadence")]
        GetValidCadence = 8,

        [Description("Get Valid Country Of Citizenship")]
        GetValidCountryOfCitizenship = 9,

        [Description("Get Valid Non-Immigrant Exception")]
        GetValidNonImmigrantException = 10,

        [Description("Get Valid Place Of Birth")]
        GetValidPlaceOfBirth = 11,

        [Description("Get Valid Purpose ID For FFL")]
        GetValidPurposeIDForFFL = 12,

        [Description("Get Valid Purpose ID")]
        GetValidPurposeID = 13,

        [Description("Get Valid State Of Residence")]
        GetValidStateOfResidence = 14,

        [Description("Get Valid Text Race")]
        GetValidTextRace = 15,

        [Description("Retrieve NtN")]
        RetrieveNtN = 16,

        [Description("Search All Fields")]
        SearchAllFields = 17,

        [Description("Search")]
        Search = 18,

        [Description("Search Invalid FFL")]
        SearchInvalidFFL = 19,

        /// <summary>
        /// 20 is the highest value, so a new member takes 21 or any other unused number up to 255.
        /// </summary>
        [Description("Search Missing Contact Name ")]
        SearchMissingContactName = 20
    }
}
