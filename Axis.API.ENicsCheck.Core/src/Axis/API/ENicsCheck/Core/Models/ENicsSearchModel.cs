/*
 * Person search payload built on the NTN, contact and FFL chain, adding names, birth and residence
 * data, physical measurements, identifiers and purpose codes.
 */
using System.Collections.Generic;

namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsSearchModel : ENicsRequestTypeBaseModel
    {
        public ENicsRace ENicsRace { get; set; }
        /// <summary>
        /// Not nullable, so citizenship left unset reads as 0, unlike the nullable height and
        /// weight fields.
        /// </summary>
        public int Citizenship { get; set; }
        public string CountryOfCitizenshipCode { get; set; }
        public string DateOfBirth { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// Nullable so that a missing measurement stays distinct from zero; height is split into
        /// feet and inches.
        /// </summary>
        public int? HeightFt { get; set; }
        public int? HeightIn { get; set; }
        public int? Weight { get; set; }
        public string NonImmigrantExceptionCode { get; set; }
        public string Upin { get; set; }
        public string PlaceOfBirthCode { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null unless the caller assigns a list.
        /// </summary>
        public List<string> PurposeIdCodes { get; set; }
        public string Ssn { get; set; }
        public string StateOfPurchaseCode { get; set; }
        public string StateOfResidenceCode { get; set; }
        public string PersonGivenName { get; set; }
        public string PersonMiddleName { get; set; }
        public string PersonSurName { get; set; }
        public string Cadence { get; set; }
        public string MnuNumber { get; set; }
        public string MnuCode { get; set; }
    }
}
