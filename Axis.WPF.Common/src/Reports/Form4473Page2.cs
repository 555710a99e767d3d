/*
 * Fills the second page of a transfer-record report from a Form4473Model and marks every box whose
 * value differs from the record's original. The constructor stores the model, notes whether it
 * carries an original record, builds the designer controls and then runs BindAuditFields. For each
 * box, BindAuditFields does two things: it sends a label and the current values to that box's
 * audit text box through AddCustomParameters, and it fills the value box with one of three
 * FindAudit helpers. Those helpers compare current with original only when an original exists,
 * strike through the old value, and ask GetAuditInfo for the newest matching audit record's
 * initials and date. The label strings passed to the helpers double as lookup keys into the
 * model's audit list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web;
using AxisBusinessService.Model.Firearms;
using Telerik.Reporting;

namespace Axis.WPF.Common.Reports
{
    public partial class Form4473Page2 : Report
    {
        /// <summary>
        /// Holds the report item named "detail", looked up once the designer controls exist; it
        /// stays null if no item has that name or it is not a DetailSection.
        /// </summary>
        private DetailSection _detailSection;

        #region Controls

        private PageHeaderSection pageHeaderSection1;
        private DetailSection detail;
        private PageFooterSection pageFooterSection1;
        private PictureBox pictureBox1;
        private HtmlTextBox Handgun;
        private HtmlTextBox Rifle;
        private HtmlTextBox OtherFirearm;
        private HtmlTextBox GunShowName;
        private HtmlTextBox GunShowCity;
        private HtmlTextBox IssueAuthorityIDType;
        private HtmlTextBox IDNumber;
        private HtmlTextBox IDExpirationMonth;
        private HtmlTextBox IDExpirationDay;
        private HtmlTextBox IDExpirationYear;
        private HtmlTextBox AlternateDoc;
        private HtmlTextBox ExceptionNonimmigrantAlienProhibition;
        private HtmlTextBox NoNicsNfa;
        private HtmlTextBox NoNicsPermit;
        private HtmlTextBox PermitStateType;
        private HtmlTextBox PermitIssuance;
        private HtmlTextBox PermitExpriation;
        private HtmlTextBox PermitNumber;
        /// <summary>
        /// Text boxes whose names start with Audit receive the label and value pairs sent by
        /// AddCustomParameters. They are never compared with the original record.
        /// </summary>
        private TextBox AuditSignature;
        private TextBox AuditCertificationDate;
        private HtmlTextBox CertificationDate;
        private TextBox AuditFirearmType;
        private TextBox AuditIdExpire;
        private TextBox AuditGunShow;
        private TextBox AuditIdNumber;
        private TextBox AuditIdIssuingAuthorityAndType;
        private TextBox AuditNicsDelayedFollowUp;
        private TextBox AuditNicsTransactionNumber;
        private TextBox AuditNonimmigrantExceptionDocumentation;
        private TextBox AuditSupplementalDocumentation;
        private TextBox AuditDateIdSentToNics;
        private TextBox AuditNicsResponse;
        private HtmlTextBox DateIdSentToNicsMonth;
        private HtmlTextBox DateIdSentToNicsDay;
        private HtmlTextBox DateIdSentToNicsYear;
        private HtmlTextBox NicsTransactionNumber;
        private TextBox AuditNicsResponseAfterTransfer;
        private HtmlTextBox NicsResponseProceed;
        private HtmlTextBox NicsResponseDenied;
        private HtmlTextBox NicsResponseCancelled;
        private HtmlTextBox NicsResponseDelayed;
        private HtmlTextBox NicsDelayedFollowUpProceed;
        private HtmlTextBox NicsDelayedFollowUpDenied;
        private HtmlTextBox NicsDelayedFollowUpCancelled;
        private HtmlTextBox NicsDelayedFollowUpNoResponse;
        private HtmlTextBox NicsDelayedFollowUpOverturned;
        private HtmlTextBox NicsResponseMayTransferOn;
        private HtmlTextBox NicsDelayedFollowUpProceedDate;
        private HtmlTextBox NicsDelayedFollowUpDeniedDate;
        private HtmlTextBox NicsDelayedFollowUpCancelledDate;
        private HtmlTextBox NicsResponseAfterTransferDate;
        private HtmlTextBox NicsResponseAfterTransferProceed;
        private HtmlTextBox NicsResponseAfterTransferDenied;
        private HtmlTextBox NicsResponseAfterTransferCancelled;
        private TextBox AuditNicsExaminerNameAndBradyId;
        private HtmlTextBox NicsExaminerName;
        private HtmlTextBox NicsExaminerNumber;
        private HtmlTextBox FflEmployeeNameCompletingNics;
        private TextBox AuditFflEmployeeNameCompletingNics;
        private TextBox AuditNoNicsRequiredFirearmNfa;
        private TextBox AuditNicsExemptionStatePermitNumber;
        private TextBox AuditNicsExemptionExpiryDate;
        private TextBox AuditNicsExemptionIssueDate;
        private TextBox AuditNicsExemptionIssuingSatePermitType;
        private TextBox AuditNoNicsRequiredFirearmStatePermit;
        private HtmlTextBox RecertificationDate;
        private TextBox AuditRecertificationDate;
        private TextBox AuditRecertificationSignature;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        /// <summary>
        /// Each Correction box sits beside its value box and receives the initials-and-date stamp
        /// from GetAuditInfo when that value changed; boxes without a separate Correction box take
        /// the stamp inside the value box itself.
        /// </summary>
        private HtmlTextBox HandgunCorrection;
        private HtmlTextBox RifleCorrection;
        private HtmlTextBox OtherFirearmCorrection;
        private HtmlTextBox NicsResponseProceedCorrection;
        private HtmlTextBox NicsResponseDeniedCorrection;
        private HtmlTextBox NicsResponseCancelledCorrection;
        private HtmlTextBox NicsResponseDelayedCorrection;
        private HtmlTextBox NicsDelayedFollowUpProceedCorrection;
        private HtmlTextBox NicsDelayedFollowUpDeniedCorrection;
        private HtmlTextBox NicsDelayedFollowUpCancelledCorrection;
        private HtmlTextBox NicsDelayedFollowUpNoResponseCorrection;
        private HtmlTextBox NicsDelayedFollowUpOverturnedCorrection;
        private HtmlTextBox NicsResponseAfterTransferProceedCorrection;
        private HtmlTextBox NicsResponseAfterTransferDeniedCorrection;
        private HtmlTextBox NicsResponseAfterTransferCancelledCorrection;
        private HtmlTextBox NoNicsNfaCorrection;
        private HtmlTextBox NoNicsPermitCorrection;
        private HtmlTextBox DateIdSentToNicsCorrection;
        private HtmlTextBox IDExpirationCorrection;
        private HtmlTextBox GunShowNameCorrection;
        private HtmlTextBox IDNumberCorrection;
        private HtmlTextBox CertificationDateCorrection;
        private HtmlTextBox IssueAuthorityIDTypeCorrection;
        private HtmlTextBox GunShowCityCorrection;
        private HtmlTextBox NicsResponseAfterTransferDateCorrection;
        private HtmlTextBox NicsResponseMayTransferOnCorrection;
        private HtmlTextBox NicsDelayedFollowUpProceedDateCorrection;
        private HtmlTextBox NicsDelayedFollowUpDeniedDateCorrection;
        private HtmlTextBox NicsDelayedFollowUpCancelledDateCorrection;
        private HtmlTextBox PermitIssuanceCorrection;
        private HtmlTextBox PermitExpriationCorrection;
        private HtmlTextBox PermitNumberCorrection;
        private HtmlTextBox PermitStateTypeCorrection;

        #endregion

        #region Properties

        /// <summary>
        /// Copied from the model's E4473Reviews in the constructor, so it is null when no model, or
        /// no review list, is supplied.
        /// </summary>
        public IEnumerable<E4473ReviewModel> E4473ReviewList;

        /// <summary>
        /// True exactly when a review list was supplied; it reads the field on each access rather
        /// than caching it.
        /// </summary>
        private bool AuditVisible => E4473ReviewList != null;

        #endregion

        #region Constructor

        private readonly Color _reviewBoxColor = Color.Red;

        /// <summary>
        /// The record being printed; every binding reads its current values and its Original4473
        /// for comparison.
        /// </summary>
        private Form4473Model _e4473;
        /// <summary>
        /// Decided once in the constructor, this gates every comparison: without an original record
        /// no box is struck through or stamped, however its values look.
        /// </summary>
        private bool _isOriginalPresent;

        /// <summary>
        /// The model defaults to null, so the report can be constructed empty; BindAuditFields then
        /// leaves every box as the designer set it.
        /// </summary>
        public Form4473Page2(Form4473Model e4473 = null)
        {
            _e4473 = e4473;
            E4473ReviewList = e4473?.E4473Reviews;
            _isOriginalPresent = _e4473?.Original4473 != null;
            // The bindings write into controls built here, so the model fields must be set before
            // this call and the bindings must run only after it.
            InitializeComponent();
            _detailSection = this.Items.FirstOrDefault(x => x.Name == "detail") as DetailSection;

            BindAuditFields();
        }

        #endregion

        #region Method

        public void BindAuditFields()
        {
            // A missing model leaves nothing to compare or list, so the method stops before
            // touching any control; this covers the parameterless constructor.
            if (_e4473 == null)
                return;

            #region Signature

            // Signature boxes put the fixed text "Signature" into the audit note, and no value box
            // is compared for them.
            AddCustomParameters(AuditSignature, "Box 14: Transferee's/Buyer's Signature", "Signature");

            #endregion

            #region Certification Date

            AddCustomParameters(AuditCertificationDate, "Box 15: Certification Date", _e4473.CertificationDate);
            // The label passed last is the key GetAuditInfo matches against each audit record's
            // ColumnName, so it must equal the stored column text exactly or no stamp appears.
            FindAuditForString(CertificationDate, CertificationDateCorrection, _e4473.CertificationDate, _e4473.Original4473?.CertificationDate, "Box 15: Certification Date");

            #endregion

            #region Type of Firearm

            // Multi-part boxes pass one tuple per part; the first item is a display prefix and the
            // second is the current value.
            AddCustomParameters(AuditFirearmType, "Box 16: Type of Firearm", new List<Tuple<string, string>>
                {
                    new Tuple<string, string>("Handgun: ",_e4473.Handgun),
                    new Tuple<string, string>("Long Gun: ",_e4473.Rifle),
                    new Tuple<string, string>("Other Firearm: ",_e4473.OtherFirearm)
                }
            );
            // Each firearm-type checkbox has its own audit label, so each one shows only the
            // newest change recorded for that checkbox.
            FindAuditForCheckbox(Handgun, HandgunCorrection, _e4473.Handgun, _e4473.Original4473?.Handgun, "Box 16: Type of Firearm Handgun");
            FindAuditForCheckbox(Rifle, RifleCorrection, _e4473.Rifle, _e4473.Original4473?.Rifle, "Box 16: Type of Firearm Long Gun");
            FindAuditForCheckbox(OtherFirearm, OtherFirearmCorrection, _e4473.OtherFirearm, _e4473.Original4473?.OtherFirearm, "Box 16: Type of Firearm Other Firearm");

            #endregion

            #region Gun Show

            AddCustomParameters(AuditGunShow, "Box 17: Gun Show", new List<Tuple<string, string>>
                {
                    new Tuple<string, string>("Name of Function: ",_e4473.GunShowName),
                    new Tuple<string, string>("City, State: ",_e4473.GunShowCity)
                }
            );
            // Name and city share one audit label but have separate correction boxes, so when both
            // differ, both show the same newest Box 17 record.
            FindAuditForString(GunShowName, GunShowNameCorrection, _e4473.GunShowName, _e4473.Original4473?.GunShowName, "Box 17: Gun Show");
            FindAuditForString(GunShowCity, GunShowCityCorrection, _e4473.GunShowCity, _e4473.Original4473?.GunShowCity, "Box 17: Gun Show");

            #endregion

            #region ID Issuing Authority & Type

            AddCustomParameters(AuditIdIssuingAuthorityAndType, "Box 18a: Issuing Authority and Type of ID", _e4473.IssueAuthorityIDType);
            FindAuditForString(IssueAuthorityIDType, IssueAuthorityIDTypeCorrection, _e4473.IssueAuthorityIDType, _e4473.Original4473?.IssueAuthorityIDType, "Box 18a: Issuing Authority and Type of ID");

            #endregion

            #region Supplemental Documentation

            AddCustomParameters(AuditSupplementalDocumentation, "Box 18b: Supplemental Gov. Issued Documentation", _e4473.AlternateDoc);
            // Passing the value box as its own correction box appends the stamp after the struck
            // old value and the new value. Because the two boxes are the same object, the stamp is
            // rendered as a superscript.
            FindAuditForString(AlternateDoc, AlternateDoc, _e4473.AlternateDoc, _e4473.Original4473?.AlternateDoc, "Box 18b: Supplemental Gov. Issued Documentation");

            #endregion

            #region ID Number

            AddCustomParameters(AuditIdNumber, "Box 18a: Number on ID", _e4473.IDNumber);
            FindAuditForString(IDNumber, IDNumberCorrection, _e4473.IDNumber, _e4473.Original4473?.IDNumber, "Box 18a: Number on ID");

            #endregion

            #region ID Expire Date

            AddCustomParameters(AuditIdExpire, "Box 18a: Expiration Date of ID ", new List<Tuple<string, string>>
                {
                    new Tuple<string, string>("Month: ",_e4473.IDExpirationMonth),
                    new Tuple<string, string>("Day: ",_e4473.IDExpirationDay),
                    new Tuple<string, string>("Year: ",_e4473.IDExpirationYear)
                }
            );
            // Whether a part is marked depends on the whole date strings, so if only the day
            // changed, the month box still shows its month struck through beside the identical
            // current month. Month and day pass no label or correction box, so they get no stamp.
            FindAuditForDate(IDExpirationMonth, _e4473.IDExpiration, _e4473.Original4473?.IDExpiration, _e4473.IDExpirationMonth, _e4473.Original4473?.IDExpirationMonth, null, null);
            FindAuditForDate(IDExpirationDay, _e4473.IDExpiration, _e4473.Original4473?.IDExpiration, _e4473.IDExpirationDay, _e4473.Original4473?.IDExpirationDay, null, null);
            // Only the year call supplies the audit label and correction box, so the whole date
            // gets a single stamp. The label keeps its trailing space, which is part of the lookup
            // key.
            FindAuditForDate(IDExpirationYear, _e4473.IDExpiration, _e4473.Original4473?.IDExpiration, _e4473.IDExpirationYear, _e4473.Original4473?.IDExpirationYear, "Box 18a: Expiration Date of ID ", IDExpirationCorrection);

            #endregion

            #region Nonimmigrant Exception Documentation

            AddCustomParameters(AuditNonimmigrantExceptionDocumentation, "Box 18c: Nonimmigrant Exception Documentation", _e4473.ExceptionNonimmigrantAlienProhibition);
            FindAuditForString(ExceptionNonimmigrantAlienProhibition, ExceptionNonimmigrantAlienProhibition, _e4473.ExceptionNonimmigrantAlienProhibition, _e4473.Original4473?.ExceptionNonimmigrantAlienProhibition, "Box 18c: Nonimmigrant Exception Documentation");

            #endregion

            #region DateIDSentToNICS/State        

            AddCustomParameters(AuditDateIdSentToNics, "Box 19a: Date ID Sent to NICS/State ", new List<Tuple<string, string>>
                {
                    new Tuple<string, string>("Month: ",_e4473.DateIdSentToNicsMonth),
                    new Tuple<string, string>("Day: ",_e4473.DateIdSentToNicsDay),
                    new Tuple<string, string>("Year: ",_e4473.DateIdSentToNicsYear)
                }
            );
            FindAuditForDate(DateIdSentToNicsMonth, _e4473.DateIdSentToNics, _e4473.Original4473?.DateIdSentToNics, _e4473.DateIdSentToNicsMonth, _e4473.Original4473?.DateIdSentToNicsMonth, null, null);
            FindAuditForDate(DateIdSentToNicsDay, _e4473.DateIdSentToNics, _e4473.Original4473?.DateIdSentToNics, _e4473.DateIdSentToNicsDay, _e4473.Original4473?.DateIdSentToNicsDay, null, null);
            // Same three-part pattern as the ID expiration date: month and day are marked whenever
            // any part of the whole date differs, and only the year call writes the stamp, to
            // DateIdSentToNicsCorrection.
            FindAuditForDate(DateIdSentToNicsYear, _e4473.DateIdSentToNics, _e4473.Original4473?.DateIdSentToNics, _e4473.DateIdSentToNicsYear, _e4473.Original4473?.DateIdSentToNicsYear, "Box 19a: Date ID Sent to NICS/State ", DateIdSentToNicsCorrection);

            #endregion

            #region NICS/State Transaction #

            AddCustomParameters(AuditNicsTransactionNumber, "Box 19b: NICS/State Transaction #", _e4473.NicsTransactionNumber);
            // The transaction number stamps inside its own box, as superscript after the new
            // value.
            FindAuditForString(NicsTransactionNumber, NicsTransactionNumber, _e4473.NicsTransactionNumber, _e4473.Original4473?.NicsTransactionNumber, "Box 19b: NICS/State Transaction #");

            #endregion

            #region NICS/State Response

            AddCustomParameters(AuditNicsResponse, "Box 19c: NICS/State Response", new List<Tuple<string, string>>
                {
                    new Tuple<string, string>("Proceed: ",_e4473.NicsResponseProceed),
                    new Tuple<string, string>("Denied: ",_e4473.NicsResponseDenied),
                    new Tuple<string, string>("Cancelled: ",_e4473.NicsResponseCancelled),
                    new Tuple<string, string>("Delayed: ",_e4473.NicsResponseDelayed),
                    new Tuple<string, string>("May be Transferred on: ",_e4473.NicsResponseMayTransferOn),
                }
            );
            // The four Box 19c checkboxes and the transfer-on date all use one audit label, so
            // every changed one shows the newest record for the box as a whole, not for that
            // checkbox.
            FindAuditForCheckbox(NicsResponseProceed, NicsResponseProceedCorrection, _e4473.NicsResponseProceed, _e4473.Original4473?.NicsResponseProceed, "Box 19c: NICS/State Response");
            FindAuditForCheckbox(NicsResponseDenied, NicsResponseDeniedCorrection, _e4473.NicsResponseDenied, _e4473.Original4473?.NicsResponseDenied, "Box 19c: NICS/State Response");
            FindAuditForCheckbox(NicsResponseCancelled, NicsResponseCancelledCorrection, _e4473.NicsResponseCancelled, _e4473.Original4473?.NicsResponseCancelled, "Box 19c: NICS/State Response");
            FindAuditForCheckbox(NicsResponseDelayed, NicsResponseDelayedCorrection, _e4473.NicsResponseDelayed, _e4473.Original4473?.NicsResponseDelayed, "Box 19c: NICS/State Response");
            FindAuditForString(NicsResponseMayTransferOn, NicsResponseMayTransferOnCorrection, _e4473.NicsResponseMayTransferOn, _e4473.Original4473?.NicsResponseMayTransferOn, "Box 19c: NICS/State Response");

            #endregion

            #region NICS/State Delayed Follow-up

            // The label's trailing space is part of the key shared by all Box 19d calls below, so
            // each one matches only audit records stored with that exact text.
            AddCustomParameters(AuditNicsDelayedFollowUp, "Box 19d: NICS/State Delayed Follow-up ", new List<Tuple<string, string>>()
                        {
                    new Tuple<string, string>("Proceed: ",_e4473.NicsDelayedFollowUpProceed),
                    new Tuple<string, string>("Proceed date: ",_e4473.NicsDelayedFollowUpProceedDate),
                    new Tuple<string, string>("Denied: ",_e4473.NicsDelayedFollowUpDenied),
                    new Tuple<string, string>("Denied date: ",_e4473.NicsDelayedFollowUpDeniedDate),
                    new Tuple<string, string>("Cancelled: ",_e4473.NicsDelayedFollowUpCancelled),
                    new Tuple<string, string>("Cancelled date: ",_e4473.NicsDelayedFollowUpCancelledDate),
                    new Tuple<string, string>("No response in 3 business days: ",_e4473.NicsDelayedFollowUpNoResponse),
                    new Tuple<string, string>("Overturned: ",_e4473.NicsDelayedFollowUpOverturned)
                        }
            );
            // Box 19d mixes checkboxes and dates: each checkbox that changed gets only a stamp in
            // its correction box, while each date that changed also shows its old value struck
            // through.
            FindAuditForCheckbox(NicsDelayedFollowUpProceed, NicsDelayedFollowUpProceedCorrection, _e4473.NicsDelayedFollowUpProceed, _e4473.Original4473?.NicsDelayedFollowUpProceed, "Box 19d: NICS/State Delayed Follow-up ");
            FindAuditForString(NicsDelayedFollowUpProceedDate, NicsDelayedFollowUpProceedDateCorrection, _e4473.NicsDelayedFollowUpProceedDate, _e4473.Original4473?.NicsDelayedFollowUpProceedDate, "Box 19d: NICS/State Delayed Follow-up ");
            FindAuditForCheckbox(NicsDelayedFollowUpDenied, NicsDelayedFollowUpDeniedCorrection, _e4473.NicsDelayedFollowUpDenied, _e4473.Original4473?.NicsDelayedFollowUpDenied, "Box 19d: NICS/State Delayed Follow-up ");
            FindAuditForString(NicsDelayedFollowUpDeniedDate, NicsDelayedFollowUpDeniedDateCorrection, _e4473.NicsDelayedFollowUpDeniedDate, _e4473.Original4473?.NicsDelayedFollowUpDeniedDate, "Box 19d: NICS/State Delayed Follow-up ");
            FindAuditForCheckbox(NicsDelayedFollowUpCancelled, NicsDelayedFollowUpCancelledCorrection, _e4473.NicsDelayedFollowUpCancelled, _e4473.Original4473?.NicsDelayedFollowUpCancelled, "Box 19d: NICS/State Delayed Follow-up ");
            FindAuditForString(NicsDelayedFollowUpCancelledDate, NicsDelayedFollowUpCancelledDateCorrection, _e4473.NicsDelayedFollowUpCancelledDate, _e4473.Original4473?.NicsDelayedFollowUpCancelledDate, "Box 19d: NICS/State Delayed Follow-up ");
            FindAuditForCheckbox(NicsDelayedFollowUpNoResponse, NicsDelayedFollowUpNoResponseCorrection, _e4473.NicsDelayedFollowUpNoResponse, _e4473.Original4473?.NicsDelayedFollowUpNoResponse, "Box 19d: NICS/State Delayed Follow-up ");
            FindAuditForCheckbox(NicsDelayedFollowUpOverturned, NicsDelayedFollowUpOverturnedCorrection, _e4473.NicsDelayedFollowUpOverturned, _e4473.Original4473?.NicsDelayedFollowUpOverturned, "Box 19d: NICS/State Delayed Follow-up ");

            #endregion

            #region NICS/State Response After Transfer

            AddCustomParameters(AuditNicsResponseAfterTransfer, "Box 19e: NICS/State Response After Transfer", new List<Tuple<string, string>>
                {
                    new Tuple<string, string>("Date: ",_e4473.NicsResponseAfterTransferDate),
                    new Tuple<string, string>("Proceed: ",_e4473.NicsResponseAfterTransferProceed),
                    new Tuple<string, string>("Denied: ",_e4473.NicsResponseAfterTransferDenied),
                    new Tuple<string, string>("Cancelled: ",_e4473.NicsResponseAfterTransferCancelled)
                }
            );
            // The after-transfer date gets strike-through and a stamp; the three checkboxes that
            // follow get only a stamp, all from the same Box 19e record.
            FindAuditForString(NicsResponseAfterTransferDate, NicsResponseAfterTransferDateCorrection, _e4473.NicsResponseAfterTransferDate, _e4473.Original4473?.NicsResponseAfterTransferDate, "Box 19e: NICS/State Response After Transfer");
            FindAuditForCheckbox(NicsResponseAfterTransferProceed, NicsResponseAfterTransferProceedCorrection, _e4473.NicsResponseAfterTransferProceed, _e4473.Original4473?.NicsResponseAfterTransferProceed, "Box 19e: NICS/State Response After Transfer");
            FindAuditForCheckbox(NicsResponseAfterTransferDenied, NicsResponseAfterTransferDeniedCorrection, _e4473.NicsResponseAfterTransferDenied, _e4473.Original4473?.NicsResponseAfterTransferDenied, "Box 19e: NICS/State Response After Transfer");
            FindAuditForCheckbox(NicsResponseAfterTransferCancelled, NicsResponseAfterTransferCancelledCorrection, _e4473.NicsResponseAfterTransferCancelled, _e4473.Original4473?.NicsResponseAfterTransferCancelled, "Box 19e: NICS/State Response After Transfer");

            #endregion

            #region Name and Brady ID

            AddCustomParameters(AuditNicsExaminerNameAndBradyId, "Box 19f: Name and Brady ID of NICS Examiner", new List<Tuple<string, string>>
                {
                    new Tuple<string, string>("Name: ",_e4473.NicsExaminerName),
                    new Tuple<string, string>("Number: ",_e4473.NicsExaminerNumber)
                }
            );
            // Examiner name and number each stamp inside their own box; if both changed, both show
            // the same newest Box 19f record.
            FindAuditForString(NicsExaminerName, NicsExaminerName, _e4473.NicsExaminerName, _e4473.Original4473?.NicsExaminerName, "Box 19f: Name and Brady ID of NICS Examiner");
            FindAuditForString(NicsExaminerNumber, NicsExaminerNumber, _e4473.NicsExaminerNumber, _e4473.Original4473?.NicsExaminerNumber, "Box 19f: Name and Brady ID of NICS Examiner");

            #endregion

            #region FFL Employee Name Completing NICS

            AddCustomParameters(AuditFflEmployeeNameCompletingNics, "Box 19g: Name of FFL Employee Completing NICS", _e4473.FflEmployeeNameCompletingNics);
            // The employee name follows the self-stamping pattern: any change puts a superscript
            // stamp right after the new name.
            FindAuditForString(FflEmployeeNameCompletingNics, FflEmployeeNameCompletingNics, _e4473.FflEmployeeNameCompletingNics, _e4473.Original4473?.FflEmployeeNameCompletingNics, "Box 19g: Name of FFL Employee Completing NICS");

            #endregion

            #region No NICS Required Ntl. Firearms Act Firearm

            // Boxes 20 and 21 checkboxes each send their single value to the audit note and get a
            // stamp only when they differ from the original.
            AddCustomParameters(AuditNoNicsRequiredFirearmNfa, "Box 20: No NICS Required Ntl. Firearms Act Firearm", _e4473.NoNicsNfa);
            FindAuditForCheckbox(NoNicsNfa, NoNicsNfaCorrection, _e4473.NoNicsNfa, _e4473.Original4473?.NoNicsNfa, "Box 20: No NICS Required Ntl. Firearms Act Firearm");

            #endregion

            #region No NICS Required State Firearm

            AddCustomParameters(AuditNoNicsRequiredFirearmStatePermit, "Box 21: No NICS Required State Permit", _e4473.NoNicsPermit);
            FindAuditForCheckbox(NoNicsPermit, NoNicsPermitCorrection, _e4473.NoNicsPermit, _e4473.Original4473?.NoNicsPermit, "Box 21: No NICS Required State Permit");

            #endregion

            #region NICS Exemption Issuing Sate and Permit Type

            // The label is used as it stands, spelling included, because it has to equal the
            // stored audit column text to find a record.
            AddCustomParameters(AuditNicsExemptionIssuingSatePermitType, "Box 21: NICS Exemption Issuing Sate and Permit Type", _e4473.PermitStateType);
            FindAuditForString(PermitStateType, PermitStateTypeCorrection, _e4473.PermitStateType, _e4473.Original4473?.PermitStateType, "Box 21: NICS Exemption Issuing Sate and Permit Type");

            #endregion

            #region NICS Exemption Date of Issuance

            AddCustomParameters(AuditNicsExemptionIssueDate, "Box 21: NICS Exemption Date of Issuance", _e4473.PermitIssuance);
            FindAuditForString(PermitIssuance, PermitIssuanceCorrection, _e4473.PermitIssuance, _e4473.Original4473?.PermitIssuance, "Box 21: NICS Exemption Date of Issuance");

            #endregion

            #region NICS Exemption Expiration Date

            AddCustomParameters(AuditNicsExemptionExpiryDate, "Box 21: NICS Exemption Expiration Date", _e4473.PermitExpriation);
            FindAuditForString(PermitExpriation, PermitExpriationCorrection, _e4473.PermitExpriation, _e4473.Original4473?.PermitExpriation, "Box 21: NICS Exemption Expiration Date");

            #endregion

            #region NICS Exemption Permit Number

            AddCustomParameters(AuditNicsExemptionStatePermitNumber, "Box 21: NICS Exemption Permit Number", _e4473.PermitNumber);
            FindAuditForString(PermitNumber, PermitNumberCorrection, _e4473.PermitNumber, _e4473.Original4473?.PermitNumber, "Box 21: NICS Exemption Permit Number");

            #endregion

            #region Recertification Signature


            // The recertification signature, like Box 14, sends only the fixed "Signature" text to
            // its audit note.
            AddCustomParameters(AuditRecertificationSignature, "Box 22: Transferee's/Buyer's Signature", "Signature");

            #endregion

            #region Recertification Date

            AddCustomParameters(AuditRecertificationDate, "Box 23: Recertification Date", _e4473.RecertificationDate);
            // The recertification date stamps inside its own box, as superscript after the new
            // value.
            FindAuditForString(RecertificationDate, RecertificationDate, _e4473.RecertificationDate, _e4473.Original4473?.RecertificationDate, "Box 23: Recertification Date");

            #endregion
        }

        /// <summary>
        /// Shows one part of a date in its box, but bases the change test on the whole date
        /// strings, so all parts are marked together. A stamp is written only when a correction box
        /// is passed, and it replaces that box's text rather than appending.
        /// </summary>
        private void FindAuditForDate(HtmlTextBox htmlTextBox, string currentDate, string originalDate, string currentValue, string originalValue, string auditColumn, HtmlTextBox CorrectionHtmlTextBox)
        {
            // The test uses plain string inequality, so a null on one side and an empty string on
            // the other counts as a change and shows an empty struck span.
            if (_isOriginalPresent && currentDate != originalDate)
            {
                // Both values are HTML-encoded, so characters such as angle brackets in the data
                // print as text; the strike-through span is the only markup the box receives.
                htmlTextBox.Value = $@"<span style = ""text-decoration: line-through"" > {HttpUtility.HtmlEncode(originalValue ?? string.Empty)}</span>";
                htmlTextBox.Value += $" {HttpUtility.HtmlEncode(currentValue ?? string.Empty)}";

                // A null correction box, as in the month and day calls, skips the stamp, so the
                // date's audit lookup runs only once.
                if (CorrectionHtmlTextBox != null)
                    CorrectionHtmlTextBox.Value = GetAuditInfo(auditColumn, true);
            }
            else
            {
                // With no original, or no change, only the encoded current part is shown, and a
                // null part prints as nothing.
                htmlTextBox.Value = $"{HttpUtility.HtmlEncode(currentValue ?? string.Empty)}";
            }

        }

        /// <summary>
        /// Marks a changed text value by striking through the encoded original and following it
        /// with the encoded current value. It then appends the newest audit stamp for the label,
        /// either to a separate correction box or to the value box itself.
        /// </summary>
        private void FindAuditForString(HtmlTextBox htmlTextBox, HtmlTextBox correctionHtmlTextBox, string currentValue, string originalValue, string auditColumn)
        {
            if (_isOriginalPresent && currentValue != originalValue)
            {
                htmlTextBox.Value = $@"<span style = ""text-decoration: line-through"" > {HttpUtility.HtmlEncode(originalValue ?? string.Empty)}</span>";
                htmlTextBox.Value += $" {HttpUtility.HtmlEncode(currentValue ?? string.Empty)}";

                // The stamp is appended with +=, so it lands after the text just written when both
                // boxes are the same object. The inequality test then passes false, and the stamp
                // becomes superscript. A separate correction box gets a span added to whatever it
                // already holds.
                correctionHtmlTextBox.Value += GetAuditInfo(auditColumn, (htmlTextBox != correctionHtmlTextBox));
            }
            else
            {
                htmlTextBox.Value = $"{HttpUtility.HtmlEncode(currentValue ?? string.Empty)}";
            }
        }

        /// <summary>
        /// Checkbox values are written exactly as they come, without encoding and without
        /// strike-through. A change shows only as a stamp, which replaces the correction box's
        /// text.
        /// </summary>
        private void FindAuditForCheckbox(HtmlTextBox htmlTextBox, HtmlTextBox correctionHtmlTextBox, string currentValue, string originalValue, string auditColumn)
        {
            htmlTextBox.Value = currentValue;

            if (_isOriginalPresent && currentValue != originalValue)
            {
                // The stamp is rendered as a span because a checkbox always has a separate
                // correction box here.
                correctionHtmlTextBox.Value = GetAuditInfo(auditColumn, true);
            }
        }

        /// <summary>
        /// Finds the newest audit record for a label: the records are sorted by UpdateDateTime,
        /// newest first, before the first match is taken, so later edits win. When nothing matches,
        /// it returns an empty string, which leaves the box visually unchanged.
        /// </summary>
        private string GetAuditInfo(string auditColumn, bool isDefaultText = false)
        {
            var record = _e4473.Audits.OrderByDescending(x => x.UpdateDateTime).FirstOrDefault(x => x.ColumnName == auditColumn);
            // The stamp wraps the employee initials and the update date in a span or a sup tag.
            // The M/d/yy format drops leading zeros from month and day and keeps two digits of the
            // year.
            return record != null ? $"<{(isDefaultText ? "span" : "sup")}>{record.EmployeeInitials} {record.UpdateDateTime:M/d/yy}</{(isDefaultText ? "span" : "sup")}>" : string.Empty;
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Wraps a single value in a one-item list with an empty prefix, so single-value boxes go
        /// through the same list overload as multi-part boxes and print without a part label.
        /// </summary>
        private void AddCustomParameters(TextBox auditBox, string field, string value)
        {
            AddCustomParameters(auditBox, field, new List<Tuple<string, string>>
                {
                    new Tuple<string, string>(string.Empty, value)
                }
            );
        }

        #endregion
    }
}
