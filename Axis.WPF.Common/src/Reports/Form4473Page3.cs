/*
 * Renders one page of a transfer-record report and overlays audit information on it. The
 * constructor stores the model, takes its review list, and notes whether an earlier copy of the
 * record exists. It then builds the layout and calls BindAuditFields. For each form box,
 * BindAuditFields pairs AddCustomParameters with FindAuditForString or FindAuditForCheckbox.
 * AddCustomParameters sets up the small red review box. The other two write the value, and when it
 * differs from the earlier copy they show the old value struck through beside the new one, with
 * the editor's initials and date from GetAuditInfo. The order matters: the boxes exist only after
 * InitializeComponent, and the detail section must be found before review boxes can be removed
 * from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AxisBusinessService.Model.Firearms;
using Form4473Model = Axis.WPF.Common.Reports.Form4473Model;

namespace Axis.WPF.Common.Reports
{
    /// <summary>
    /// Letter-size report with zero margins whose detail section holds a full-page background image
    /// and positioned boxes for each form field. BindAuditFields overwrites each box's designer
    /// value with literal text.
    /// </summary>
    public class Form4473Page3 : Telerik.Reporting.Report
    {
        /// <summary>
        /// Found by the name "detail" after layout is built; AddCustomParameters uses it with a
        /// null check, so if no item has that name, review boxes stay on the page instead of being
        /// removed.
        /// </summary>
        private Telerik.Reporting.DetailSection _detailSection;
        /// <summary>
        /// A null list turns off every review box; it is read only while BindAuditFields runs,
        /// which happens in the constructor, so assigning it afterwards changes nothing unless
        /// BindAuditFields is called again.
        /// </summary>
        public IEnumerable<E4473ReviewModel> E4473ReviewList;
        /// <summary>
        /// BindAuditFields, run from the constructor, reads members of this model without null
        /// checks, so construction expects a model to be supplied.
        /// </summary>
        private Form4473Model _e4473;
        /// <summary>
        /// Gates all strike-through and correction text: with no earlier copy, every field prints
        /// only its current value.
        /// </summary>
        private bool _isOriginalPresent;
        /// <summary>
        /// Recomputed on every read, so it follows the current E4473ReviewList.
        /// </summary>
        private bool AuditVisible => E4473ReviewList != null;
        /// <summary>
        /// Applied by AddCustomParameters to the review box's text and to each of its four borders,
        /// so the box and its "X" print in one colour.
        /// </summary>
        private readonly Color _reviewBoxColor = Color.Red;

        /// <summary>
        /// The steps run in a fixed order: capture model state, build the layout, locate the detail
        /// section, then bind.
        /// </summary>
        public Form4473Page3(Form4473Model e4473 = null)
        {
            _e4473 = e4473;
            // Keeps the model's own list reference, so AuditVisible is false whenever the model
            // carries no review list, and every review box is then removed.
            E4473ReviewList = e4473?.E4473Reviews;
            // Computed once here; FindAuditForString and FindAuditForCheckbox read this flag
            // rather than testing Original4473 again.
            _isOriginalPresent = _e4473?.Original4473 != null;

            E4473ReviewList = e4473?.E4473Reviews;
            
            // Creates every box that BindAuditFields writes to; binding before this call would
            // touch null fields.
            InitializeComponent();

            // Relies on the section's Name set inside InitializeComponent; a rename there would
            // leave this null.
            _detailSection = Items.FirstOrDefault((x) => x.Name == "detail") as Telerik.Reporting.DetailSection;

            // Runs last, once the layout exists and the detail section has been looked up.
            BindAuditFields();
        }

        /// <summary>
        /// Calling this again after construction appends a second audit stamp to each correction
        /// box filled by FindAuditForString, because that method uses +=; FindAuditForCheckbox
        /// overwrites, so its stamps do not pile up.
        /// </summary>
        public void BindAuditFields()
        {
            // The review label uses the fixed position 1, while the matching FindAuditForString
            // call builds its audit column from E4473Item1. So reviews are matched by line
            // position, but audit rows must be keyed by the item value stored on the model.
            AddCustomParameters(
                AuditManufacturerAndImporter1,
                string.Format("Box 24({0}): Manufacturer and Importer", 1),
                _e4473.MfgImporter1);

            // The trailing 5d becomes the font size in points, but only when both the old and new
            // values are non-blank, so the struck-through pair fits the narrow box.
            FindAuditForString(MfgImporter1, MfgImporter1Correction, _e4473.MfgImporter1, _e4473.Original4473?.MfgImporter1,
                string.Format("Box 24({0}): Manufacturer and Importer", _e4473.E4473Item1), 5d);

            AddCustomParameters(
                AuditModel1,
                string.Format("Box 25({0}): Model", 1),
                _e4473.Model1);

            // The model column is only about 0.85 inch wide in the designer, which is why the
            // 5-point size applies here when both values show.
            FindAuditForString(Model1, Model1Correction, _e4473.Model1, _e4473.Original4473?.Model1,
                string.Format("Box 25({0}): Model", _e4473.E4473Item1), 5d);

            AddCustomParameters(
                AuditSerialNumber1,
                string.Format("Box 26({0}): Serial Number", 1),
                _e4473.Serial1);

            // The serial box is about 2.48 inches wide, the widest on the firearm line after the
            // manufacturer column.
            FindAuditForString(Serial1, Serial1Correction, _e4473.Serial1, _e4473.Original4473?.Serial1,
                string.Format("Box 26({0}): Serial Number", _e4473.E4473Item1), 5d);

            AddCustomParameters(
                AuditType1,
                string.Format("Box 27({0}): Type", 1),
                _e4473.Type1);

            // The type box is about 1.22 inches wide.
            FindAuditForString(Type1, Type1Correction, _e4473.Type1, _e4473.Original4473?.Type1,
                string.Format("Box 27({0}): Type", _e4473.E4473Item1), 5d);

            AddCustomParameters(
                AuditCaliberGauge1,
                string.Format("Box 28({0}): Caliber or Gauge", 1),
                _e4473.Caliber1);

            // The caliber box is about 0.83 inch wide and sits at the page's right edge, beside
            // its review box.
            FindAuditForString(Caliber1, Caliber1Correction, _e4473.Caliber1, _e4473.Original4473?.Caliber1,
                string.Format("Box 28({0}): Caliber or Gauge", _e4473.E4473Item1), 5d);

            AddCustomParameters(
                AuditManufacturerAndImporter2,
                string.Format("Box 24({0}): Manufacturer and Importer", 2),
                _e4473.MfgImporter2);

            FindAuditForString(MfgImporter2, MfgImporter2Correction, _e4473.MfgImporter2, _e4473.Original4473?.MfgImporter2,
                string.Format("Box 24({0}): Manufacturer and Importer", _e4473.E4473Item2), 5d);

            AddCustomParameters(
                AuditModel2,
                string.Format("Box 25({0}): Model", 2),
                _e4473.Model2);

            FindAuditForString(Model2, Model2Correction, _e4473.Model2, _e4473.Original4473?.Model2,
                string.Format("Box 25({0}): Model", _e4473.E4473Item2), 5d);


            AddCustomParameters(
                AuditSerialNumber2,
                string.Format("Box 26({0}): Serial Number", 2),
                _e4473.Serial2);

            FindAuditForString(Serial2, Serial2Correction, _e4473.Serial2, _e4473.Original4473?.Serial2,
                string.Format("Box 26({0}): Serial Number", _e4473.E4473Item2), 5d);

            AddCustomParameters(
                AuditType2,
                string.Format("Box 27({0}): Type", 2),
                _e4473.Type2);

            FindAuditForString(Type2, Type2Correction, _e4473.Type2, _e4473.Original4473?.Type2,
                string.Format("Box 27({0}): Type", _e4473.E4473Item2), 5d);

            AddCustomParameters(
                AuditCaliberGauge2,
                string.Format("Box 28({0}): Caliber or Gauge", 2),
                _e4473.Caliber2);

            FindAuditForString(Caliber2, Caliber2Correction, _e4473.Caliber2, _e4473.Original4473?.Caliber2,
                string.Format("Box 28({0}): Caliber or Gauge", _e4473.E4473Item2), 5d);

            // Third firearm line, bound in the same order as the first two: review box first, then
            // value and correction.
            AddCustomParameters(
                AuditManufacturerAndImporter3,
                string.Format("Box 24({0}): Manufacturer and Importer", 3),
                _e4473.MfgImporter3);

            FindAuditForString(MfgImporter3, MfgImporter3Correction, _e4473.MfgImporter3, _e4473.Original4473?.MfgImporter3,
                string.Format("Box 24({0}): Manufacturer and Importer", _e4473.E4473Item3), 5d);

            AddCustomParameters(
                AuditModel3,
                string.Format("Box 25({0}): Model", 3),
                _e4473.Model3);

            FindAuditForString(Model3, Model3Correction, _e4473.Model3, _e4473.Original4473?.Model3,
                string.Format("Box 25({0}): Model", _e4473.E4473Item3), 5d);

            AddCustomParameters(
                AuditSerialNumber3,
                string.Format("Box 26({0}): Serial Number", 3),
                _e4473.Serial3);

            FindAuditForString(Serial3, Serial3Correction, _e4473.Serial3, _e4473.Original4473?.Serial3,
                string.Format("Box 26({0}): Serial Number", _e4473.E4473Item3), 5d);

            AddCustomParameters(
                AuditType3,
                string.Format("Box 27({0}): Type", 3),
                _e4473.Type3);

            FindAuditForString(Type3, Type3Correction, _e4473.Type3, _e4473.Original4473?.Type3,
                string.Format("Box 27({0}): Type", _e4473.E4473Item3), 5d);

            AddCustomParameters(
                AuditCaliberGauge3,
                string.Format("Box 28({0}): Caliber or Gauge", 3),
                _e4473.Caliber3);

            FindAuditForString(Caliber3, Caliber3Correction, _e4473.Caliber3, _e4473.Original4473?.Caliber3,
                string.Format("Box 28({0}): Caliber or Gauge", _e4473.E4473Item3), 5d);

            // Fourth and last firearm line on this page; the designer lays out no boxes for a
            // fifth.
            AddCustomParameters(
                AuditManufacturerAndImporter4, 
                string.Format("Box 24({0}): Manufacturer and Importer", 4), 
                _e4473.MfgImporter4);

            FindAuditForString(MfgImporter4, MfgImporter4Correction, _e4473.MfgImporter4, _e4473.Original4473?.MfgImporter4,
                string.Format("Box 24({0}): Manufacturer and Importer", _e4473.E4473Item4), 5d);

            AddCustomParameters(
                AuditModel4,
                string.Format("Box 25({0}): Model", 4),
                _e4473.Model4);

            FindAuditForString(Model4, Model4Correction, _e4473.Model4, _e4473.Original4473?.Model4,
                string.Format("Box 25({0}): Model", _e4473.E4473Item4), 5d);

            AddCustomParameters(
                AuditSerialNumber4,
                string.Format("Box 26({0}): Serial Number", 4),
                _e4473.Serial4);

            FindAuditForString(Serial4, Serial4Correction, _e4473.Serial4, _e4473.Original4473?.Serial4,
                string.Format("Box 26({0}): Serial Number", _e4473.E4473Item4), 5d);

            AddCustomParameters(
                AuditType4,
                string.Format("Box 27({0}): Type", 4),
                _e4473.Type4);

            FindAuditForString(Type4, Type4Correction, _e4473.Type4, _e4473.Original4473?.Type4,
                string.Format("Box 27({0}): Type", _e4473.E4473Item4), 5d);

            AddCustomParameters(
                AuditCaliberGauge4,
                string.Format("Box 28({0}): Caliber or Gauge", 4),
                _e4473.Caliber4);

            FindAuditForString(Caliber4, Caliber4Correction, _e4473.Caliber4, _e4473.Original4473?.Caliber4,
                string.Format("Box 28({0}): Caliber or Gauge", _e4473.E4473Item4), 5d);

            // Box 29

            AddCustomParameters(
                AuditTotalNumberFirearmsTransferred,
                "Box 29: Total Number of Firearms Transferred",
                _e4473.GunCount);

            // No point size is given, so a changed count keeps the designer's 8-point font even
            // when both values are present.
            FindAuditForString(GunCount, GunCountCorrection, _e4473.GunCount, _e4473.Original4473?.GunCount,
                "Box 29: Total Number of Firearms Transferred");

            // Box 30

            AddCustomParameters(
                AuditPawnRedemption,
                "Box 30: Pawn Redemption",
                new List<Tuple<string, string>>()
                {
                    new Tuple<string, string>("Any part of transaction is Pawn: ", _e4473.Pawn),
                    new Tuple<string, string>("Line Number(s): ", _e4473.PawnLines),
                });

            // Both Box 30 calls use the same audit column, so GetAuditInfo returns the same newest
            // record for the checkbox and for the line numbers.
            FindAuditForCheckbox(Pawn, PawnCorrection, _e4473.Pawn, _e4473.Original4473?.Pawn, "Box 30: Pawn Redemption");

            // PawnLines gets no point size, so it keeps its designer 8 points even when old and
            // new line numbers both print.
            FindAuditForString(PawnLines, PawnLinesCorrection, _e4473.PawnLines, _e4473.Original4473?.PawnLines,
                "Box 30: Pawn Redemption");

            // Box 31

            AddCustomParameters(
                AuditForUseByLicensee,
                "Box 31: For Use by Licensee",
                _e4473.FflNote);

            // Free-text boxes below the firearm lines shrink to 6 points when showing both old and
            // new text; the address box at Box 33 uses 7.
            FindAuditForString(FflNote, FflNoteCorrection, _e4473.FflNote, _e4473.Original4473?.FflNote,
                "Box 31: For Use by Licensee", 6d);

            
            // Box 32
            AddCustomParameters(
                AuditPrivatePartyTransfer,
                "Box 32: Private Party Transfer",
                _e4473.PrivateParty);

            // Treated as a checkbox: the mark is written as-is, with no strike-through of the
            // earlier value.
            FindAuditForCheckbox(PrivateParty, PrivatePartyCorrection, _e4473.PrivateParty, _e4473.Original4473?.PrivateParty,
                "Box 32: Private Party Transfer");

            
            // Box 33
            AddCustomParameters(
                AuditTradeCorporateNameAddress,
                "Box 33: Trade/Corporate name and address",
                _e4473.TradeNameAddressFfl);

            // The address box is about 5.1 by 0.5 inches and top-aligned, so old and new text can
            // wrap over several lines at 7 points.
            FindAuditForString(TradeNameAddressFfl, TradeNameAddressFflCorrection, _e4473.TradeNameAddressFfl, _e4473.Original4473?.TradeNameAddressFfl,
                "Box 33: Trade/Corporate name and address", 7d);


            // Box 34
            AddCustomParameters(
                AuditTranferorSellerName,
                "Box 34: Transferor’s/Seller’s Name",
                _e4473.TransferName);

            // The name box is about 2.65 inches wide and shares its row with the signature image,
            // title and date.
            FindAuditForString(TransferName, TransferNameCorrection, _e4473.TransferName, _e4473.Original4473?.TransferName,
                "Box 34: Transferor’s/Seller’s Name", 6d);


            // Box 35
            AddCustomParameters(
                AuditTransferorSellerSignature,
                "Box 35: Transferor’s/Seller’s Signature",
                "Signature");

            // Box 36
            AddCustomParameters(
                AuditTransferorSellerTitle,
                "Box 36: Transferor’s/Seller’s Title",
                _e4473.TransferTitle);

            // The model member is TransferTitle while the box is named TransferorTitle; the
            // designer binds the box to Fields.TransferTitle, so both refer to the same value.
            FindAuditForString(TransferorTitle, TransferorTitleCorrection, _e4473.TransferTitle, _e4473.Original4473?.TransferTitle,
                "Box 36: Transferor’s/Seller’s Title", 6d);


            // Box 37
            AddCustomParameters(
                AuditDateTransferred,
                "Box 37: Date Transferred",
                _e4473.DispositionDate);

            // The date is compared and printed as a string, so any formatting difference between
            // the two copies counts as a change.
            FindAuditForString(DispositionDate, DispositionDateCorrection, _e4473.DispositionDate, _e4473.Original4473?.DispositionDate,
                "Box 37: Date Transferred", 6d);

        }

        /// <summary>
        /// Compares with string !=, so two nulls count as unchanged, while null against an empty
        /// string counts as a change. When they differ and an earlier copy exists, the box reads as
        /// the old value inside a line-through span followed by the new value. For example, old
        /// "ABC" and new "ABD" give a struck " ABC" followed by " ABD", and the correction box gets
        /// the audit stamp. Otherwise only the encoded current value is shown.
        /// </summary>
        private void FindAuditForString(
            Telerik.Reporting.HtmlTextBox htmlTextBox, 
            Telerik.Reporting.HtmlTextBox correctionHtmlTextBox,
            string currentValue, 
            string originalValue, 
            string auditColumn, 
            double? pointSize = null)
        {
            // Without an earlier copy, the value comparison is skipped and the method falls
            // through to the plain assignment.
            if (_isOriginalPresent && currentValue != originalValue)
            {
                // When either side is blank, the designer font size stays, because only one
                // visible value competes for space.
                if (pointSize.HasValue && !string.IsNullOrWhiteSpace(currentValue) &&
                    !string.IsNullOrWhiteSpace(originalValue))
                {
                    // Sets the size on the data box's own style, replacing its designer size for
                    // this render only when both sides have text.
                    htmlTextBox.Style.Font.Size = new Telerik.Reporting.Drawing.Unit( pointSize??8d, Telerik.Reporting.Drawing.UnitType.Point);
                }
                
                // Both values are HTML-encoded because the HtmlTextBox renders markup; a null
                // becomes empty text inside the span.
                htmlTextBox.Value =
                    $"<span style = \"text-decoration: line-through\" > {System.Web.HttpUtility.HtmlEncode(originalValue ?? string.Empty)}</span>";
                
                // For old null and new "7", the span holds a single space and this adds " 7"; the
                // old side is blank, so the font keeps its designer size.
                htmlTextBox.Value += $" {System.Web.HttpUtility.HtmlEncode(currentValue ?? string.Empty)}";
                
                // Appends to the correction box rather than replacing it. Every caller in
                // BindAuditFields passes two different boxes, so the stamp is wrapped in a span,
                // not a sup.
                correctionHtmlTextBox.Value += GetAuditInfo(auditColumn, htmlTextBox != correctionHtmlTextBox);
                // Leaving here keeps the struck-through markup; falling through would overwrite it
                // with the plain current value.
                return;
            }

            // Replaces the designer's field expression, so even unchanged fields show the model
            // value, not data-source output.
            htmlTextBox.Value = $"{System.Web.HttpUtility.HtmlEncode(currentValue ?? string.Empty)}";
        }

        /// <summary>
        /// Used for single-mark boxes. The current value is written without HTML encoding, and a
        /// change only adds the audit stamp to the correction box, overwriting its content instead
        /// of appending.
        /// </summary>
        private void FindAuditForCheckbox(
            Telerik.Reporting.HtmlTextBox htmlTextBox,
            Telerik.Reporting.HtmlTextBox correctionHtmlTextBox,
            string currentValue,
            string originalValue,
            string auditColumn)
        {
            // Assigned before the comparison, so the mark shows whether or not it changed; a null
            // value leaves the box with a null value.
            htmlTextBox.Value = currentValue;
            // Same change test as FindAuditForString: with no earlier copy, the correction box
            // keeps its designer empty value.
            if (_isOriginalPresent && currentValue != originalValue)
            {
                // Passes true, so the stamp is wrapped in a span.
                correctionHtmlTextBox.Value = GetAuditInfo(auditColumn, true);
            }
        }

        /// <summary>
        /// Returns the editor's initials and the update date in M/d/yy form, wrapped in a span or a
        /// sup tag, or an empty string when no audit row has this column name.
        /// </summary>
        private string GetAuditInfo(string auditColumn, bool isDefaultText = false)
        {
            // Sorting newest first and then taking the first match picks the latest edit for the
            // column; rows with equal timestamps keep their source order because the LINQ sort is
            // stable.
            var audit = _e4473.Audits.OrderByDescending(x => x.UpdateDateTime)
                .FirstOrDefault(x => x.ColumnName == auditColumn);

            // A changed field with no audit row for its column still gets its strike-through, but
            // no initials or date.
            if (audit != null)
            {
                // M/d/yy prints single-digit months and days without a leading zero and gives a
                // two-digit year. The initials are inserted as they are, without HTML encoding. A
                // sup tag is used only when isDefaultText is false.
                return
                    $"<{(isDefaultText ? "span" : "sup")}>{audit.EmployeeInitials} {audit.UpdateDateTime:M/d/yy}</{(isDefaultText ? "span" : "sup")}>";
            }
            else
            {
                // An empty result adds nothing when FindAuditForString appends it, and leaves
                // FindAuditForCheckbox's correction box empty.
                return string.Empty;
            }
        }

        /// <summary>
        /// Single-value convenience overload: wraps the value as one pair with an empty key, so the
        /// action carries it under that key.
        /// </summary>
        private void AddCustomParameters(
            Telerik.Reporting.TextBox auditBox,
            string field,
            string value)
        {
            // The key is string.Empty, so the action holds the value under that empty name, after
            // AuditField and e4473Review.
            AddCustomParameters(auditBox, field, new List<Tuple<string, string>>()
            {
                new Tuple<string, string>(string.Empty, value)
            });
        }

        /// <summary>
        /// Fills a review box and its click action. The box shows "X" when some review's E4473Field
        /// equals the field label exactly, which is a case-sensitive comparison. Several reviews
        /// may share a label, but only the first one found is used.
        /// </summary>
        private void AddCustomParameters(
            Telerik.Reporting.TextBox auditBox,
            string field,
            IEnumerable<Tuple<string, string>> value)
        {
            // With no review list, the box is removed from the detail section by name, so nothing
            // prints there at all.
            if (!AuditVisible)
            {
                // Removal goes by the box's Name, so the designer Name of each review box must
                // match the item key in the detail section.
                _detailSection?.Items.RemoveByKey(auditBox.Name);
                // Returning here skips colouring and the action, so a box that could not be
                // removed keeps the empty CustomAction the designer attached.
                return;
            }

            // Equals is called on each review's E4473Field, so every review in the list needs a
            // non-null E4473Field.
            var review = E4473ReviewList.FirstOrDefault(x => x.E4473Field.Equals(field));

            // Only presence matters: any matching review gives "X", whatever the review holds.
            auditBox.Value = review != null ? "X" : string.Empty;
            // Only the colour is set here; the solid border style and transparent background come
            // from the designer.
            auditBox.Style.Color = _reviewBoxColor;
            // All four border sides are set separately, so the solid border from the designer
            // prints red on each side.
            auditBox.Style.BorderColor.Bottom = _reviewBoxColor;
            auditBox.Style.BorderColor.Top = _reviewBoxColor;
            auditBox.Style.BorderColor.Left = _reviewBoxColor;
            auditBox.Style.BorderColor.Right = _reviewBoxColor;

            // The action carries the field label and the matched review, which may be null. It
            // also carries each label and value pair, then IsAudit, which repeats the box's text:
            // "X" when flagged, otherwise empty.
            var customAction = new Telerik.Reporting.CustomAction();

            // The label passed here is the same string used for the review match, so the action
            // receiver gets the exact key that was looked up.
            customAction.Parameters.Add("AuditField", field);
            // Null when no review matched, so a receiver of the action must allow for a missing
            // review.
            customAction.Parameters.Add("e4473Review", review);
            // The pairs are added in list order; for Box 30 that is the pawn flag first, then the
            // line numbers.
            foreach (var parameter in value)
            {
                // Item1 becomes the parameter name and Item2 its value, which may be null when the
                // model field is null.
                customAction.Parameters.Add(parameter.Item1, parameter.Item2);
            }
            // Added after the value pairs and read from the box just set, so it reflects the
            // review match made above.
            customAction.Parameters.Add("IsAudit", auditBox.Value);

            // Replaces the empty CustomAction the designer attached, so parameters from an earlier
            // binding do not remain.
            auditBox.Action = customAction;
        }

        /// <summary>
        /// Designer layout: builds the sections and places each data, review and correction box in
        /// inches on the background image. It binds data boxes to field expressions that
        /// BindAuditFields later replaces. It also sets letter paper with zero margins and a style
        /// rule adding 2 points of left and right padding to text items.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(Form4473Page3));
            Telerik.Reporting.Drawing.FormattingRule formattingRule1 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule2 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule3 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule4 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule5 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule6 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule7 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule8 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule9 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule10 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule11 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule12 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule13 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule14 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule15 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule16 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule17 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.StyleRule styleRule1 = new Telerik.Reporting.Drawing.StyleRule();
            this.pageHeaderSection1 = new Telerik.Reporting.PageHeaderSection();
            this.detail = new Telerik.Reporting.DetailSection();
            this.pictureBox1 = new Telerik.Reporting.PictureBox();
            this.MfgImporter1 = new Telerik.Reporting.HtmlTextBox();
            this.Model1 = new Telerik.Reporting.HtmlTextBox();
            this.Serial1 = new Telerik.Reporting.HtmlTextBox();
            this.Type1 = new Telerik.Reporting.HtmlTextBox();
            this.Caliber1 = new Telerik.Reporting.HtmlTextBox();
            this.MfgImporter2 = new Telerik.Reporting.HtmlTextBox();
            this.Model2 = new Telerik.Reporting.HtmlTextBox();
            this.Serial2 = new Telerik.Reporting.HtmlTextBox();
            this.Type2 = new Telerik.Reporting.HtmlTextBox();
            this.Caliber2 = new Telerik.Reporting.HtmlTextBox();
            this.MfgImporter3 = new Telerik.Reporting.HtmlTextBox();
            this.Model3 = new Telerik.Reporting.HtmlTextBox();
            this.Serial3 = new Telerik.Reporting.HtmlTextBox();
            this.Type3 = new Telerik.Reporting.HtmlTextBox();
            this.Caliber3 = new Telerik.Reporting.HtmlTextBox();
            this.MfgImporter4 = new Telerik.Reporting.HtmlTextBox();
            this.Model4 = new Telerik.Reporting.HtmlTextBox();
            this.Serial4 = new Telerik.Reporting.HtmlTextBox();
            this.Type4 = new Telerik.Reporting.HtmlTextBox();
            this.Caliber4 = new Telerik.Reporting.HtmlTextBox();
            this.GunCount = new Telerik.Reporting.HtmlTextBox();
            this.PawnLines = new Telerik.Reporting.HtmlTextBox();
            this.Pawn = new Telerik.Reporting.HtmlTextBox();
            this.TradeNameAddressFfl = new Telerik.Reporting.HtmlTextBox();
            this.TransferName = new Telerik.Reporting.HtmlTextBox();
            this.TransferorTitle = new Telerik.Reporting.HtmlTextBox();
            this.FflNote = new Telerik.Reporting.HtmlTextBox();
            this.PrivateParty = new Telerik.Reporting.HtmlTextBox();
            this.AuditManufacturerAndImporter1 = new Telerik.Reporting.TextBox();
            this.AuditManufacturerAndImporter2 = new Telerik.Reporting.TextBox();
            this.AuditManufacturerAndImporter3 = new Telerik.Reporting.TextBox();
            this.AuditManufacturerAndImporter4 = new Telerik.Reporting.TextBox();
            this.AuditModel4 = new Telerik.Reporting.TextBox();
            this.AuditModel3 = new Telerik.Reporting.TextBox();
            this.AuditModel2 = new Telerik.Reporting.TextBox();
            this.AuditModel1 = new Telerik.Reporting.TextBox();
            this.AuditSerialNumber1 = new Telerik.Reporting.TextBox();
            this.AuditSerialNumber2 = new Telerik.Reporting.TextBox();
            this.AuditSerialNumber3 = new Telerik.Reporting.TextBox();
            this.AuditSerialNumber4 = new Telerik.Reporting.TextBox();
            this.AuditType4 = new Telerik.Reporting.TextBox();
            this.AuditType3 = new Telerik.Reporting.TextBox();
            this.AuditType2 = new Telerik.Reporting.TextBox();
            this.AuditType1 = new Telerik.Reporting.TextBox();
            this.AuditTotalNumberFirearmsTransferred = new Telerik.Reporting.TextBox();
            this.AuditCaliberGauge4 = new Telerik.Reporting.TextBox();
            this.AuditCaliberGauge3 = new Telerik.Reporting.TextBox();
            this.AuditCaliberGauge2 = new Telerik.Reporting.TextBox();
            this.AuditCaliberGauge1 = new Telerik.Reporting.TextBox();
            this.AuditTransferorSellerTitle = new Telerik.Reporting.TextBox();
            this.AuditTransferorSellerSignature = new Telerik.Reporting.TextBox();
            this.AuditDateTransferred = new Telerik.Reporting.TextBox();
            this.DispositionDate = new Telerik.Reporting.HtmlTextBox();
            this.AuditTranferorSellerName = new Telerik.Reporting.TextBox();
            this.AuditForUseByLicensee = new Telerik.Reporting.TextBox();
            this.AuditPrivatePartyTransfer = new Telerik.Reporting.TextBox();
            this.AuditTradeCorporateNameAddress = new Telerik.Reporting.TextBox();
            this.pictureBox3 = new Telerik.Reporting.PictureBox();
            this.MfgImporter1Correction = new Telerik.Reporting.HtmlTextBox();
            this.Model1Correction = new Telerik.Reporting.HtmlTextBox();
            this.Serial1Correction = new Telerik.Reporting.HtmlTextBox();
            this.Type1Correction = new Telerik.Reporting.HtmlTextBox();
            this.MfgImporter2Correction = new Telerik.Reporting.HtmlTextBox();
            this.Model2Correction = new Telerik.Reporting.HtmlTextBox();
            this.Serial2Correction = new Telerik.Reporting.HtmlTextBox();
            this.Type2Correction = new Telerik.Reporting.HtmlTextBox();
            this.MfgImporter3Correction = new Telerik.Reporting.HtmlTextBox();
            this.Model3Correction = new Telerik.Reporting.HtmlTextBox();
            this.Serial3Correction = new Telerik.Reporting.HtmlTextBox();
            this.Type3Correction = new Telerik.Reporting.HtmlTextBox();
            this.MfgImporter4Correction = new Telerik.Reporting.HtmlTextBox();
            this.Model4Correction = new Telerik.Reporting.HtmlTextBox();
            this.Serial4Correction = new Telerik.Reporting.HtmlTextBox();
            this.Type4Correction = new Telerik.Reporting.HtmlTextBox();
            this.Caliber1Correction = new Telerik.Reporting.HtmlTextBox();
            this.Caliber2Correction = new Telerik.Reporting.HtmlTextBox();
            this.Caliber3Correction = new Telerik.Reporting.HtmlTextBox();
            this.Caliber4Correction = new Telerik.Reporting.HtmlTextBox();
            this.GunCountCorrection = new Telerik.Reporting.HtmlTextBox();
            this.PawnCorrection = new Telerik.Reporting.HtmlTextBox();
            this.PawnLinesCorrection = new Telerik.Reporting.HtmlTextBox();
            this.FflNoteCorrection = new Telerik.Reporting.HtmlTextBox();
            this.PrivatePartyCorrection = new Telerik.Reporting.HtmlTextBox();
            this.TradeNameAddressFflCorrection = new Telerik.Reporting.HtmlTextBox();
            this.TransferNameCorrection = new Telerik.Reporting.HtmlTextBox();
            this.TransferorTitleCorrection = new Telerik.Reporting.HtmlTextBox();
            this.DispositionDateCorrection = new Telerik.Reporting.HtmlTextBox();
            this.pageFooterSection1 = new Telerik.Reporting.PageFooterSection();
            this.AuditPawnRedemption = new Telerik.Reporting.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeaderSection1
            // 
            this.pageHeaderSection1.Height = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.pageHeaderSection1.Name = "pageHeaderSection1";
            // 
            // detail
            // 
            this.detail.Height = Telerik.Reporting.Drawing.Unit.Inch(10.800000190734863D);
            this.detail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pictureBox1,
            this.MfgImporter1,
            this.Model1,
            this.Serial1,
            this.Type1,
            this.Caliber1,
            this.MfgImporter2,
            this.Model2,
            this.Serial2,
            this.Type2,
            this.Caliber2,
            this.MfgImporter3,
            this.Model3,
            this.Serial3,
            this.Type3,
            this.Caliber3,
            this.MfgImporter4,
            this.Model4,
            this.Serial4,
            this.Type4,
            this.Caliber4,
            this.GunCount,
            this.PawnLines,
            this.Pawn,
            this.TradeNameAddressFfl,
            this.TransferName,
            this.TransferorTitle,
            this.FflNote,
            this.PrivateParty,
            this.AuditManufacturerAndImporter1,
            this.AuditManufacturerAndImporter2,
            this.AuditManufacturerAndImporter3,
            this.AuditManufacturerAndImporter4,
            this.AuditModel4,
            this.AuditModel3,
            this.AuditModel2,
            this.AuditModel1,
            this.AuditSerialNumber1,
            this.AuditSerialNumber2,
            this.AuditSerialNumber3,
            this.AuditSerialNumber4,
            this.AuditType4,
            this.AuditType3,
            this.AuditType2,
            this.AuditType1,
            this.AuditTotalNumberFirearmsTransferred,
            this.AuditCaliberGauge4,
            this.AuditCaliberGauge3,
            this.AuditCaliberGauge2,
            this.AuditCaliberGauge1,
            this.AuditTransferorSellerTitle,
            this.AuditTransferorSellerSignature,
            this.AuditDateTransferred,
            this.DispositionDate,
            this.AuditTranferorSellerName,
            this.AuditForUseByLicensee,
            this.AuditPrivatePartyTransfer,
            this.AuditTradeCorporateNameAddress,
            this.pictureBox3,
            this.MfgImporter1Correction,
            this.Model1Correction,
            this.Serial1Correction,
            this.Type1Correction,
            this.MfgImporter2Correction,
            this.Model2Correction,
            this.Serial2Correction,
            this.Type2Correction,
            this.MfgImporter3Correction,
            this.Model3Correction,
            this.Serial3Correction,
            this.Type3Correction,
            this.MfgImporter4Correction,
            this.Model4Correction,
            this.Serial4Correction,
            this.Type4Correction,
            this.Caliber1Correction,
            this.Caliber2Correction,
            this.Caliber3Correction,
            this.Caliber4Correction,
            this.GunCountCorrection,
            this.PawnCorrection,
            this.PawnLinesCorrection,
            this.FflNoteCorrection,
            this.PrivatePartyCorrection,
            this.TradeNameAddressFflCorrection,
            this.TransferNameCorrection,
            this.TransferorTitleCorrection,
            this.DispositionDateCorrection,
            this.AuditPawnRedemption});
            this.detail.Name = "detail";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(3.941853719879873E-05D));
            this.pictureBox1.MimeType = "image/png";
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(8.499960899353027D), Telerik.Reporting.Drawing.Unit.Inch(10.699999809265137D));
            this.pictureBox1.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.ScaleProportional;
            this.pictureBox1.Value = ((object)(resources.GetObject("pictureBox1.Value")));
            // 
            // MfgImporter1
            // 
            this.MfgImporter1.CanGrow = false;
            formattingRule1.Filters.Add(new Telerik.Reporting.Filter("=Fields.MfgImporter1.Length", Telerik.Reporting.FilterOperator.GreaterThan, "75"));
            formattingRule1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.MfgImporter1.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule1});
            this.MfgImporter1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.376657098531723D), Telerik.Reporting.Drawing.Unit.Inch(1.2256944179534912D));
            this.MfgImporter1.Name = "MfgImporter1";
            this.MfgImporter1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.36788272857666D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.MfgImporter1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.MfgImporter1.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.MfgImporter1.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.MfgImporter1.Value = "=Fields.MfgImporter1";
            // 
            // Model1
            // 
            this.Model1.CanGrow = false;
            this.Model1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.7638890743255615D), Telerik.Reporting.Drawing.Unit.Inch(1.2256942987442017D));
            this.Model1.Name = "Model1";
            this.Model1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.8522570729255676D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.Model1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.Model1.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.Model1.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Model1.Value = "=Fields.Model1";
            // 
            // Serial1
            // 
            this.Serial1.CanGrow = false;
            this.Serial1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.6334915161132812D), Telerik.Reporting.Drawing.Unit.Inch(1.2256942987442017D));
            this.Serial1.Name = "Serial1";
            this.Serial1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.4843921661376953D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.Serial1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.Serial1.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.Serial1.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Serial1.Value = "=Fields.Serial1";
            // 
            // Type1
            // 
            this.Type1.CanGrow = false;
            this.Type1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.153458595275879D), Telerik.Reporting.Drawing.Unit.Inch(1.2256942987442017D));
            this.Type1.Name = "Type1";
            this.Type1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.2186737060546875D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.Type1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.Type1.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.Type1.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Type1.Value = "=Fields.Type1";
            // 
            // Caliber1
            // 
            this.Caliber1.CanGrow = false;
            this.Caliber1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.407894611358643D), Telerik.Reporting.Drawing.Unit.Inch(1.2256942987442017D));
            this.Caliber1.Name = "Caliber1";
            this.Caliber1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.8296881914138794D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.Caliber1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.Caliber1.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.Caliber1.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Caliber1.Value = "=Fields.Caliber1";
            // 
            // MfgImporter2
            // 
            this.MfgImporter2.Anchoring = Telerik.Reporting.AnchoringStyles.Left;
            this.MfgImporter2.CanGrow = false;
            formattingRule2.Filters.Add(new Telerik.Reporting.Filter("=Fields.MfgImporter2.Length", Telerik.Reporting.FilterOperator.GreaterThan, "75"));
            formattingRule2.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.MfgImporter2.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule2});
            this.MfgImporter2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.3767360746860504D), Telerik.Reporting.Drawing.Unit.Inch(1.4632738828659058D));
            this.MfgImporter2.Name = "MfgImporter2";
            this.MfgImporter2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.36788272857666D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.MfgImporter2.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.MfgImporter2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.MfgImporter2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.MfgImporter2.Value = "=Fields.MfgImporter2";
            // 
            // Model2
            // 
            this.Model2.CanGrow = false;
            this.Model2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.7638890743255615D), Telerik.Reporting.Drawing.Unit.Inch(1.4632738828659058D));
            this.Model2.Name = "Model2";
            this.Model2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.8522570729255676D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.Model2.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.Model2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.Model2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Model2.Value = "=Fields.Model2";
            // 
            // Serial2
            // 
            this.Serial2.CanGrow = false;
            this.Serial2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.6334915161132812D), Telerik.Reporting.Drawing.Unit.Inch(1.4632738828659058D));
            this.Serial2.Name = "Serial2";
            this.Serial2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.4843921661376953D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.Serial2.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.Serial2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.Serial2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Serial2.Value = "=Fields.Serial2";
            // 
            // Type2
            // 
            this.Type2.CanGrow = false;
            this.Type2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.153458595275879D), Telerik.Reporting.Drawing.Unit.Inch(1.4632738828659058D));
            this.Type2.Name = "Type2";
            this.Type2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.2186737060546875D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.Type2.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.Type2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.Type2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Type2.Value = "=Fields.Type2";
            // 
            // Caliber2
            // 
            this.Caliber2.CanGrow = false;
            this.Caliber2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.407894611358643D), Telerik.Reporting.Drawing.Unit.Inch(1.4632738828659058D));
            this.Caliber2.Name = "Caliber2";
            this.Caliber2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.8296881914138794D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.Caliber2.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.Caliber2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.Caliber2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Caliber2.Value = "=Fields.Caliber2";
            // 
            // MfgImporter3
            // 
            this.MfgImporter3.Anchoring = Telerik.Reporting.AnchoringStyles.Left;
            this.MfgImporter3.CanGrow = false;
            formattingRule3.Filters.Add(new Telerik.Reporting.Filter("=Fields.MfgImporter3.Length", Telerik.Reporting.FilterOperator.GreaterThan, "75"));
            formattingRule3.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.MfgImporter3.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule3});
            this.MfgImporter3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.3767360746860504D), Telerik.Reporting.Drawing.Unit.Inch(1.7100694179534912D));
            this.MfgImporter3.Name = "MfgImporter3";
            this.MfgImporter3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.36788272857666D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.MfgImporter3.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.MfgImporter3.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.MfgImporter3.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.MfgImporter3.Value = "=Fields.MfgImporter3";
            // 
            // Model3
            // 
            this.Model3.CanGrow = false;
            this.Model3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.7638890743255615D), Telerik.Reporting.Drawing.Unit.Inch(1.7100694179534912D));
            this.Model3.Name = "Model3";
            this.Model3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.8522570729255676D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.Model3.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.Model3.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.Model3.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Model3.Value = "=Fields.Model3";
            // 
            // Serial3
            // 
            this.Serial3.CanGrow = false;
            this.Serial3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.6334915161132812D), Telerik.Reporting.Drawing.Unit.Inch(1.7100694179534912D));
            this.Serial3.Name = "Serial3";
            this.Serial3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.4843921661376953D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.Serial3.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.Serial3.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.Serial3.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Serial3.Value = "=Fields.Serial3";
            // 
            // Type3
            // 
            this.Type3.CanGrow = false;
            this.Type3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.153458595275879D), Telerik.Reporting.Drawing.Unit.Inch(1.7100694179534912D));
            this.Type3.Name = "Type3";
            this.Type3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.2186737060546875D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.Type3.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.Type3.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.Type3.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Type3.Value = "=Fields.Type3";
            // 
            // Caliber3
            // 
            this.Caliber3.CanGrow = false;
            this.Caliber3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.407894611358643D), Telerik.Reporting.Drawing.Unit.Inch(1.7100694179534912D));
            this.Caliber3.Name = "Caliber3";
            this.Caliber3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.8296881914138794D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.Caliber3.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.Caliber3.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.Caliber3.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Caliber3.Value = "=Fields.Caliber3";
            // 
            // MfgImporter4
            // 
            this.MfgImporter4.Anchoring = Telerik.Reporting.AnchoringStyles.Left;
            this.MfgImporter4.CanGrow = false;
            formattingRule4.Filters.Add(new Telerik.Reporting.Filter("=Fields.MfgImporter4.Length", Telerik.Reporting.FilterOperator.GreaterThan, "75"));
            formattingRule4.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.MfgImporter4.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule4});
            this.MfgImporter4.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.376657098531723D), Telerik.Reporting.Drawing.Unit.Inch(1.9508529901504517D));
            this.MfgImporter4.Name = "MfgImporter4";
            this.MfgImporter4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.36788272857666D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.MfgImporter4.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.MfgImporter4.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.MfgImporter4.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.MfgImporter4.Value = "=Fields.MfgImporter4";
            // 
            // Model4
            // 
            this.Model4.CanGrow = false;
            this.Model4.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.7638890743255615D), Telerik.Reporting.Drawing.Unit.Inch(1.9508532285690308D));
            this.Model4.Name = "Model4";
            this.Model4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.8522570729255676D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.Model4.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.Model4.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.Model4.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Model4.Value = "=Fields.Model4";
            // 
            // Serial4
            // 
            this.Serial4.CanGrow = false;
            this.Serial4.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.6334915161132812D), Telerik.Reporting.Drawing.Unit.Inch(1.9508529901504517D));
            this.Serial4.Name = "Serial4";
            this.Serial4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.4843921661376953D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.Serial4.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.Serial4.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.Serial4.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Serial4.Value = "=Fields.Serial4";
            // 
            // Type4
            // 
            this.Type4.CanGrow = false;
            this.Type4.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.153458595275879D), Telerik.Reporting.Drawing.Unit.Inch(1.9508529901504517D));
            this.Type4.Name = "Type4";
            this.Type4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.2186737060546875D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.Type4.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.Type4.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.Type4.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Type4.Value = "=Fields.Type4";
            // 
            // Caliber4
            // 
            this.Caliber4.CanGrow = false;
            this.Caliber4.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.407894611358643D), Telerik.Reporting.Drawing.Unit.Inch(1.9508529901504517D));
            this.Caliber4.Name = "Caliber4";
            this.Caliber4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.8296881914138794D), Telerik.Reporting.Drawing.Unit.Inch(0.23923666775226593D));
            this.Caliber4.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.Caliber4.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.Caliber4.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Caliber4.Value = "=Fields.Caliber4";
            // 
            // GunCount
            // 
            this.GunCount.CanGrow = false;
            this.GunCount.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.446180820465088D), Telerik.Reporting.Drawing.Unit.Inch(2.546429395675659D));
            this.GunCount.Name = "GunCount";
            this.GunCount.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.2932302951812744D), Telerik.Reporting.Drawing.Unit.Inch(0.26398786902427673D));
            this.GunCount.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.GunCount.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.GunCount.Value = "=Fields.GunCount";
            // 
            // PawnLines
            // 
            this.PawnLines.CanGrow = false;
            this.PawnLines.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.310671329498291D), Telerik.Reporting.Drawing.Unit.Inch(2.5846238136291504D));
            this.PawnLines.Name = "PawnLines";
            this.PawnLines.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.8574663400650024D), Telerik.Reporting.Drawing.Unit.Inch(0.19107109308242798D));
            this.PawnLines.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.PawnLines.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.PawnLines.Value = "=Fields.PawnLines";
            // 
            // Pawn
            // 
            this.Pawn.CanGrow = false;
            this.Pawn.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.045136451721191D), Telerik.Reporting.Drawing.Unit.Inch(2.600893974304199D));
            this.Pawn.Name = "Pawn";
            this.Pawn.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.14999940991401672D), Telerik.Reporting.Drawing.Unit.Inch(0.15156269073486328D));
            this.Pawn.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Pawn.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Pawn.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Pawn.Value = "=Fields.Pawn";
            // 
            // TradeNameAddressFfl
            // 
            this.TradeNameAddressFfl.CanGrow = false;
            this.TradeNameAddressFfl.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.1180543899536133D), Telerik.Reporting.Drawing.Unit.Inch(3.3768882751464844D));
            this.TradeNameAddressFfl.Name = "TradeNameAddressFfl";
            this.TradeNameAddressFfl.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(5.105638027191162D), Telerik.Reporting.Drawing.Unit.Inch(0.5013906955718994D));
            this.TradeNameAddressFfl.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.TradeNameAddressFfl.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.TradeNameAddressFfl.Value = "=Fields.TradeNameAddressFfl";
            // 
            // TransferName
            // 
            this.TransferName.CanGrow = false;
            this.TransferName.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.26388877630233765D), Telerik.Reporting.Drawing.Unit.Inch(5.4618048667907715D));
            this.TransferName.Name = "TransferName";
            this.TransferName.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.647083282470703D), Telerik.Reporting.Drawing.Unit.Inch(0.253888875246048D));
            this.TransferName.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.TransferName.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.TransferName.Value = "=Fields.TransferName";
            // 
            // TransferorTitle
            // 
            this.TransferorTitle.CanGrow = false;
            this.TransferorTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.31702995300293D), Telerik.Reporting.Drawing.Unit.Inch(5.4618048667907715D));
            this.TransferorTitle.Name = "TransferorTitle";
            this.TransferorTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.6959123611450195D), Telerik.Reporting.Drawing.Unit.Inch(0.253888875246048D));
            this.TransferorTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.TransferorTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.TransferorTitle.Value = "=Fields.TransferTitle";
            // 
            // FflNote
            // 
            this.FflNote.CanGrow = false;
            this.FflNote.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.24999989569187164D), Telerik.Reporting.Drawing.Unit.Inch(2.8715288639068604D));
            this.FflNote.Name = "FflNote";
            this.FflNote.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(4.3853373527526855D), Telerik.Reporting.Drawing.Unit.Inch(0.3044505715370178D));
            this.FflNote.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.FflNote.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.FflNote.Value = "=Fields.FflNote";
            // 
            // PrivateParty
            // 
            this.PrivateParty.CanGrow = false;
            this.PrivateParty.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.045136451721191D), Telerik.Reporting.Drawing.Unit.Inch(2.961915969848633D));
            this.PrivateParty.Name = "PrivateParty";
            this.PrivateParty.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.14999940991401672D), Telerik.Reporting.Drawing.Unit.Inch(0.15156269073486328D));
            this.PrivateParty.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.PrivateParty.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.PrivateParty.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.PrivateParty.Value = "=Fields.PrivateParty";
            // 
            // AuditManufacturerAndImporter1
            // 
            this.AuditManufacturerAndImporter1.Action = new Telerik.Reporting.CustomAction();
            this.AuditManufacturerAndImporter1.CanGrow = false;
            this.AuditManufacturerAndImporter1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.6290881633758545D), Telerik.Reporting.Drawing.Unit.Inch(1.3321185111999512D));
            this.AuditManufacturerAndImporter1.Name = "AuditManufacturerAndImporter1";
            this.AuditManufacturerAndImporter1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditManufacturerAndImporter1.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditManufacturerAndImporter1.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditManufacturerAndImporter1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditManufacturerAndImporter1.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditManufacturerAndImporter1.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditManufacturerAndImporter1.Value = "";
            // 
            // AuditManufacturerAndImporter2
            // 
            this.AuditManufacturerAndImporter2.Action = new Telerik.Reporting.CustomAction();
            this.AuditManufacturerAndImporter2.CanGrow = false;
            this.AuditManufacturerAndImporter2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.6290881633758545D), Telerik.Reporting.Drawing.Unit.Inch(1.5711816549301147D));
            this.AuditManufacturerAndImporter2.Name = "AuditManufacturerAndImporter2";
            this.AuditManufacturerAndImporter2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditManufacturerAndImporter2.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditManufacturerAndImporter2.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditManufacturerAndImporter2.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditManufacturerAndImporter2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditManufacturerAndImporter2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditManufacturerAndImporter2.Value = "";
            // 
            // AuditManufacturerAndImporter3
            // 
            this.AuditManufacturerAndImporter3.Action = new Telerik.Reporting.CustomAction();
            this.AuditManufacturerAndImporter3.CanGrow = false;
            this.AuditManufacturerAndImporter3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.6290881633758545D), Telerik.Reporting.Drawing.Unit.Inch(1.8182296752929688D));
            this.AuditManufacturerAndImporter3.Name = "AuditManufacturerAndImporter3";
            this.AuditManufacturerAndImporter3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditManufacturerAndImporter3.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditManufacturerAndImporter3.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditManufacturerAndImporter3.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditManufacturerAndImporter3.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditManufacturerAndImporter3.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditManufacturerAndImporter3.Value = "";
            // 
            // AuditManufacturerAndImporter4
            // 
            this.AuditManufacturerAndImporter4.Action = new Telerik.Reporting.CustomAction();
            this.AuditManufacturerAndImporter4.CanGrow = false;
            this.AuditManufacturerAndImporter4.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.6290881633758545D), Telerik.Reporting.Drawing.Unit.Inch(2.0604166984558105D));
            this.AuditManufacturerAndImporter4.Name = "AuditManufacturerAndImporter4";
            this.AuditManufacturerAndImporter4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditManufacturerAndImporter4.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditManufacturerAndImporter4.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditManufacturerAndImporter4.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditManufacturerAndImporter4.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditManufacturerAndImporter4.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditManufacturerAndImporter4.Value = "";
            // 
            // AuditModel4
            // 
            this.AuditModel4.Action = new Telerik.Reporting.CustomAction();
            this.AuditModel4.CanGrow = false;
            this.AuditModel4.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.504940986633301D), Telerik.Reporting.Drawing.Unit.Inch(2.0604166984558105D));
            this.AuditModel4.Name = "AuditModel4";
            this.AuditModel4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditModel4.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditModel4.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditModel4.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditModel4.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditModel4.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditModel4.Value = "";
            // 
            // AuditModel3
            // 
            this.AuditModel3.Action = new Telerik.Reporting.CustomAction();
            this.AuditModel3.CanGrow = false;
            this.AuditModel3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.504940986633301D), Telerik.Reporting.Drawing.Unit.Inch(1.8182296752929688D));
            this.AuditModel3.Name = "AuditModel3";
            this.AuditModel3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditModel3.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditModel3.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditModel3.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditModel3.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditModel3.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditModel3.Value = "";
            // 
            // AuditModel2
            // 
            this.AuditModel2.Action = new Telerik.Reporting.CustomAction();
            this.AuditModel2.CanGrow = false;
            this.AuditModel2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.504940986633301D), Telerik.Reporting.Drawing.Unit.Inch(1.5711816549301147D));
            this.AuditModel2.Name = "AuditModel2";
            this.AuditModel2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditModel2.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditModel2.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditModel2.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditModel2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditModel2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditModel2.Value = "";
            // 
            // AuditModel1
            // 
            this.AuditModel1.Action = new Telerik.Reporting.CustomAction();
            this.AuditModel1.CanGrow = false;
            this.AuditModel1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.504940986633301D), Telerik.Reporting.Drawing.Unit.Inch(1.3338545560836792D));
            this.AuditModel1.Name = "AuditModel1";
            this.AuditModel1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditModel1.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditModel1.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditModel1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditModel1.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditModel1.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditModel1.Value = "";
            // 
            // AuditSerialNumber1
            // 
            this.AuditSerialNumber1.Action = new Telerik.Reporting.CustomAction();
            this.AuditSerialNumber1.CanGrow = false;
            this.AuditSerialNumber1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.999826908111572D), Telerik.Reporting.Drawing.Unit.Inch(1.3312503099441528D));
            this.AuditSerialNumber1.Name = "AuditSerialNumber1";
            this.AuditSerialNumber1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditSerialNumber1.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditSerialNumber1.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditSerialNumber1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditSerialNumber1.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditSerialNumber1.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditSerialNumber1.Value = "";
            // 
            // AuditSerialNumber2
            // 
            this.AuditSerialNumber2.Action = new Telerik.Reporting.CustomAction();
            this.AuditSerialNumber2.CanGrow = false;
            this.AuditSerialNumber2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.999826908111572D), Telerik.Reporting.Drawing.Unit.Inch(1.5755218267440796D));
            this.AuditSerialNumber2.Name = "AuditSerialNumber2";
            this.AuditSerialNumber2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditSerialNumber2.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditSerialNumber2.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditSerialNumber2.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditSerialNumber2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditSerialNumber2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditSerialNumber2.Value = "";
            // 
            // AuditSerialNumber3
            // 
            this.AuditSerialNumber3.Action = new Telerik.Reporting.CustomAction();
            this.AuditSerialNumber3.CanGrow = false;
            this.AuditSerialNumber3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.999826908111572D), Telerik.Reporting.Drawing.Unit.Inch(1.8199657201766968D));
            this.AuditSerialNumber3.Name = "AuditSerialNumber3";
            this.AuditSerialNumber3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditSerialNumber3.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditSerialNumber3.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditSerialNumber3.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditSerialNumber3.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditSerialNumber3.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditSerialNumber3.Value = "";
            // 
            // AuditSerialNumber4
            // 
            this.AuditSerialNumber4.Action = new Telerik.Reporting.CustomAction();
            this.AuditSerialNumber4.CanGrow = false;
            this.AuditSerialNumber4.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.999826908111572D), Telerik.Reporting.Drawing.Unit.Inch(2.0595486164093018D));
            this.AuditSerialNumber4.Name = "AuditSerialNumber4";
            this.AuditSerialNumber4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditSerialNumber4.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditSerialNumber4.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditSerialNumber4.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditSerialNumber4.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditSerialNumber4.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditSerialNumber4.Value = "";
            // 
            // AuditType4
            // 
            this.AuditType4.Action = new Telerik.Reporting.CustomAction();
            this.AuditType4.CanGrow = false;
            this.AuditType4.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.24809455871582D), Telerik.Reporting.Drawing.Unit.Inch(2.0578126907348633D));
            this.AuditType4.Name = "AuditType4";
            this.AuditType4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditType4.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditType4.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditType4.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditType4.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditType4.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditType4.Value = "";
            // 
            // AuditType3
            // 
            this.AuditType3.Action = new Telerik.Reporting.CustomAction();
            this.AuditType3.CanGrow = false;
            this.AuditType3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.24809455871582D), Telerik.Reporting.Drawing.Unit.Inch(1.8182296752929688D));
            this.AuditType3.Name = "AuditType3";
            this.AuditType3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditType3.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditType3.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditType3.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditType3.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditType3.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditType3.Value = "";
            // 
            // AuditType2
            // 
            this.AuditType2.Action = new Telerik.Reporting.CustomAction();
            this.AuditType2.CanGrow = false;
            this.AuditType2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.24809455871582D), Telerik.Reporting.Drawing.Unit.Inch(1.5711816549301147D));
            this.AuditType2.Name = "AuditType2";
            this.AuditType2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditType2.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditType2.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditType2.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditType2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditType2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditType2.Value = "";
            // 
            // AuditType1
            // 
            this.AuditType1.Action = new Telerik.Reporting.CustomAction();
            this.AuditType1.CanGrow = false;
            this.AuditType1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.24809455871582D), Telerik.Reporting.Drawing.Unit.Inch(1.3321185111999512D));
            this.AuditType1.Name = "AuditType1";
            this.AuditType1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditType1.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditType1.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditType1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditType1.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditType1.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditType1.Value = "";
            // 
            // AuditTotalNumberFirearmsTransferred
            // 
            this.AuditTotalNumberFirearmsTransferred.Action = new Telerik.Reporting.CustomAction();
            this.AuditTotalNumberFirearmsTransferred.CanGrow = false;
            this.AuditTotalNumberFirearmsTransferred.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.635416507720947D), Telerik.Reporting.Drawing.Unit.Inch(2.668924331665039D));
            this.AuditTotalNumberFirearmsTransferred.Name = "AuditTotalNumberFirearmsTransferred";
            this.AuditTotalNumberFirearmsTransferred.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditTotalNumberFirearmsTransferred.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditTotalNumberFirearmsTransferred.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditTotalNumberFirearmsTransferred.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditTotalNumberFirearmsTransferred.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditTotalNumberFirearmsTransferred.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditTotalNumberFirearmsTransferred.Value = "";
            // 
            // AuditCaliberGauge4
            // 
            this.AuditCaliberGauge4.Action = new Telerik.Reporting.CustomAction();
            this.AuditCaliberGauge4.CanGrow = false;
            this.AuditCaliberGauge4.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.133414268493652D), Telerik.Reporting.Drawing.Unit.Inch(2.0604166984558105D));
            this.AuditCaliberGauge4.Name = "AuditCaliberGauge4";
            this.AuditCaliberGauge4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditCaliberGauge4.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditCaliberGauge4.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditCaliberGauge4.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditCaliberGauge4.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditCaliberGauge4.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditCaliberGauge4.Value = "";
            // 
            // AuditCaliberGauge3
            // 
            this.AuditCaliberGauge3.Action = new Telerik.Reporting.CustomAction();
            this.AuditCaliberGauge3.CanGrow = false;
            this.AuditCaliberGauge3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.133414268493652D), Telerik.Reporting.Drawing.Unit.Inch(1.8182296752929688D));
            this.AuditCaliberGauge3.Name = "AuditCaliberGauge3";
            this.AuditCaliberGauge3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditCaliberGauge3.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditCaliberGauge3.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditCaliberGauge3.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditCaliberGauge3.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditCaliberGauge3.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditCaliberGauge3.Value = "";
            // 
            // AuditCaliberGauge2
            // 
            this.AuditCaliberGauge2.Action = new Telerik.Reporting.CustomAction();
            this.AuditCaliberGauge2.CanGrow = false;
            this.AuditCaliberGauge2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.133414268493652D), Telerik.Reporting.Drawing.Unit.Inch(1.5711816549301147D));
            this.AuditCaliberGauge2.Name = "AuditCaliberGauge2";
            this.AuditCaliberGauge2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditCaliberGauge2.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditCaliberGauge2.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditCaliberGauge2.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditCaliberGauge2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditCaliberGauge2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditCaliberGauge2.Value = "";
            // 
            // AuditCaliberGauge1
            // 
            this.AuditCaliberGauge1.Action = new Telerik.Reporting.CustomAction();
            this.AuditCaliberGauge1.CanGrow = false;
            this.AuditCaliberGauge1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.133414268493652D), Telerik.Reporting.Drawing.Unit.Inch(1.3321185111999512D));
            this.AuditCaliberGauge1.Name = "AuditCaliberGauge1";
            this.AuditCaliberGauge1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditCaliberGauge1.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditCaliberGauge1.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditCaliberGauge1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditCaliberGauge1.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditCaliberGauge1.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditCaliberGauge1.Value = "";
            // 
            // AuditTransferorSellerTitle
            // 
            this.AuditTransferorSellerTitle.Action = new Telerik.Reporting.CustomAction();
            this.AuditTransferorSellerTitle.CanGrow = false;
            this.AuditTransferorSellerTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.013020992279053D), Telerik.Reporting.Drawing.Unit.Inch(5.589931488037109D));
            this.AuditTransferorSellerTitle.Name = "AuditTransferorSellerTitle";
            this.AuditTransferorSellerTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditTransferorSellerTitle.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditTransferorSellerTitle.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditTransferorSellerTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditTransferorSellerTitle.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditTransferorSellerTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditTransferorSellerTitle.Value = "";
            // 
            // AuditTransferorSellerSignature
            // 
            this.AuditTransferorSellerSignature.Action = new Telerik.Reporting.CustomAction();
            this.AuditTransferorSellerSignature.CanGrow = false;
            this.AuditTransferorSellerSignature.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.135416507720947D), Telerik.Reporting.Drawing.Unit.Inch(5.589931011199951D));
            this.AuditTransferorSellerSignature.Name = "AuditTransferorSellerSignature";
            this.AuditTransferorSellerSignature.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditTransferorSellerSignature.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditTransferorSellerSignature.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditTransferorSellerSignature.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditTransferorSellerSignature.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditTransferorSellerSignature.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditTransferorSellerSignature.Value = "";
            // 
            // AuditDateTransferred
            // 
            this.AuditDateTransferred.Action = new Telerik.Reporting.CustomAction();
            this.AuditDateTransferred.CanGrow = false;
            this.AuditDateTransferred.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.124735832214355D), Telerik.Reporting.Drawing.Unit.Inch(5.584722995758057D));
            this.AuditDateTransferred.Name = "AuditDateTransferred";
            this.AuditDateTransferred.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditDateTransferred.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditDateTransferred.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditDateTransferred.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditDateTransferred.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditDateTransferred.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditDateTransferred.Value = "";
            // 
            // DispositionDate
            // 
            this.DispositionDate.CanGrow = false;
            this.DispositionDate.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.151041507720947D), Telerik.Reporting.Drawing.Unit.Inch(5.4618048667907715D));
            this.DispositionDate.Name = "DispositionDate";
            this.DispositionDate.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.0136209726333618D), Telerik.Reporting.Drawing.Unit.Inch(0.253888875246048D));
            this.DispositionDate.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.DispositionDate.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.DispositionDate.Value = "=Fields.DispositionDate";
            // 
            // AuditTranferorSellerName
            // 
            this.AuditTranferorSellerName.Action = new Telerik.Reporting.CustomAction();
            this.AuditTranferorSellerName.CanGrow = false;
            this.AuditTranferorSellerName.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.8830578327178955D), Telerik.Reporting.Drawing.Unit.Inch(5.5851569175720215D));
            this.AuditTranferorSellerName.Name = "AuditTranferorSellerName";
            this.AuditTranferorSellerName.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditTranferorSellerName.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditTranferorSellerName.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditTranferorSellerName.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditTranferorSellerName.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditTranferorSellerName.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditTranferorSellerName.Value = "";
            // 
            // AuditForUseByLicensee
            // 
            this.AuditForUseByLicensee.Action = new Telerik.Reporting.CustomAction();
            this.AuditForUseByLicensee.CanGrow = false;
            this.AuditForUseByLicensee.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.635416507720947D), Telerik.Reporting.Drawing.Unit.Inch(3.0335075855255127D));
            this.AuditForUseByLicensee.Name = "AuditForUseByLicensee";
            this.AuditForUseByLicensee.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditForUseByLicensee.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditForUseByLicensee.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditForUseByLicensee.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditForUseByLicensee.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditForUseByLicensee.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditForUseByLicensee.Value = "";
            // 
            // AuditPrivatePartyTransfer
            // 
            this.AuditPrivatePartyTransfer.Action = new Telerik.Reporting.CustomAction();
            this.AuditPrivatePartyTransfer.CanGrow = false;
            this.AuditPrivatePartyTransfer.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.133414268493652D), Telerik.Reporting.Drawing.Unit.Inch(3.031632661819458D));
            this.AuditPrivatePartyTransfer.Name = "AuditPrivatePartyTransfer";
            this.AuditPrivatePartyTransfer.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditPrivatePartyTransfer.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditPrivatePartyTransfer.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditPrivatePartyTransfer.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditPrivatePartyTransfer.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditPrivatePartyTransfer.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditPrivatePartyTransfer.Value = "";
            // 
            // AuditTradeCorporateNameAddress
            // 
            this.AuditTradeCorporateNameAddress.Action = new Telerik.Reporting.CustomAction();
            this.AuditTradeCorporateNameAddress.CanGrow = false;
            this.AuditTradeCorporateNameAddress.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.133414268493652D), Telerik.Reporting.Drawing.Unit.Inch(3.761960506439209D));
            this.AuditTradeCorporateNameAddress.Name = "AuditTradeCorporateNameAddress";
            this.AuditTradeCorporateNameAddress.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditTradeCorporateNameAddress.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditTradeCorporateNameAddress.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditTradeCorporateNameAddress.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditTradeCorporateNameAddress.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditTradeCorporateNameAddress.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditTradeCorporateNameAddress.Value = "";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.1180543899536133D), Telerik.Reporting.Drawing.Unit.Inch(5.4618048667907715D));
            this.pictureBox3.MimeType = "";
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.9253493547439575D), Telerik.Reporting.Drawing.Unit.Inch(0.253888875246048D));
            this.pictureBox3.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.Stretch;
            this.pictureBox3.Value = "=Fields.SellerSignature";
            // 
            // MfgImporter1Correction
            // 
            this.MfgImporter1Correction.CanGrow = false;
            formattingRule5.Filters.Add(new Telerik.Reporting.Filter("=Fields.MfgImporter1.Length", Telerik.Reporting.FilterOperator.GreaterThan, "75"));
            formattingRule5.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.MfgImporter1Correction.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule5});
            this.MfgImporter1Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.084205389022827D), Telerik.Reporting.Drawing.Unit.Inch(1.211806058883667D));
            this.MfgImporter1Correction.Name = "MfgImporter1Correction";
            this.MfgImporter1Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.MfgImporter1Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.MfgImporter1Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.MfgImporter1Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.MfgImporter1Correction.Value = "";
            // 
            // Model1Correction
            // 
            this.Model1Correction.CanGrow = false;
            this.Model1Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.962671995162964D), Telerik.Reporting.Drawing.Unit.Inch(1.211806058883667D));
            this.Model1Correction.Name = "Model1Correction";
            this.Model1Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.Model1Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Model1Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.Model1Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.Model1Correction.Value = "";
            // 
            // Serial1Correction
            // 
            this.Serial1Correction.CanGrow = false;
            this.Serial1Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.471334457397461D), Telerik.Reporting.Drawing.Unit.Inch(1.211806058883667D));
            this.Serial1Correction.Name = "Serial1Correction";
            this.Serial1Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.Serial1Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Serial1Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.Serial1Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.Serial1Correction.Value = "";
            // 
            // Type1Correction
            // 
            this.Type1Correction.CanGrow = false;
            this.Type1Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.716161727905273D), Telerik.Reporting.Drawing.Unit.Inch(1.211806058883667D));
            this.Type1Correction.Name = "Type1Correction";
            this.Type1Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.Type1Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Type1Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.Type1Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.Type1Correction.Value = "";
            // 
            // MfgImporter2Correction
            // 
            this.MfgImporter2Correction.Anchoring = Telerik.Reporting.AnchoringStyles.Left;
            this.MfgImporter2Correction.CanGrow = false;
            formattingRule6.Filters.Add(new Telerik.Reporting.Filter("=Fields.MfgImporter2.Length", Telerik.Reporting.FilterOperator.GreaterThan, "75"));
            formattingRule6.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.MfgImporter2Correction.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule6});
            this.MfgImporter2Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.084205389022827D), Telerik.Reporting.Drawing.Unit.Inch(1.4513880014419556D));
            this.MfgImporter2Correction.Name = "MfgImporter2Correction";
            this.MfgImporter2Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.MfgImporter2Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.MfgImporter2Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.MfgImporter2Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.MfgImporter2Correction.Value = "";
            // 
            // Model2Correction
            // 
            this.Model2Correction.CanGrow = false;
            this.Model2Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.962671995162964D), Telerik.Reporting.Drawing.Unit.Inch(1.4513880014419556D));
            this.Model2Correction.Name = "Model2Correction";
            this.Model2Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.Model2Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Model2Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.Model2Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.Model2Correction.Value = "";
            // 
            // Serial2Correction
            // 
            this.Serial2Correction.CanGrow = false;
            this.Serial2Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.471334457397461D), Telerik.Reporting.Drawing.Unit.Inch(1.4513880014419556D));
            this.Serial2Correction.Name = "Serial2Correction";
            this.Serial2Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.Serial2Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Serial2Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.Serial2Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.Serial2Correction.Value = "";
            // 
            // Type2Correction
            // 
            this.Type2Correction.CanGrow = false;
            this.Type2Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.716161727905273D), Telerik.Reporting.Drawing.Unit.Inch(1.4513880014419556D));
            this.Type2Correction.Name = "Type2Correction";
            this.Type2Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.Type2Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Type2Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.Type2Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.Type2Correction.Value = "";
            // 
            // MfgImporter3Correction
            // 
            this.MfgImporter3Correction.Anchoring = Telerik.Reporting.AnchoringStyles.Left;
            this.MfgImporter3Correction.CanGrow = false;
            formattingRule7.Filters.Add(new Telerik.Reporting.Filter("=Fields.MfgImporter3.Length", Telerik.Reporting.FilterOperator.GreaterThan, "75"));
            formattingRule7.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.MfgImporter3Correction.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule7});
            this.MfgImporter3Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.084205389022827D), Telerik.Reporting.Drawing.Unit.Inch(1.7013880014419556D));
            this.MfgImporter3Correction.Name = "MfgImporter3Correction";
            this.MfgImporter3Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.MfgImporter3Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.MfgImporter3Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.MfgImporter3Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.MfgImporter3Correction.Value = "";
            // 
            // Model3Correction
            // 
            this.Model3Correction.CanGrow = false;
            this.Model3Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.962671995162964D), Telerik.Reporting.Drawing.Unit.Inch(1.7013880014419556D));
            this.Model3Correction.Name = "Model3Correction";
            this.Model3Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.Model3Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Model3Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.Model3Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.Model3Correction.Value = "";
            // 
            // Serial3Correction
            // 
            this.Serial3Correction.CanGrow = false;
            this.Serial3Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.471334457397461D), Telerik.Reporting.Drawing.Unit.Inch(1.7013880014419556D));
            this.Serial3Correction.Name = "Serial3Correction";
            this.Serial3Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.Serial3Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Serial3Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.Serial3Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.Serial3Correction.Value = "";
            // 
            // Type3Correction
            // 
            this.Type3Correction.CanGrow = false;
            this.Type3Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.716161727905273D), Telerik.Reporting.Drawing.Unit.Inch(1.7013880014419556D));
            this.Type3Correction.Name = "Type3Correction";
            this.Type3Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.Type3Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Type3Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.Type3Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.Type3Correction.Value = "";
            // 
            // MfgImporter4Correction
            // 
            this.MfgImporter4Correction.Anchoring = Telerik.Reporting.AnchoringStyles.Left;
            this.MfgImporter4Correction.CanGrow = false;
            formattingRule8.Filters.Add(new Telerik.Reporting.Filter("=Fields.MfgImporter4.Length", Telerik.Reporting.FilterOperator.GreaterThan, "75"));
            formattingRule8.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.MfgImporter4Correction.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule8});
            this.MfgImporter4Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.084205389022827D), Telerik.Reporting.Drawing.Unit.Inch(1.9409713745117188D));
            this.MfgImporter4Correction.Name = "MfgImporter4Correction";
            this.MfgImporter4Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.MfgImporter4Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.MfgImporter4Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.MfgImporter4Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.MfgImporter4Correction.Value = "";
            // 
            // Model4Correction
            // 
            this.Model4Correction.CanGrow = false;
            this.Model4Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.962671995162964D), Telerik.Reporting.Drawing.Unit.Inch(1.9409713745117188D));
            this.Model4Correction.Name = "Model4Correction";
            this.Model4Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.Model4Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Model4Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.Model4Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.Model4Correction.Value = "";
            // 
            // Serial4Correction
            // 
            this.Serial4Correction.CanGrow = false;
            this.Serial4Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.471334457397461D), Telerik.Reporting.Drawing.Unit.Inch(1.9409713745117188D));
            this.Serial4Correction.Name = "Serial4Correction";
            this.Serial4Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.Serial4Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Serial4Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.Serial4Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.Serial4Correction.Value = "";
            // 
            // Type4Correction
            // 
            this.Type4Correction.CanGrow = false;
            this.Type4Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.716161727905273D), Telerik.Reporting.Drawing.Unit.Inch(1.9409713745117188D));
            this.Type4Correction.Name = "Type4Correction";
            this.Type4Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.Type4Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Type4Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.Type4Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.Type4Correction.Value = "";
            // 
            // Caliber1Correction
            // 
            this.Caliber1Correction.CanGrow = false;
            this.Caliber1Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.621548652648926D), Telerik.Reporting.Drawing.Unit.Inch(1.211805820465088D));
            this.Caliber1Correction.Name = "Caliber1Correction";
            this.Caliber1Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.Caliber1Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Caliber1Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.Caliber1Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.Caliber1Correction.Value = "";
            // 
            // Caliber2Correction
            // 
            this.Caliber2Correction.CanGrow = false;
            this.Caliber2Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.621548652648926D), Telerik.Reporting.Drawing.Unit.Inch(1.4513882398605347D));
            this.Caliber2Correction.Name = "Caliber2Correction";
            this.Caliber2Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.Caliber2Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Caliber2Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.Caliber2Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.Caliber2Correction.Value = "";
            // 
            // Caliber3Correction
            // 
            this.Caliber3Correction.CanGrow = false;
            this.Caliber3Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.621548652648926D), Telerik.Reporting.Drawing.Unit.Inch(1.7013882398605347D));
            this.Caliber3Correction.Name = "Caliber3Correction";
            this.Caliber3Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.Caliber3Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Caliber3Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.Caliber3Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.Caliber3Correction.Value = "";
            // 
            // Caliber4Correction
            // 
            this.Caliber4Correction.CanGrow = false;
            this.Caliber4Correction.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.621548652648926D), Telerik.Reporting.Drawing.Unit.Inch(1.9409716129302979D));
            this.Caliber4Correction.Name = "Caliber4Correction";
            this.Caliber4Correction.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.Caliber4Correction.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Caliber4Correction.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.Caliber4Correction.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.Caliber4Correction.Value = "";
            // 
            // GunCountCorrection
            // 
            this.GunCountCorrection.CanGrow = false;
            formattingRule9.Filters.Add(new Telerik.Reporting.Filter("=Fields.MfgImporter1.Length", Telerik.Reporting.FilterOperator.GreaterThan, "75"));
            formattingRule9.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.GunCountCorrection.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule9});
            this.GunCountCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.105906009674072D), Telerik.Reporting.Drawing.Unit.Inch(2.5568459033966064D));
            this.GunCountCorrection.Name = "GunCountCorrection";
            this.GunCountCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.GunCountCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.GunCountCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.GunCountCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.GunCountCorrection.Value = "";
            // 
            // PawnCorrection
            // 
            this.PawnCorrection.CanGrow = false;
            formattingRule10.Filters.Add(new Telerik.Reporting.Filter("=Fields.MfgImporter1.Length", Telerik.Reporting.FilterOperator.GreaterThan, "75"));
            formattingRule10.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.PawnCorrection.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule10});
            this.PawnCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.195214748382568D), Telerik.Reporting.Drawing.Unit.Inch(2.5568459033966064D));
            this.PawnCorrection.Name = "PawnCorrection";
            this.PawnCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.PawnCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.PawnCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.PawnCorrection.Value = "";
            // 
            // PawnLinesCorrection
            // 
            this.PawnLinesCorrection.CanGrow = false;
            formattingRule11.Filters.Add(new Telerik.Reporting.Filter("=Fields.MfgImporter1.Length", Telerik.Reporting.FilterOperator.GreaterThan, "75"));
            formattingRule11.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.PawnLinesCorrection.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule11});
            this.PawnLinesCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.701386451721191D), Telerik.Reporting.Drawing.Unit.Inch(2.5568459033966064D));
            this.PawnLinesCorrection.Name = "PawnLinesCorrection";
            this.PawnLinesCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.PawnLinesCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.PawnLinesCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.PawnLinesCorrection.Value = "";
            // 
            // FflNoteCorrection
            // 
            this.FflNoteCorrection.CanGrow = false;
            formattingRule12.Filters.Add(new Telerik.Reporting.Filter("=Fields.MfgImporter1.Length", Telerik.Reporting.FilterOperator.GreaterThan, "75"));
            formattingRule12.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.FflNoteCorrection.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule12});
            this.FflNoteCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.105906009674072D), Telerik.Reporting.Drawing.Unit.Inch(2.809025764465332D));
            this.FflNoteCorrection.Name = "FflNoteCorrection";
            this.FflNoteCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.FflNoteCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.FflNoteCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.FflNoteCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.FflNoteCorrection.Value = "";
            // 
            // PrivatePartyCorrection
            // 
            this.PrivatePartyCorrection.CanGrow = false;
            formattingRule13.Filters.Add(new Telerik.Reporting.Filter("=Fields.MfgImporter1.Length", Telerik.Reporting.FilterOperator.GreaterThan, "75"));
            formattingRule13.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.PrivatePartyCorrection.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule13});
            this.PrivatePartyCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.195215225219727D), Telerik.Reporting.Drawing.Unit.Inch(2.90625D));
            this.PrivatePartyCorrection.Name = "PrivatePartyCorrection";
            this.PrivatePartyCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.PrivatePartyCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.PrivatePartyCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.PrivatePartyCorrection.Value = "";
            // 
            // TradeNameAddressFflCorrection
            // 
            this.TradeNameAddressFflCorrection.CanGrow = false;
            formattingRule14.Filters.Add(new Telerik.Reporting.Filter("=Fields.MfgImporter1.Length", Telerik.Reporting.FilterOperator.GreaterThan, "75"));
            formattingRule14.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.TradeNameAddressFflCorrection.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule14});
            this.TradeNameAddressFflCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.701386451721191D), Telerik.Reporting.Drawing.Unit.Inch(3.2935564517974854D));
            this.TradeNameAddressFflCorrection.Name = "TradeNameAddressFflCorrection";
            this.TradeNameAddressFflCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.TradeNameAddressFflCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.TradeNameAddressFflCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.TradeNameAddressFflCorrection.Value = "";
            // 
            // TransferNameCorrection
            // 
            this.TransferNameCorrection.CanGrow = false;
            formattingRule15.Filters.Add(new Telerik.Reporting.Filter("=Fields.MfgImporter1.Length", Telerik.Reporting.FilterOperator.GreaterThan, "75"));
            formattingRule15.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.TransferNameCorrection.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule15});
            this.TransferNameCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.353543996810913D), Telerik.Reporting.Drawing.Unit.Inch(5.4618048667907715D));
            this.TransferNameCorrection.Name = "TransferNameCorrection";
            this.TransferNameCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.TransferNameCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.TransferNameCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.TransferNameCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.TransferNameCorrection.Value = "";
            // 
            // TransferorTitleCorrection
            // 
            this.TransferorTitleCorrection.CanGrow = false;
            formattingRule16.Filters.Add(new Telerik.Reporting.Filter("=Fields.MfgImporter1.Length", Telerik.Reporting.FilterOperator.GreaterThan, "75"));
            formattingRule16.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.TransferorTitleCorrection.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule16});
            this.TransferorTitleCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.4835076332092285D), Telerik.Reporting.Drawing.Unit.Inch(5.4618048667907715D));
            this.TransferorTitleCorrection.Name = "TransferorTitleCorrection";
            this.TransferorTitleCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.TransferorTitleCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.TransferorTitleCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.TransferorTitleCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.TransferorTitleCorrection.Value = "";
            // 
            // DispositionDateCorrection
            // 
            this.DispositionDateCorrection.CanGrow = false;
            formattingRule17.Filters.Add(new Telerik.Reporting.Filter("=Fields.MfgImporter1.Length", Telerik.Reporting.FilterOperator.GreaterThan, "75"));
            formattingRule17.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.DispositionDateCorrection.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule17});
            this.DispositionDateCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.701385974884033D), Telerik.Reporting.Drawing.Unit.Inch(5.4618048667907715D));
            this.DispositionDateCorrection.Name = "DispositionDateCorrection";
            this.DispositionDateCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.DispositionDateCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.DispositionDateCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.DispositionDateCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.DispositionDateCorrection.Value = "";
            // 
            // pageFooterSection1
            // 
            this.pageFooterSection1.Height = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.pageFooterSection1.Name = "pageFooterSection1";
            // 
            // AuditPawnRedemption
            // 
            this.AuditPawnRedemption.Action = new Telerik.Reporting.CustomAction();
            this.AuditPawnRedemption.CanGrow = false;
            this.AuditPawnRedemption.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.138886451721191D), Telerik.Reporting.Drawing.Unit.Inch(2.6736180782318115D));
            this.AuditPawnRedemption.Name = "AuditPawnRedemption";
            this.AuditPawnRedemption.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditPawnRedemption.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditPawnRedemption.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditPawnRedemption.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditPawnRedemption.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditPawnRedemption.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditPawnRedemption.Value = "";
            // 
            // Form4473Page3
            // 
            this.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pageHeaderSection1,
            this.detail,
            this.pageFooterSection1});
            this.Name = "Form4473Page3";
            this.PageSettings.Margins = new Telerik.Reporting.Drawing.MarginsU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            styleRule1.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.TextItemBase)),
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.HtmlTextBox))});
            styleRule1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Point(2D);
            styleRule1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Point(2D);
            this.StyleSheet.AddRange(new Telerik.Reporting.Drawing.StyleRule[] {
            styleRule1});
            this.Width = Telerik.Reporting.Drawing.Unit.Inch(8.510376930236816D);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        /// <summary>
        /// The header and footer sections have zero height, so the detail section alone fills the
        /// page.
        /// </summary>
        private Telerik.Reporting.PageHeaderSection pageHeaderSection1;
        /// <summary>
        /// The detail section is 10.8 inches tall and is named "detail", the name the constructor
        /// looks up.
        /// </summary>
        private Telerik.Reporting.DetailSection detail;
        /// <summary>
        /// Has zero height like the header, so it adds nothing below the detail section.
        /// </summary>
        private Telerik.Reporting.PageFooterSection pageFooterSection1;
        /// <summary>
        /// Full-page background image read from the report resources as PNG, about 8.5 by 10.7
        /// inches and scaled proportionally, so every box is placed over it by inch offsets.
        /// </summary>
        private Telerik.Reporting.PictureBox pictureBox1;
        /// <summary>
        /// Data boxes for the four firearm lines, five columns each, all with CanGrow off, so
        /// overlong text is clipped at the fixed box height.
        /// </summary>
        private Telerik.Reporting.HtmlTextBox MfgImporter1;
        private Telerik.Reporting.HtmlTextBox Model1;
        private Telerik.Reporting.HtmlTextBox Serial1;
        private Telerik.Reporting.HtmlTextBox Type1;
        private Telerik.Reporting.HtmlTextBox Caliber1;
        /// <summary>
        /// Like MfgImporter1, each manufacturer box has a designer rule that drops its font to 5
        /// points when the bound field is longer than 75 characters; the model, serial, type and
        /// caliber boxes have no such rule.
        /// </summary>
        private Telerik.Reporting.HtmlTextBox MfgImporter2;
        private Telerik.Reporting.HtmlTextBox Model2;
        private Telerik.Reporting.HtmlTextBox Serial2;
        private Telerik.Reporting.HtmlTextBox Type2;
        private Telerik.Reporting.HtmlTextBox Caliber2;
        private Telerik.Reporting.HtmlTextBox MfgImporter3;
        private Telerik.Reporting.HtmlTextBox Model3;
        private Telerik.Reporting.HtmlTextBox Serial3;
        private Telerik.Reporting.HtmlTextBox Type3;
        private Telerik.Reporting.HtmlTextBox Caliber3;
        private Telerik.Reporting.HtmlTextBox MfgImporter4;
        private Telerik.Reporting.HtmlTextBox Model4;
        private Telerik.Reporting.HtmlTextBox Serial4;
        private Telerik.Reporting.HtmlTextBox Type4;
        private Telerik.Reporting.HtmlTextBox Caliber4;
        /// <summary>
        /// The count, pawn, licensee-note, name, title and private-party boxes are written by
        /// FindAuditForString or FindAuditForCheckbox.
        /// </summary>
        private Telerik.Reporting.HtmlTextBox GunCount;
        /// <summary>
        /// About 0.86 by 0.19 inch at 8 points, beside the pawn mark on the same row.
        /// </summary>
        private Telerik.Reporting.HtmlTextBox PawnLines;
        /// <summary>
        /// A 0.15-inch square, centred at 7 points, sized for a single mark written by
        /// FindAuditForCheckbox.
        /// </summary>
        private Telerik.Reporting.HtmlTextBox Pawn;
        /// <summary>
        /// The only tall data box, about 0.5 inch high, and top-aligned so the text starts at the
        /// top.
        /// </summary>
        private Telerik.Reporting.HtmlTextBox TradeNameAddressFfl;
        private Telerik.Reporting.HtmlTextBox TransferName;
        private Telerik.Reporting.HtmlTextBox TransferorTitle;
        private Telerik.Reporting.HtmlTextBox FflNote;
        /// <summary>
        /// Same size and left offset as Pawn, placed lower on the page, and also written as a raw
        /// mark.
        /// </summary>
        private Telerik.Reporting.HtmlTextBox PrivateParty;
        /// <summary>
        /// Small square review boxes, one per audited field, each given an "X", a red border and a
        /// custom action by AddCustomParameters, or removed when there is no review list.
        /// </summary>
        private Telerik.Reporting.TextBox AuditManufacturerAndImporter1;
        /// <summary>
        /// Each review box is about 0.12 inch square with 6-point centred text, just large enough
        /// for the "X".
        /// </summary>
        private Telerik.Reporting.TextBox AuditModel1;
        private Telerik.Reporting.TextBox AuditSerialNumber1;
        private Telerik.Reporting.TextBox AuditType1;
        private Telerik.Reporting.TextBox AuditCaliberGauge1;
        private Telerik.Reporting.TextBox AuditCaliberGauge2;
        private Telerik.Reporting.TextBox AuditCaliberGauge3;
        private Telerik.Reporting.TextBox AuditCaliberGauge4;
        private Telerik.Reporting.TextBox AuditManufacturerAndImporter2;
        private Telerik.Reporting.TextBox AuditManufacturerAndImporter3;
        private Telerik.Reporting.TextBox AuditManufacturerAndImporter4;
        private Telerik.Reporting.TextBox AuditModel4;
        private Telerik.Reporting.TextBox AuditModel3;
        private Telerik.Reporting.TextBox AuditModel2;
        private Telerik.Reporting.TextBox AuditSerialNumber2;
        private Telerik.Reporting.TextBox AuditSerialNumber3;
        private Telerik.Reporting.TextBox AuditSerialNumber4;
        private Telerik.Reporting.TextBox AuditType4;
        private Telerik.Reporting.TextBox AuditType3;
        private Telerik.Reporting.TextBox AuditType2;
        /// <summary>
        /// Sits at the right edge in the Box 32 row; its action carries the private-party value
        /// under the empty key.
        /// </summary>
        private Telerik.Reporting.TextBox AuditPrivatePartyTransfer;
        private Telerik.Reporting.TextBox AuditTotalNumberFirearmsTransferred;
        private Telerik.Reporting.TextBox AuditForUseByLicensee;
        private Telerik.Reporting.TextBox AuditTradeCorporateNameAddress;
        /// <summary>
        /// The review box for Box 34; its name is used as spelled here, both in the Items
        /// collection and by RemoveByKey.
        /// </summary>
        private Telerik.Reporting.TextBox AuditTranferorSellerName;
        /// <summary>
        /// Its action value is the literal "Signature", not a model field, and no correction box
        /// pairs with it.
        /// </summary>
        private Telerik.Reporting.TextBox AuditTransferorSellerSignature;
        private Telerik.Reporting.TextBox AuditTransferorSellerTitle;
        private Telerik.Reporting.TextBox AuditDateTransferred;
        /// <summary>
        /// DispositionDate is bound like the other data boxes, while pictureBox3 takes the seller
        /// signature image from the field expression and stretches it to its box.
        /// </summary>
        private Telerik.Reporting.HtmlTextBox DispositionDate;
        /// <summary>
        /// Sits in the name row at 3.12 inches, about 1.93 inches wide; the empty MimeType leaves
        /// the image format to the bound data.
        /// </summary>
        private Telerik.Reporting.PictureBox pictureBox3;
        /// <summary>
        /// Correction boxes in 5-point type sit above their data boxes and stay empty unless a
        /// changed field has a matching audit record.
        /// </summary>
        private Telerik.Reporting.HtmlTextBox MfgImporter1Correction;
        /// <summary>
        /// Each correction box is about 0.65 by 0.095 inch at 5 points, sized for an
        /// initials-and-date stamp.
        /// </summary>
        private Telerik.Reporting.HtmlTextBox Model1Correction;
        private Telerik.Reporting.HtmlTextBox Serial1Correction;
        private Telerik.Reporting.HtmlTextBox Type1Correction;
        private Telerik.Reporting.HtmlTextBox MfgImporter2Correction;
        private Telerik.Reporting.HtmlTextBox Model2Correction;
        private Telerik.Reporting.HtmlTextBox Serial2Correction;
        private Telerik.Reporting.HtmlTextBox Type2Correction;
        private Telerik.Reporting.HtmlTextBox MfgImporter3Correction;
        private Telerik.Reporting.HtmlTextBox Model3Correction;
        private Telerik.Reporting.HtmlTextBox Serial3Correction;
        private Telerik.Reporting.HtmlTextBox Type3Correction;
        private Telerik.Reporting.HtmlTextBox MfgImporter4Correction;
        private Telerik.Reporting.HtmlTextBox Model4Correction;
        private Telerik.Reporting.HtmlTextBox Serial4Correction;
        private Telerik.Reporting.HtmlTextBox Type4Correction;
        private Telerik.Reporting.HtmlTextBox Caliber1Correction;
        private Telerik.Reporting.HtmlTextBox Caliber2Correction;
        private Telerik.Reporting.HtmlTextBox Caliber3Correction;
        private Telerik.Reporting.HtmlTextBox Caliber4Correction;
        private Telerik.Reporting.HtmlTextBox GunCountCorrection;
        /// <summary>
        /// PawnCorrection and PrivatePartyCorrection set no text alignment and start just right of
        /// their 0.15-inch mark boxes, so a stamp reads from the mark outward.
        /// </summary>
        private Telerik.Reporting.HtmlTextBox PawnCorrection;
        private Telerik.Reporting.HtmlTextBox PawnLinesCorrection;
        private Telerik.Reporting.HtmlTextBox FflNoteCorrection;
        private Telerik.Reporting.HtmlTextBox PrivatePartyCorrection;
        /// <summary>
        /// Also set no alignment; it sits at the top right of the address box, above the multi-line
        /// text.
        /// </summary>
        private Telerik.Reporting.HtmlTextBox TradeNameAddressFflCorrection;
        private Telerik.Reporting.HtmlTextBox TransferNameCorrection;
        private Telerik.Reporting.HtmlTextBox TransferorTitleCorrection;
        /// <summary>
        /// The last correction box, at the right end of the name, title and date row.
        /// </summary>
        private Telerik.Reporting.HtmlTextBox DispositionDateCorrection;
        /// <summary>
        /// Review box for Box 30, whose action carries both the pawn flag and the pawn line
        /// numbers.
        /// </summary>
        private Telerik.Reporting.TextBox AuditPawnRedemption;
    }
}
