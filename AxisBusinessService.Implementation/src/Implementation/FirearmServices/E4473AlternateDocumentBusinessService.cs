/*
 * Supplies the fixed catalog of two-letter alternate identification document codes used on E4473
 * records, and splits a stored "CODE-number" string back into its code and number. The Code and
 * Desc constants pair up one to one. GetAllAlternateDocTypes turns each pair into a selectable
 * model, and SplitAlternateDoc recognises the same codes as prefixes followed by a hyphen. The
 * list has an entry with an empty code and description, and SplitAlternateDoc falls back to an
 * empty code for unrecognised input, so both methods use the empty code as the value for no match.
 * The class holds no state, so a fresh instance per import behaves the same as a shared one.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBusinessService.Interfaces.FirearmServices;
using AxisBusinessService.Model.Firearms;

namespace AxisBusinessService.Implementation.FirearmServices
{
    /// <summary>
    /// Exported through MEF as a non-shared part, so each import gets a new instance. Unlike the
    /// other services it does not derive from BusinessServiceBase and uses no data service.
    /// </summary>
    [Export(typeof(IE4473AlternateDocumentBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class E4473AlternateDocumentBusinessService : IE4473AlternateDocumentBusinessService
    {
        /// <summary>
        /// Two-letter codes stored in front of the document number. Each must match a prefix tested
        /// in SplitAlternateDoc, so changing or adding a code means updating both the list and the
        /// prefix checks.
        /// </summary>
        public const string AirForceCode = "AF";
        public const string AlienAdmissionCode = "AN";
        public const string AlienRegistrationCode = "AR";
        public const string ArmySerialCode = "AS";
        public const string CanadianSocialCode = "CI";
        public const string DriversLicenseCode = "DL";
        public const string FingerprintCode = "FN";
        public const string MarineCorpsCode = "MC";
        public const string MarinersDocumentCode = "MD";
        public const string NavySerialCode = "NS";
        public const string NonImmigrantAdmissionsCode = "I9";
        public const string OriginatingAgencyCode = "OA";
        public const string PassportCode = "PP";
        public const string PersonalIdCode = "PI";
        public const string PortSecurityCode = "PS";
        public const string MountedPoliceCode = "MP";
        public const string SelectiveServiceCode = "SS";
        public const string CoastGuardCode = "CG";
        public const string VeteransAdminCode = "VA";

        /// <summary>
        /// Display text shown beside each code. The pairing with a code is made only in
        /// GetAllAlternateDocTypes, by using the matching Code and Desc constants together.
        /// </summary>
        public const string AirForceDesc = "Air Force Serial Number";
        public const string AlienAdmissionDesc = "Alien Admission Number";
        public const string AlienRegistrationDesc = "Alien Registration Number or USCIS";
        public const string ArmySerialDesc = "Army Serial Number, National Guard Serial Number or Air National Guard Serial Number, regardless of State";
        public const string CanadianSocialDesc = "Canadian Social Insurance Number";
        public const string DriversLicenseDesc = "Driver's License Number";
        public const string FingerprintDesc = "Fingerprint Identification Number";
        public const string MarineCorpsDesc = "Marine Corps Serial Number";
        public const string MarinersDocumentDesc = "Mariner's Document or Identification Number";
        public const string NavySerialDesc = "Navy Serial Number";
        public const string NonImmigrantAdmissionsDesc = "Non-Immigrant Admissions Number";
        public const string OriginatingAgencyDesc = "Originating Agency Police or Identification Number";
        public const string PassportDesc = "Passport Number";
        public const string PersonalIdDesc = "Personal Identification Number(this applies only to state-issued numbers)";
        public const string PortSecurityDesc = "Port Security Card Number";
        public const string MountedPoliceDesc = "Royal Canadian Mounted Police Identification Number";
        public const string SelectiveServiceDesc = "Selective Service Number";
        public const string CoastGuardDesc = "U.S. Coast Guard Number";
        public const string VeteransAdminDesc = "Veterans Administration Claim Number";

        /// <summary>
        /// Builds a new list on every call, so callers can modify it without affecting each other.
        /// It holds 20 entries: one blank entry plus the 19 code and description pairs.
        /// </summary>
        public List<E4473AlternateDocTypeModel> GetAllAlternateDocTypes()
        {
            // OrderBy on Code with the default string comparer puts the blank entry first, because
            // the empty string sorts before any other string, and then orders the rest by code
            // rather than by description. For example, CG comes before CI, and I9 falls between FN
            // and MC.
            return new List<E4473AlternateDocTypeModel>
            {
                new E4473AlternateDocTypeModel { Code = "", Description = "" },
                new E4473AlternateDocTypeModel { Code = AirForceCode, Description = AirForceDesc },
                new E4473AlternateDocTypeModel { Code = AlienAdmissionCode, Description = AlienAdmissionDesc },
                new E4473AlternateDocTypeModel { Code = AlienRegistrationCode, Description = AlienRegistrationDesc },
                new E4473AlternateDocTypeModel { Code = ArmySerialCode, Description = ArmySerialDesc },
                new E4473AlternateDocTypeModel { Code = CanadianSocialCode, Description = CanadianSocialDesc },
                new E4473AlternateDocTypeModel { Code = DriversLicenseCode, Description = DriversLicenseDesc },
                new E4473AlternateDocTypeModel { Code = FingerprintCode, Description = FingerprintDesc },
                new E4473AlternateDocTypeModel { Code = MarineCorpsCode, Description = MarineCorpsDesc },
                new E4473AlternateDocTypeModel { Code = MarinersDocumentCode, Description = MarinersDocumentDesc },
                new E4473AlternateDocTypeModel { Code = NavySerialCode, Description = NavySerialDesc },
                new E4473AlternateDocTypeModel { Code = NonImmigrantAdmissionsCode, Description = NonImmigrantAdmissionsDesc },
                new E4473AlternateDocTypeModel { Code = OriginatingAgencyCode, Description = OriginatingAgencyDesc },
                new E4473AlternateDocTypeModel { Code = PassportCode, Description = PassportDesc },
                new E4473AlternateDocTypeModel { Code = PersonalIdCode, Description = PersonalIdDesc },
                new E4473AlternateDocTypeModel { Code = PortSecurityCode, Description = PortSecurityDesc },
                new E4473AlternateDocTypeModel { Code = MountedPoliceCode, Description = MountedPoliceDesc },
                new E4473AlternateDocTypeModel { Code = SelectiveServiceCode, Description = SelectiveServiceDesc },
                new E4473AlternateDocTypeModel { Code = CoastGuardCode, Description = CoastGuardDesc },
                new E4473AlternateDocTypeModel { Code = VeteransAdminCode, Description = VeteransAdminDesc }
            }.OrderBy(x => x.Code).ToList();
        }

        /// <summary>
        /// Splits a value such as "DL-A1234" into Code "DL" and AlternateDocNumber "A1234" by
        /// testing each known prefix in turn, and the first match returns immediately. A non-null
        /// alternateDoc is required, since the first StartsWith call is made on it without a null
        /// check.
        /// </summary>
        public E4473SplitAlternateDocModel SplitAlternateDoc(string alternateDoc)
        {
            // The checks are case-sensitive, so "dl-123" matches no prefix and reaches the
            // fallback. Every prefix is two characters plus a hyphen and all are distinct, so
            // their order does not change which branch wins.
            if (alternateDoc.StartsWith("AF-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = AirForceCode,
                    AlternateDocNumber = alternateDoc.Replace("AF-", "")
                };
            }
            if (alternateDoc.StartsWith("AN-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = AlienAdmissionCode,
                    AlternateDocNumber = alternateDoc.Replace("AN-", "")
                };
            }
            if (alternateDoc.StartsWith("AR-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = AlienRegistrationCode,
                    AlternateDocNumber = alternateDoc.Replace("AR-", "")
                };
            }
            if (alternateDoc.StartsWith("AS-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = ArmySerialCode,
                    AlternateDocNumber = alternateDoc.Replace("AS-", "")
                };
            }
            // A stored "CI-..." value splits back to the code that GetAllAlternateDocTypes pairs
            // with the Canadian Social Insurance description.
            if (alternateDoc.StartsWith("CI-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = CanadianSocialCode,
                    AlternateDocNumber = alternateDoc.Replace("CI-", "")
                };
            }
            if (alternateDoc.StartsWith("DL-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = DriversLicenseCode,
                    AlternateDocNumber = alternateDoc.Replace("DL-", "")
                };
            }
            if (alternateDoc.StartsWith("FN-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = FingerprintCode,
                    AlternateDocNumber = alternateDoc.Replace("FN-", "")
                };
            }
            if (alternateDoc.StartsWith("MC-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = MarineCorpsCode,
                    AlternateDocNumber = alternateDoc.Replace("MC-", "")
                };
            }
            if (alternateDoc.StartsWith("MD-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = MarinersDocumentCode,
                    AlternateDocNumber = alternateDoc.Replace("MD-", "")
                };
            }
            if (alternateDoc.StartsWith("NS-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = NavySerialCode,
                    AlternateDocNumber = alternateDoc.Replace("NS-", "")
                };
            }
            // I9 is the only code containing a digit, but the test is still a plain prefix match,
            // so "I9-555" gives Code "I9" and number "555".
            if (alternateDoc.StartsWith("I9-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = NonImmigrantAdmissionsCode,
                    AlternateDocNumber = alternateDoc.Replace("I9-", "")
                };
            }
            if (alternateDoc.StartsWith("OA-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = OriginatingAgencyCode,
                    AlternateDocNumber = alternateDoc.Replace("OA-", "")
                };
            }
            if (alternateDoc.StartsWith("PP-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = PassportCode,
                    AlternateDocNumber = alternateDoc.Replace("PP-", "")
                };
            }
            if (alternateDoc.StartsWith("PI-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = PersonalIdCode,
                    AlternateDocNumber = alternateDoc.Replace("PI-", "")
                };
            }
            if (alternateDoc.StartsWith("PS-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = PortSecurityCode,
                    AlternateDocNumber = alternateDoc.Replace("PS-", "")
                };
            }
            if (alternateDoc.StartsWith("MP-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = MountedPoliceCode,
                    AlternateDocNumber = alternateDoc.Replace("MP-", "")
                };
            }
            if (alternateDoc.StartsWith("SS-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = SelectiveServiceCode,
                    AlternateDocNumber = alternateDoc.Replace("SS-", "")
                };
            }
            if (alternateDoc.StartsWith("CG-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = CoastGuardCode,
                    AlternateDocNumber = alternateDoc.Replace("CG-", "")
                };
            }
            // This is the last recognised prefix. Input that passes all nineteen checks without a
            // match falls through to the fallback below.
            if (alternateDoc.StartsWith("VA-"))
            {
                return new E4473SplitAlternateDocModel
                {
                    Code = VeteransAdminCode,
                    AlternateDocNumber = alternateDoc.Replace("VA-", "")
                };
            }
            
            // Unrecognised or empty input is kept whole as the document number with an empty code,
            // matching the blank entry in GetAllAlternateDocTypes. For example, "X1-99" gives Code
            // "" and AlternateDocNumber "X1-99", and "" gives two empty strings.
            return new E4473SplitAlternateDocModel
            {
                Code = "",
                AlternateDocNumber = alternateDoc 
            };
        }
    }
}
