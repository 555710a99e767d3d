/*
 * Lays out one row per firearm on a letter-size page under a stretched header image. Each row
 * binds maker or importer, model, serial, type, caliber and a line label to data fields, with a
 * small corrected value printed at the top right of each cell. The constructor builds the layout,
 * finds the detail section, then calls BindAuditFields, which passes each of the five audit boxes
 * through AddCustomParameters. With a review list, each box is outlined in red and given a click
 * action; without one, the boxes are taken out of the detail section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AxisBusinessService.Model.Firearms;
using Form4473Model = Axis.WPF.Common.Reports.Form4473Model;
namespace Axis.WPF.Common.Reports
{
    /// <summary>
    /// Summary description for Form4473Page7.
    /// </summary>
    public class Form4473Page7 : Telerik.Reporting.Report
    {
        /// <summary>
        /// Builds a letter-size report whose detail band repeats once per data row and whose five
        /// audit boxes are set up once, during construction, based on the model it is given. The
        /// constructor stores the model and reads its review list. It then runs the layout code and
        /// looks up the detail section by name, so later removals have a target. BindAuditFields
        /// sends each audit box through the string overload of AddCustomParameters, which only
        /// wraps the value into a list for the list overload. The list overload either deletes the
        /// box from the detail section by its Name or styles it and attaches a new CustomAction.
        /// </summary>
        private readonly Telerik.Reporting.DetailSection _detailSection;
        /// <summary>
        /// AuditVisible reads this field on every call, so its value when BindAuditFields runs
        /// decides each box's fate. The constructor fills it from the model's E4473Reviews.
        /// </summary>
        public IEnumerable<E4473ReviewModel> E4473ReviewList;
        private readonly Form4473Model _e4473;
        /// <summary>
        /// True only when the supplied model exists and its Original4473 is non-null.
        /// </summary>
        private readonly bool _isOriginalPresent;

        private Telerik.Reporting.PageHeaderSection pageHeaderSection1;
        private Telerik.Reporting.DetailSection detail;
        private Telerik.Reporting.PageFooterSection pageFooterSection1;
        private Telerik.Reporting.PictureBox pictureBox1;
        private Telerik.Reporting.HtmlTextBox MfgImporter;
        private Telerik.Reporting.HtmlTextBox Model;
        private Telerik.Reporting.HtmlTextBox FirearmType;
        private Telerik.Reporting.HtmlTextBox Caliber;
        private Telerik.Reporting.HtmlTextBox LineString;
        private Telerik.Reporting.HtmlTextBox Serial;
        private Telerik.Reporting.TextBox AuditManufacturerAndImporter;
        private Telerik.Reporting.TextBox AuditModel;
        private Telerik.Reporting.TextBox AuditSerialNumber;
        private Telerik.Reporting.TextBox AuditType;
        private Telerik.Reporting.TextBox AuditCaliberGauge;
        private Telerik.Reporting.TextBox MfgImporterCorrection;
        private Telerik.Reporting.TextBox ModelCorrection;
        private Telerik.Reporting.TextBox SerialCorrection;
        private Telerik.Reporting.TextBox TypeCorrection;
        private Telerik.Reporting.TextBox CaliberCorrection;

        /// <summary>
        /// True for any non-null list, including an empty one. A null model leaves it false.
        /// </summary>
        private bool AuditVisible => E4473ReviewList != null;
        /// <summary>
        /// Applied to the text and to each of the four border sides of every kept audit box.
        /// </summary>
        private readonly System.Drawing.Color _reviewBoxColor = System.Drawing.Color.Red;

        /// <summary>
        /// With the default null model, the review list stays null, so AuditVisible is false and
        /// all five audit boxes are removed from the detail section.
        /// </summary>
        public Form4473Page7(Form4473Model e4473 = null)
        {
            _e4473 = e4473;
            E4473ReviewList = e4473?.E4473Reviews;
            _isOriginalPresent = _e4473?.Original4473 != null;
            E4473ReviewList = e4473?.E4473Reviews;
            // Must run first: the detail section and audit boxes exist only after this, so the
            // lookup and the binding below depend on it.
            InitializeComponent();
            // If no item named detail is found, this stays null and hidden audit boxes are left in
            // place instead of removed.
            _detailSection = Items.FirstOrDefault(x => x.Name == "detail") as Telerik.Reporting.DetailSection;
            // Has to follow the detail-section lookup, because the removal path in
            // AddCustomParameters goes through _detailSection.
            BindAuditFields();
        }

        /// <summary>
        /// Visibility is decided once here. Removed boxes are never re-added, so setting
        /// E4473ReviewList afterwards does not bring them back.
        /// </summary>
        public void BindAuditFields()
        {
            // Arguments in order are the box, the expression naming the audited field, the
            // expression for the shown value, and the expression for the review row's id.
            AddCustomParameters(AuditManufacturerAndImporter, "=Fields.AuditManufacturerAndImporterField",
                "=Fields.MfgImporter", "=Fields.AuditManufacturerAndImporterId");
            AddCustomParameters(AuditModel, "=Fields.AuditModelField", "=Fields.Model", "=Fields.AuditModelId");
            AddCustomParameters(AuditSerialNumber, "=Fields.AuditSerialNumberField", "=Fields.Serial",
                "=Fields.AuditSerialNumberId");
            AddCustomParameters(AuditType, "=Fields.AuditTypeField", "=Fields.Type", "=Fields.AuditTypeId");
            AddCustomParameters(AuditCaliberGauge, "=Fields.AuditCaliberGaugeField", "=Fields.Caliber",
                "=Fields.AuditCaliberGaugeId");
        }

        private void AddCustomParameters(Telerik.Reporting.TextBox auditBox, string field, string value, string id)
        {
            // Wraps the single value under an empty-string key. For AuditModel the action gets
            // AuditField = =Fields.AuditModelField, e4473ReviewId = =Fields.AuditModelId, "" =
            // =Fields.Model and IsAudit = =Fields.AuditModel.
            AddCustomParameters(auditBox, field, new List<Tuple<string, string>> { new Tuple<string, string>(string.Empty, value) }, id);

        }

        private void AddCustomParameters(Telerik.Reporting.TextBox auditBox, string field, IEnumerable<Tuple<string, string>> value, string id)
        {
            // Removal uses the box's Name as the key. That works only because each audit box's
            // Name in InitializeComponent matches its field name.
            if (!AuditVisible)
            {
                _detailSection?.Items.RemoveByKey(auditBox.Name);
                return;
            }
            // Only kept boxes reach this point, so red styling and the click action always go
            // together.
            auditBox.Style.Color = _reviewBoxColor;
            auditBox.Style.BorderColor.Bottom = _reviewBoxColor;
            auditBox.Style.BorderColor.Top = _reviewBoxColor;
            auditBox.Style.BorderColor.Left = _reviewBoxColor;
            auditBox.Style.BorderColor.Right = _reviewBoxColor;

            // Replaces the empty action the layout attached, so a click handler sees these
            // parameters only after binding.
            var customAction=new Telerik.Reporting.CustomAction();
            // These two keys always come first, and the value pairs follow in list order.
            customAction.Parameters.Add("AuditField", field);
            customAction.Parameters.Add("e4473ReviewId", id);
            foreach (var item in value)
            {
                // Item1 is used as the parameter key. Through the single-value overload that key
                // is the empty string.
                customAction.Parameters.Add(item.Item1, item.Item2);
            }
            // Passes the same Value expression string that fills the box.
            customAction.Parameters.Add("IsAudit", auditBox.Value);
            // Overwrites the placeholder action from the layout, so all five boxes end up with
            // their own parameter sets.
            auditBox.Action = customAction;
        }

        /// <summary>
        /// Each detail row is about 0.24 inch tall. Correction boxes sit right-aligned over the top
        /// of their cells, and each 0.12-inch audit box sits at the lower right of its column.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form4473Page7));
            Telerik.Reporting.CustomAction customAction1 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction2 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction3 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction4 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction5 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.Drawing.StyleRule styleRule1 = new Telerik.Reporting.Drawing.StyleRule();
            this.pageHeaderSection1 = new Telerik.Reporting.PageHeaderSection();
            this.pictureBox1 = new Telerik.Reporting.PictureBox();
            this.detail = new Telerik.Reporting.DetailSection();
            this.MfgImporter = new Telerik.Reporting.HtmlTextBox();
            this.Model = new Telerik.Reporting.HtmlTextBox();
            this.Serial = new Telerik.Reporting.HtmlTextBox();
            this.FirearmType = new Telerik.Reporting.HtmlTextBox();
            this.Caliber = new Telerik.Reporting.HtmlTextBox();
            this.LineString = new Telerik.Reporting.HtmlTextBox();
            this.AuditManufacturerAndImporter = new Telerik.Reporting.TextBox();
            this.AuditModel = new Telerik.Reporting.TextBox();
            this.AuditSerialNumber = new Telerik.Reporting.TextBox();
            this.AuditType = new Telerik.Reporting.TextBox();
            this.AuditCaliberGauge = new Telerik.Reporting.TextBox();
            this.pageFooterSection1 = new Telerik.Reporting.PageFooterSection();
            this.CaliberCorrection = new Telerik.Reporting.TextBox();
            this.TypeCorrection = new Telerik.Reporting.TextBox();
            this.SerialCorrection = new Telerik.Reporting.TextBox();
            this.ModelCorrection = new Telerik.Reporting.TextBox();
            this.MfgImporterCorrection = new Telerik.Reporting.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeaderSection1
            // 
            this.pageHeaderSection1.Height = Telerik.Reporting.Drawing.Unit.Inch(1.2400000095367432D);
            this.pageHeaderSection1.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pictureBox1});
            this.pageHeaderSection1.Name = "pageHeaderSection1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(3.933906555175781E-05D));
            this.pictureBox1.MimeType = "image/jpeg";
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(8.1000003814697266D), Telerik.Reporting.Drawing.Unit.Inch(1.2400000095367432D));
            this.pictureBox1.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.Stretch;
            this.pictureBox1.Value = resources.GetObject("pictureBox1.Value");
            // 
            // detail
            // 
            this.detail.Height = Telerik.Reporting.Drawing.Unit.Inch(0.2392367273569107D);
            this.detail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.MfgImporter,
            this.Model,
            this.Serial,
            this.FirearmType,
            this.Caliber,
            this.LineString,
            this.AuditManufacturerAndImporter,
            this.AuditModel,
            this.AuditSerialNumber,
            this.AuditType,
            this.AuditCaliberGauge,
            this.MfgImporterCorrection,
            this.ModelCorrection,
            this.SerialCorrection,
            this.TypeCorrection,
            this.CaliberCorrection});
            this.detail.Name = "detail";
            // 
            // MfgImporter
            // 
            this.MfgImporter.CanGrow = false;
            this.MfgImporter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.41999998688697815D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.MfgImporter.Name = "MfgImporter";
            this.MfgImporter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.0399999618530273D), Telerik.Reporting.Drawing.Unit.Inch(0.23000000417232513D));
            this.MfgImporter.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.MfgImporter.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.MfgImporter.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.MfgImporter.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.MfgImporter.Value = "=Fields.ReportMfgImporter";
            // 
            // Model
            // 
            this.Model.CanGrow = false;
            this.Model.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.454791784286499D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.Model.Name = "Model";
            this.Model.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.99809056520462036D), Telerik.Reporting.Drawing.Unit.Inch(0.22882001101970673D));
            this.Model.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.Model.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.Model.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Model.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Model.Value = "=Fields.ReportModel";
            // 
            // Serial
            // 
            this.Serial.CanGrow = false;
            this.Serial.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.454791784286499D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.Serial.Name = "Serial";
            this.Serial.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.5093753337860107D), Telerik.Reporting.Drawing.Unit.Inch(0.22882001101970673D));
            this.Serial.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.Serial.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.Serial.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Serial.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Serial.Value = "=Fields.ReportSerial";
            // 
            // FirearmType
            // 
            this.FirearmType.CanGrow = false;
            this.FirearmType.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.96999979019165D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.FirearmType.Name = "FirearmType";
            this.FirearmType.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.2098960876464844D), Telerik.Reporting.Drawing.Unit.Inch(0.22882001101970673D));
            this.FirearmType.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.FirearmType.Style.BorderStyle.Right = Telerik.Reporting.Drawing.BorderType.Solid;
            this.FirearmType.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.FirearmType.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.FirearmType.Value = "=Fields.ReportType";
            // 
            // Caliber
            // 
            this.Caliber.CanGrow = false;
            this.Caliber.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.179999828338623D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.Caliber.Name = "Caliber";
            this.Caliber.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.87135440111160278D), Telerik.Reporting.Drawing.Unit.Inch(0.22882001101970673D));
            this.Caliber.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.Caliber.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.Caliber.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Caliber.Value = "=Fields.ReportCaliber";
            // 
            // LineString
            // 
            this.LineString.CanGrow = false;
            this.LineString.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.27000001072883606D), Telerik.Reporting.Drawing.Unit.Inch(0.02083333395421505D));
            this.LineString.Name = "LineString";
            this.LineString.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1488715261220932D), Telerik.Reporting.Drawing.Unit.Inch(0.20798662304878235D));
            this.LineString.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.LineString.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.LineString.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.LineString.Value = "=Fields.LineString";
            // 
            // AuditManufacturerAndImporter
            // 
            this.AuditManufacturerAndImporter.Action = customAction1;
            this.AuditManufacturerAndImporter.CanGrow = false;
            this.AuditManufacturerAndImporter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.340277671813965D), Telerik.Reporting.Drawing.Unit.Inch(0.10555606335401535D));
            this.AuditManufacturerAndImporter.Name = "AuditManufacturerAndImporter";
            this.AuditManufacturerAndImporter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditManufacturerAndImporter.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditManufacturerAndImporter.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditManufacturerAndImporter.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditManufacturerAndImporter.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditManufacturerAndImporter.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditManufacturerAndImporter.Value = "=Fields.AuditManufacturerAndImporter";
            // 
            // AuditModel
            // 
            this.AuditModel.Action = customAction2;
            this.AuditModel.CanGrow = false;
            this.AuditModel.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.3263869285583496D), Telerik.Reporting.Drawing.Unit.Inch(0.10208383202552795D));
            this.AuditModel.Name = "AuditModel";
            this.AuditModel.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditModel.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditModel.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditModel.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditModel.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditModel.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditModel.Value = "=Fields.AuditModel";
            // 
            // AuditSerialNumber
            // 
            this.AuditSerialNumber.Action = customAction3;
            this.AuditSerialNumber.CanGrow = false;
            this.AuditSerialNumber.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.8368096351623535D), Telerik.Reporting.Drawing.Unit.Inch(0.10555606335401535D));
            this.AuditSerialNumber.Name = "AuditSerialNumber";
            this.AuditSerialNumber.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditSerialNumber.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditSerialNumber.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditSerialNumber.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditSerialNumber.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditSerialNumber.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditSerialNumber.Value = "=Fields.AuditSerialNumber";
            // 
            // AuditType
            // 
            this.AuditType.Action = customAction4;
            this.AuditType.CanGrow = false;
            this.AuditType.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.052086353302002D), Telerik.Reporting.Drawing.Unit.Inch(0.10555606335401535D));
            this.AuditType.Name = "AuditType";
            this.AuditType.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditType.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditType.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditType.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditType.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditType.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditType.Value = "=Fields.AuditType";
            // 
            // AuditCaliberGauge
            // 
            this.AuditCaliberGauge.Action = customAction5;
            this.AuditCaliberGauge.CanGrow = false;
            this.AuditCaliberGauge.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.930558204650879D), Telerik.Reporting.Drawing.Unit.Inch(0.10555606335401535D));
            this.AuditCaliberGauge.Name = "AuditCaliberGauge";
            this.AuditCaliberGauge.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditCaliberGauge.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditCaliberGauge.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditCaliberGauge.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditCaliberGauge.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditCaliberGauge.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditCaliberGauge.Value = "=Fields.AuditCaliberGauge";
            // 
            // pageFooterSection1
            // 
            this.pageFooterSection1.Height = Telerik.Reporting.Drawing.Unit.Inch(0.3979164659976959D);
            this.pageFooterSection1.Name = "pageFooterSection1";
            // 
            // CaliberCorrection
            // 
            this.CaliberCorrection.CanGrow = false;
            this.CaliberCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.399306297302246D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.CaliberCorrection.Name = "CaliberCorrection";
            this.CaliberCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.CaliberCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.CaliberCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.CaliberCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.CaliberCorrection.Value = "=fields.CorrectedCaliber";
            // 
            // TypeCorrection
            // 
            this.TypeCorrection.CanGrow = false;
            this.TypeCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.513890266418457D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.TypeCorrection.Name = "TypeCorrection";
            this.TypeCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.TypeCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.TypeCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.TypeCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.TypeCorrection.Value = "=fields.CorrectedType";
            // 
            // SerialCorrection
            // 
            this.SerialCorrection.CanGrow = false;
            this.SerialCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.295138359069824D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.SerialCorrection.Name = "SerialCorrection";
            this.SerialCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.SerialCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.SerialCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.SerialCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.SerialCorrection.Value = "=fields.CorrectedSerial";
            // 
            // ModelCorrection
            // 
            this.ModelCorrection.CanGrow = false;
            this.ModelCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.79166579246521D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.ModelCorrection.Name = "ModelCorrection";
            this.ModelCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.ModelCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.ModelCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.ModelCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.ModelCorrection.Value = "=fields.CorrectedModel";
            // 
            // MfgImporterCorrection
            // 
            this.MfgImporterCorrection.CanGrow = false;
            this.MfgImporterCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(1.7986106872558594D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.MfgImporterCorrection.Name = "MfgImporterCorrection";
            this.MfgImporterCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6527777910232544D), Telerik.Reporting.Drawing.Unit.Inch(0.09527778625488281D));
            this.MfgImporterCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.MfgImporterCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.MfgImporterCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.MfgImporterCorrection.Value = "=fields.CorrectedMfgImporter";
            // 
            // Form4473Page7
            // 
            this.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pageHeaderSection1,
            this.detail,
            this.pageFooterSection1});
            this.Name = "Form4473Page7";
            this.PageSettings.Landscape = false;
            this.PageSettings.Margins = new Telerik.Reporting.Drawing.MarginsU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            styleRule1.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.TextItemBase)),
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.HtmlTextBox))});
            styleRule1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Point(2D);
            styleRule1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Point(2D);
            this.StyleSheet.AddRange(new Telerik.Reporting.Drawing.StyleRule[] {
            styleRule1});
            this.Width = Telerik.Reporting.Drawing.Unit.Inch(8.5D);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
