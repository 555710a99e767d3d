/*
 * Gathers every value a printed transfer record shows as plain properties, nearly all strings, so
 * a report can bind field by field without formatting. The firearm list is flattened into four
 * numbered slots of read-only properties computed from Firearms, so each firearm lands in a fixed
 * row. Through BindableBase only Firearms and Audits raise change notifications, and every other
 * property is an auto-property, so it must be filled before the form reads it. Firearms must hold
 * a list before any slot property is read, because those getters dereference it directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using AxisBusinessService.Model.Firearms;
using Prism.Mvvm;

namespace Axis.WPF.Common.Reports
{
    public class Form4473Model : BindableBase
    {
        /// <summary>
        /// Backing fields exist only for the two properties that announce changes; both stay null
        /// until assigned, since the constructor sets nothing.
        /// </summary>
        private List<Form4473Firearm> _firearms;
        private List<Form4473Audit> _audits;

        public String TransferSerialNumber { get; set; }
        public String LastName { get; set; }
        public String FirstName { get; set; }
        public String MiddleName { get; set; }
        public String StreetAddress { get; set; }
        public String City { get; set; }
        public String County { get; set; }
        public String State { get; set; }
        public String ZipCode { get; set; }
        public String DutyStreetAddress { get; set; }
        public String DutyCity { get; set; }
        public String DutyCounty { get; set; }
        public String DutyState { get; set; }
        public String DutyZipCode { get; set; }
        public String BirthCityState { get; set; }
        public String BirthCountry { get; set; }
        public String HeightFeet { get; set; }
        public String HeightInches { get; set; }
        public String Weight { get; set; }
        /// <summary>
        /// Sex is held as two separate strings, one per box; nothing here keeps them exclusive, so
        /// whoever fills the model sets one and leaves the other empty.
        /// </summary>
        public String Male { get; set; }
        public String Female { get; set; }
        public String BirthMonth { get; set; }
        public String BirthDay { get; set; }
        public String BirthYear { get; set; }
        public String SSN { get; set; }
        public String UPIN { get; set; }
        public String Indian { get; set; }
        public String Latino { get; set; }
        public String NotLatino { get; set; }
        public String African { get; set; }
        public String Asian { get; set; }
        public String Hawaiian { get; set; }
        public String White { get; set; }
        /// <summary>
        /// From here each eligibility question is a Yes/No pair of strings, one per printed box;
        /// nothing ties a pair together, so both, either or neither can carry text.
        /// </summary>
        public String TransfereeYes { get; set; }
        public String TransfereeNo { get; set; }
        public String IndictedYes { get; set; }
        public String IndictedNo { get; set; }
        public String FelonYes { get; set; }
        public String FelonNo { get; set; }
        public String FugitiveYes { get; set; }
        public String FugitiveNo { get; set; }
        public String AddictYes { get; set; }
        public String AddictNo { get; set; }
        public String MentalYes { get; set; }
        public String MentalNo { get; set; }
        public String DishonorableYes { get; set; }
        public String DishonorableNo { get; set; }
        public String StalkerYes { get; set; }
        public String StalkerNo { get; set; }
        public String DomesticYes { get; set; }
        public String DomesticNo { get; set; }
        public String RenouncerYes { get; set; }
        public String RenouncerNo { get; set; }
        public String IllegalAlienYes { get; set; }
        public String IllegalAlienNo { get; set; }
        public String NonImmigrantAlienYes { get; set; }
        public String NonImmigrantAlienNo { get; set; }
        public String AlienExceptionYes { get; set; }
        public String AlienExceptionNo { get; set; }
        /// <summary>
        /// With the NA string this question has three boxes instead of two.
        /// </summary>
        public String AlienExceptionNA { get; set; }
        public String ResidenceState { get; set; }
        public String USCitizen { get; set; }
        public String OtherCitizen { get; set; }
        public String OtherCountry { get; set; }
        public String AlienNumber { get; set; }
        public String GunShowName { get; set; }
        public String GunShowCity { get; set; }
        public String IssueAuthorityIDType { get; set; }
        public String IDNumber { get; set; }
        public String IDExpiration { get; set; }
        /// <summary>
        /// The expiration is held both whole and split into month, day and year; setting one fills
        /// none of the others, so the caller keeps them consistent.
        /// </summary>
        public String IDExpirationMonth { get; set; }
        public String IDExpirationDay { get; set; }
        public String IDExpirationYear { get; set; }
        public String AlternateDoc { get; set; }
        public String ExceptionNonimmigrantAlienProhibition { get; set; }
        public String NoNicsNfa { get; set; }
        public String NoNicsPermit { get; set; }
        public String PermitStateType { get; set; }
        public String PermitIssuance { get; set; }
        public String PermitExpriation { get; set; }
        public String PermitNumber { get; set; }
        public String Pawn { get; set; }
        /// <summary>
        /// GunCount is set separately and is not computed from Firearms, so it is whatever the
        /// caller wrote.
        /// </summary>
        public String GunCount { get; set; }
        public String Handgun { get; set; }
        public String Rifle { get; set; }
        public String OtherFirearm { get; set; }
        public String PawnLines { get; set; }
        public String FflNote { get; set; }
        public String TradeNameAddressFfl { get; set; }
        public String TransferName { get; set; }
        public String TransferTitle { get; set; }
        public String PrivateParty { get; set; }
        /// <summary>
        /// Exposed as IEnumerable with a plain setter, so it sends no change notification and can
        /// only be enumerated.
        /// </summary>
        public IEnumerable<E4473ReviewModel> E4473Reviews { get; set; }

        /// <summary>
        /// Every firearm on the record is kept here, but only the first four reach the form through
        /// the numbered slots below; a fifth or later entry is never shown by them.
        /// </summary>
        public List<Form4473Firearm> Firearms
        {
            get { return _firearms; }
            set
            {
                // SetProperty compares with the stored list using List's default equality, which
                // is reference equality, so assigning the same list again sends nothing; adding or
                // removing items in place never reaches this setter, so a caller must assign a
                // list to refresh the slots.
                if (SetProperty(ref _firearms, value))
                {
                    // The slot properties have no setters, so these calls are the only way the
                    // form learns their values changed; each is announced by name through the
                    // lambda, slot 1 to 4.
                    OnPropertyChanged(() => MfgImporter1);
                    OnPropertyChanged(() => Model1);
                    OnPropertyChanged(() => Serial1);
                    OnPropertyChanged(() => Type1);
                    OnPropertyChanged(() => Caliber1);

                    OnPropertyChanged(() => MfgImporter2);
                    OnPropertyChanged(() => Model2);
                    OnPropertyChanged(() => Serial2);
                    OnPropertyChanged(() => Type2);
                    OnPropertyChanged(() => Caliber2);

                    OnPropertyChanged(() => MfgImporter3);
                    OnPropertyChanged(() => Model3);
                    OnPropertyChanged(() => Serial3);
                    OnPropertyChanged(() => Type3);
                    OnPropertyChanged(() => Caliber3);

                    OnPropertyChanged(() => MfgImporter4);
                    OnPropertyChanged(() => Model4);
                    OnPropertyChanged(() => Serial4);
                    OnPropertyChanged(() => Type4);
                    OnPropertyChanged(() => Caliber4);
                }
            }
        }
        /// <summary>
        /// Each slot getter checks Count against its index before indexing, so a short list gives
        /// empty text instead of an out-of-range exception. Example: with two firearms, Serial2
        /// returns Firearms[1].Serial and Serial3 returns String.Empty. A null Firearms throws on
        /// the Count read.
        /// </summary>
        public String MfgImporter1 { get { return Firearms.Count > 0 ? Firearms[0].MfgImporter : String.Empty; } }
        public String Model1 { get { return Firearms.Count > 0 ? Firearms[0].Model : String.Empty; } }
        public String Serial1 { get { return Firearms.Count > 0 ? Firearms[0].Serial : String.Empty; } }
        public String Type1 { get { return Firearms.Count > 0 ? Firearms[0].Type : String.Empty; } }
        public String Caliber1 { get { return Firearms.Count > 0 ? Firearms[0].Caliber : String.Empty; } }
        /// <summary>
        /// Id slots fall back to 0 instead of empty text; with one firearm, E4473Item1 is
        /// Firearms[0].E4473ItemsId and E4473Item2 is 0. The Firearms setter does not announce
        /// these id slots, so a reader sees a new value only when it reads again.
        /// </summary>
        public long E4473Item1 { get { return Firearms.Count > 0 ? Firearms[0].E4473ItemsId : 0; } }
        public String MfgImporter2 { get { return Firearms.Count > 1 ? Firearms[1].MfgImporter : String.Empty; } }
        public String Model2 { get { return Firearms.Count > 1 ? Firearms[1].Model : String.Empty; } }
        public String Serial2 { get { return Firearms.Count > 1 ? Firearms[1].Serial : String.Empty; } }
        public String Type2 { get { return Firearms.Count > 1 ? Firearms[1].Type : String.Empty; } }
        public String Caliber2 { get { return Firearms.Count > 1 ? Firearms[1].Caliber : String.Empty; } }
        public long E4473Item2 { get { return Firearms.Count > 1 ? Firearms[1].E4473ItemsId : 0; } }
        public String MfgImporter3 { get { return Firearms.Count > 2 ? Firearms[2].MfgImporter : String.Empty; } }
        public String Model3 { get { return Firearms.Count > 2 ? Firearms[2].Model : String.Empty; } }
        public String Serial3 { get { return Firearms.Count > 2 ? Firearms[2].Serial : String.Empty; } }
        public String Type3 { get { return Firearms.Count > 2 ? Firearms[2].Type : String.Empty; } }
        public String Caliber3 { get { return Firearms.Count > 2 ? Firearms[2].Caliber : String.Empty; } }
        public long E4473Item3 { get { return Firearms.Count > 2 ? Firearms[2].E4473ItemsId : 0; } }
        public String MfgImporter4 { get { return Firearms.Count > 3 ? Firearms[3].MfgImporter : String.Empty; } }
        public String Model4 { get { return Firearms.Count > 3 ? Firearms[3].Model : String.Empty; } }
        public String Serial4 { get { return Firearms.Count > 3 ? Firearms[3].Serial : String.Empty; } }
        public String Type4 { get { return Firearms.Count > 3 ? Firearms[3].Type : String.Empty; } }
        public String Caliber4 { get { return Firearms.Count > 3 ? Firearms[3].Caliber : String.Empty; } }
        public long E4473Item4 { get { return Firearms.Count > 3 ? Firearms[3].E4473ItemsId : 0; } }
        
        /// <summary>
        /// Signatures are System.Drawing images the form can draw directly; like the text fields
        /// they send no change notification.
        /// </summary>
        public Image CertificationSignature { get; set; }
        public String CertificationDate { get; set; }
        /// <summary>
        /// The date is held whole and as month, day and year strings, each set on its own.
        /// </summary>
        public String DateIdSentToNicsMonth { get; set; }
        public String DateIdSentToNics { get; set; }
        public String DateIdSentToNicsDay { get; set; }
        public String DateIdSentToNicsYear { get; set; }

        public String NicsTransactionNumber { get; set; }
        /// <summary>
        /// Each NICS outcome is its own string, one per printed box; the delayed follow-up and
        /// after-transfer groups below repeat this pattern, each with its own date string.
        /// </summary>
        public String NicsResponseProceed { get; set; }
        public String NicsResponseDenied { get; set; }
        public String NicsResponseCancelled { get; set; }
        public String NicsResponseDelayed { get; set; }
        public String NicsResponseMayTransferOn { get; set; }
        public String NicsDelayedFollowUpProceed { get; set; }
        public String NicsDelayedFollowUpDenied { get; set; }
        public String NicsDelayedFollowUpCancelled { get; set; }
        public String NicsDelayedFollowUpNoResponse { get; set; }
        public String NicsDelayedFollowUpOverturned { get; set; }
        public String NicsDelayedFollowUpProceedDate { get; set; }
        public String NicsDelayedFollowUpDeniedDate { get; set; }
        public String NicsDelayedFollowUpCancelledDate { get; set; }
        public String NicsResponseAfterTransferDate { get; set; }
        public String NicsResponseAfterTransferProceed { get; set; }
        public String NicsResponseAfterTransferDenied { get; set; }
        public String NicsResponseAfterTransferCancelled { get; set; }
        public String NicsExaminerName { get; set; }
        public String NicsExaminerNumber { get; set; }
        public String FflEmployeeNameCompletingNics { get; set; }
        public Image RecertificationSignature { get; set; }
        public String RecertificationDate { get; set; }
        public String DispositionDate { get; set; }
        public Image SellerSignature { get; set; }
        /// <summary>
        /// This setter announces only Audits itself, since no derived property reads the list.
        /// </summary>
        public List<Form4473Audit> Audits { get { return _audits; } set { SetProperty(ref _audits, value); } }

        /// <summary>
        /// Every property starts at its default, so strings, images and both lists are null; read
        /// slot properties only after Firearms is set.
        /// </summary>
        public Form4473Model()
        {
        }

        /// <summary>
        /// Holds a second Form4473Model instance; nothing in this class reads or fills it, and it
        /// sends no change notification.
        /// </summary>
        public Form4473Model Original4473 { get; set; }
    }
}
