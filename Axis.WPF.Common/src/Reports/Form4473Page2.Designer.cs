using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Axis.WPF.Common.Reports
{
    public partial class Form4473Page2 : Telerik.Reporting.Report
    {
        #region Component Designer generated code
        /// <summary>
        /// Required method for telerik Reporting designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form4473Page2));
            Telerik.Reporting.CustomAction customAction1 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction2 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction3 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction4 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction5 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction6 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction7 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction8 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction9 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction10 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction11 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction12 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction13 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction14 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction15 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction16 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction17 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction18 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction19 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction20 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction21 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction22 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction23 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction24 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.Drawing.StyleRule styleRule4 = new Telerik.Reporting.Drawing.StyleRule();
            this.pageHeaderSection1 = new Telerik.Reporting.PageHeaderSection();
            this.detail = new Telerik.Reporting.DetailSection();
            this.pictureBox1 = new Telerik.Reporting.PictureBox();
            this.Handgun = new Telerik.Reporting.HtmlTextBox();
            this.Rifle = new Telerik.Reporting.HtmlTextBox();
            this.OtherFirearm = new Telerik.Reporting.HtmlTextBox();
            this.GunShowName = new Telerik.Reporting.HtmlTextBox();
            this.GunShowCity = new Telerik.Reporting.HtmlTextBox();
            this.IssueAuthorityIDType = new Telerik.Reporting.HtmlTextBox();
            this.IDNumber = new Telerik.Reporting.HtmlTextBox();
            this.IDExpirationMonth = new Telerik.Reporting.HtmlTextBox();
            this.IDExpirationDay = new Telerik.Reporting.HtmlTextBox();
            this.IDExpirationYear = new Telerik.Reporting.HtmlTextBox();
            this.AlternateDoc = new Telerik.Reporting.HtmlTextBox();
            this.ExceptionNonimmigrantAlienProhibition = new Telerik.Reporting.HtmlTextBox();
            this.NoNicsNfa = new Telerik.Reporting.HtmlTextBox();
            this.NoNicsPermit = new Telerik.Reporting.HtmlTextBox();
            this.PermitStateType = new Telerik.Reporting.HtmlTextBox();
            this.PermitIssuance = new Telerik.Reporting.HtmlTextBox();
            this.PermitExpriation = new Telerik.Reporting.HtmlTextBox();
            this.PermitNumber = new Telerik.Reporting.HtmlTextBox();
            this.CertificationDate = new Telerik.Reporting.HtmlTextBox();
            this.AuditGunShow = new Telerik.Reporting.TextBox();
            this.AuditCertificationDate = new Telerik.Reporting.TextBox();
            this.AuditSignature = new Telerik.Reporting.TextBox();
            this.AuditFirearmType = new Telerik.Reporting.TextBox();
            this.AuditIdNumber = new Telerik.Reporting.TextBox();
            this.AuditIdIssuingAuthorityAndType = new Telerik.Reporting.TextBox();
            this.AuditNicsDelayedFollowUp = new Telerik.Reporting.TextBox();
            this.AuditNicsTransactionNumber = new Telerik.Reporting.TextBox();
            this.AuditNonimmigrantExceptionDocumentation = new Telerik.Reporting.TextBox();
            this.AuditSupplementalDocumentation = new Telerik.Reporting.TextBox();
            this.AuditDateIdSentToNics = new Telerik.Reporting.TextBox();
            this.AuditNicsResponse = new Telerik.Reporting.TextBox();
            this.DateIdSentToNicsMonth = new Telerik.Reporting.HtmlTextBox();
            this.DateIdSentToNicsDay = new Telerik.Reporting.HtmlTextBox();
            this.DateIdSentToNicsYear = new Telerik.Reporting.HtmlTextBox();
            this.NicsTransactionNumber = new Telerik.Reporting.HtmlTextBox();
            this.AuditNicsResponseAfterTransfer = new Telerik.Reporting.TextBox();
            this.NicsResponseProceed = new Telerik.Reporting.HtmlTextBox();
            this.NicsResponseDenied = new Telerik.Reporting.HtmlTextBox();
            this.NicsResponseCancelled = new Telerik.Reporting.HtmlTextBox();
            this.NicsResponseDelayed = new Telerik.Reporting.HtmlTextBox();
            this.NicsDelayedFollowUpProceed = new Telerik.Reporting.HtmlTextBox();
            this.NicsDelayedFollowUpDenied = new Telerik.Reporting.HtmlTextBox();
            this.NicsDelayedFollowUpCancelled = new Telerik.Reporting.HtmlTextBox();
            this.NicsDelayedFollowUpNoResponse = new Telerik.Reporting.HtmlTextBox();
            this.NicsDelayedFollowUpOverturned = new Telerik.Reporting.HtmlTextBox();
            this.NicsResponseMayTransferOn = new Telerik.Reporting.HtmlTextBox();
            this.NicsDelayedFollowUpProceedDate = new Telerik.Reporting.HtmlTextBox();
            this.NicsDelayedFollowUpDeniedDate = new Telerik.Reporting.HtmlTextBox();
            this.NicsDelayedFollowUpCancelledDate = new Telerik.Reporting.HtmlTextBox();
            this.NicsResponseAfterTransferDate = new Telerik.Reporting.HtmlTextBox();
            this.NicsResponseAfterTransferProceed = new Telerik.Reporting.HtmlTextBox();
            this.NicsResponseAfterTransferDenied = new Telerik.Reporting.HtmlTextBox();
            this.NicsResponseAfterTransferCancelled = new Telerik.Reporting.HtmlTextBox();
            this.AuditNicsExaminerNameAndBradyId = new Telerik.Reporting.TextBox();
            this.NicsExaminerName = new Telerik.Reporting.HtmlTextBox();
            this.NicsExaminerNumber = new Telerik.Reporting.HtmlTextBox();
            this.FflEmployeeNameCompletingNics = new Telerik.Reporting.HtmlTextBox();
            this.AuditFflEmployeeNameCompletingNics = new Telerik.Reporting.TextBox();
            this.AuditNoNicsRequiredFirearmNfa = new Telerik.Reporting.TextBox();
            this.AuditNicsExemptionStatePermitNumber = new Telerik.Reporting.TextBox();
            this.AuditNicsExemptionExpiryDate = new Telerik.Reporting.TextBox();
            this.AuditNicsExemptionIssueDate = new Telerik.Reporting.TextBox();
            this.AuditNoNicsRequiredFirearmStatePermit = new Telerik.Reporting.TextBox();
            this.AuditNicsExemptionIssuingSatePermitType = new Telerik.Reporting.TextBox();
            this.RecertificationDate = new Telerik.Reporting.HtmlTextBox();
            this.AuditRecertificationDate = new Telerik.Reporting.TextBox();
            this.AuditRecertificationSignature = new Telerik.Reporting.TextBox();
            this.pictureBox2 = new Telerik.Reporting.PictureBox();
            this.pictureBox3 = new Telerik.Reporting.PictureBox();
            this.AuditIdExpire = new Telerik.Reporting.TextBox();
            this.pageFooterSection1 = new Telerik.Reporting.PageFooterSection();
            this.OtherFirearmCorrection = new Telerik.Reporting.HtmlTextBox();
            this.RifleCorrection = new Telerik.Reporting.HtmlTextBox();
            this.HandgunCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NicsResponseProceedCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NicsResponseDeniedCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NicsResponseCancelledCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NicsResponseDelayedCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NicsDelayedFollowUpProceedCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NicsDelayedFollowUpDeniedCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NicsDelayedFollowUpCancelledCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NicsDelayedFollowUpNoResponseCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NicsDelayedFollowUpOverturnedCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NicsResponseAfterTransferProceedCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NicsResponseAfterTransferDeniedCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NicsResponseAfterTransferCancelledCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NoNicsNfaCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NoNicsPermitCorrection = new Telerik.Reporting.HtmlTextBox();
            this.DateIdSentToNicsCorrection = new Telerik.Reporting.HtmlTextBox();
            this.IDExpirationCorrection = new Telerik.Reporting.HtmlTextBox();
            this.GunShowNameCorrection = new Telerik.Reporting.HtmlTextBox();
            this.IDNumberCorrection = new Telerik.Reporting.HtmlTextBox();
            this.CertificationDateCorrection = new Telerik.Reporting.HtmlTextBox();
            this.IssueAuthorityIDTypeCorrection = new Telerik.Reporting.HtmlTextBox();
            this.GunShowCityCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NicsResponseAfterTransferDateCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NicsResponseMayTransferOnCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NicsDelayedFollowUpCancelledDateCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NicsDelayedFollowUpDeniedDateCorrection = new Telerik.Reporting.HtmlTextBox();
            this.NicsDelayedFollowUpProceedDateCorrection = new Telerik.Reporting.HtmlTextBox();
            this.PermitStateTypeCorrection = new Telerik.Reporting.HtmlTextBox();
            this.PermitNumberCorrection = new Telerik.Reporting.HtmlTextBox();
            this.PermitExpriationCorrection = new Telerik.Reporting.HtmlTextBox();
            this.PermitIssuanceCorrection = new Telerik.Reporting.HtmlTextBox();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeaderSection1
            // 
            this.pageHeaderSection1.Height = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.pageHeaderSection1.Name = "pageHeaderSection1";
            // 
            // detail
            // 
            this.detail.Height = Telerik.Reporting.Drawing.Unit.Inch(10.958333015441895D);
            this.detail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pictureBox1,
            this.Handgun,
            this.Rifle,
            this.OtherFirearm,
            this.GunShowName,
            this.GunShowCity,
            this.IssueAuthorityIDType,
            this.IDNumber,
            this.IDExpirationMonth,
            this.IDExpirationDay,
            this.IDExpirationYear,
            this.AlternateDoc,
            this.ExceptionNonimmigrantAlienProhibition,
            this.NoNicsNfa,
            this.NoNicsPermit,
            this.PermitStateType,
            this.PermitIssuance,
            this.PermitExpriation,
            this.PermitNumber,
            this.CertificationDate,
            this.AuditGunShow,
            this.AuditCertificationDate,
            this.AuditSignature,
            this.AuditFirearmType,
            this.AuditIdNumber,
            this.AuditIdIssuingAuthorityAndType,
            this.AuditNicsDelayedFollowUp,
            this.AuditNicsTransactionNumber,
            this.AuditNonimmigrantExceptionDocumentation,
            this.AuditSupplementalDocumentation,
            this.AuditDateIdSentToNics,
            this.AuditNicsResponse,
            this.DateIdSentToNicsMonth,
            this.DateIdSentToNicsDay,
            this.DateIdSentToNicsYear,
            this.NicsTransactionNumber,
            this.AuditNicsResponseAfterTransfer,
            this.NicsResponseProceed,
            this.NicsResponseDenied,
            this.NicsResponseCancelled,
            this.NicsResponseDelayed,
            this.NicsDelayedFollowUpProceed,
            this.NicsDelayedFollowUpDenied,
            this.NicsDelayedFollowUpCancelled,
            this.NicsDelayedFollowUpNoResponse,
            this.NicsDelayedFollowUpOverturned,
            this.NicsResponseMayTransferOn,
            this.NicsDelayedFollowUpProceedDate,
            this.NicsDelayedFollowUpDeniedDate,
            this.NicsDelayedFollowUpCancelledDate,
            this.NicsResponseAfterTransferDate,
            this.NicsResponseAfterTransferProceed,
            this.NicsResponseAfterTransferDenied,
            this.NicsResponseAfterTransferCancelled,
            this.AuditNicsExaminerNameAndBradyId,
            this.NicsExaminerName,
            this.NicsExaminerNumber,
            this.FflEmployeeNameCompletingNics,
            this.AuditFflEmployeeNameCompletingNics,
            this.AuditNoNicsRequiredFirearmNfa,
            this.AuditNicsExemptionStatePermitNumber,
            this.AuditNicsExemptionExpiryDate,
            this.AuditNicsExemptionIssueDate,
            this.AuditNoNicsRequiredFirearmStatePermit,
            this.AuditNicsExemptionIssuingSatePermitType,
            this.RecertificationDate,
            this.AuditRecertificationDate,
            this.AuditRecertificationSignature,
            this.pictureBox2,
            this.pictureBox3,
            this.AuditIdExpire,
            this.HandgunCorrection,
            this.RifleCorrection,
            this.OtherFirearmCorrection,
            this.NicsResponseProceedCorrection,
            this.NicsResponseDeniedCorrection,
            this.NicsResponseCancelledCorrection,
            this.NicsResponseDelayedCorrection,
            this.NicsDelayedFollowUpProceedCorrection,
            this.NicsDelayedFollowUpDeniedCorrection,
            this.NicsDelayedFollowUpCancelledCorrection,
            this.NicsDelayedFollowUpNoResponseCorrection,
            this.NicsDelayedFollowUpOverturnedCorrection,
            this.NicsResponseAfterTransferProceedCorrection,
            this.NicsResponseAfterTransferDeniedCorrection,
            this.NicsResponseAfterTransferCancelledCorrection,
            this.NoNicsNfaCorrection,
            this.NoNicsPermitCorrection,
            this.DateIdSentToNicsCorrection,
            this.IDExpirationCorrection,
            this.GunShowNameCorrection,
            this.IDNumberCorrection,
            this.CertificationDateCorrection,
            this.IssueAuthorityIDTypeCorrection,
            this.GunShowCityCorrection,
            this.NicsResponseAfterTransferDateCorrection,
            this.NicsResponseMayTransferOnCorrection,
            this.NicsDelayedFollowUpProceedDateCorrection,
            this.NicsDelayedFollowUpDeniedDateCorrection,
            this.NicsDelayedFollowUpCancelledDateCorrection,
            this.PermitIssuanceCorrection,
            this.PermitExpriationCorrection,
            this.PermitNumberCorrection,
            this.PermitStateTypeCorrection});
            this.detail.Name = "detail";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.910064697265625E-05D), Telerik.Reporting.Drawing.Unit.Inch(0.010416666977107525D));
            this.pictureBox1.MimeType = "image/png";
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(8.399921417236328D), Telerik.Reporting.Drawing.Unit.Inch(10.699999809265137D));
            this.pictureBox1.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.ScaleProportional;
            this.pictureBox1.Value = ((object)(resources.GetObject("pictureBox1.Value")));
            // 
            // Handgun
            // 
            this.Handgun.CanGrow = false;
            this.Handgun.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.47743067145347595D), Telerik.Reporting.Drawing.Unit.Inch(2.6197917461395264D));
            this.Handgun.Name = "Handgun";
            this.Handgun.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.14999930560588837D), Telerik.Reporting.Drawing.Unit.Inch(0.12942726910114288D));
            this.Handgun.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Handgun.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.Handgun.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.Handgun.Value = "=Fields.Handgun";
            // 
            // Rifle
            // 
            this.Rifle.CanGrow = false;
            this.Rifle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(1.331596851348877D), Telerik.Reporting.Drawing.Unit.Inch(2.6197917461395264D));
            this.Rifle.Name = "Rifle";
            this.Rifle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.14999930560588837D), Telerik.Reporting.Drawing.Unit.Inch(0.12942726910114288D));
            this.Rifle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Rifle.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.Rifle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.Rifle.Value = "=Fields.Rifle";
            // 
            // OtherFirearm
            // 
            this.OtherFirearm.CanGrow = false;
            this.OtherFirearm.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.309028387069702D), Telerik.Reporting.Drawing.Unit.Inch(2.6197917461395264D));
            this.OtherFirearm.Name = "OtherFirearm";
            this.OtherFirearm.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.14999930560588837D), Telerik.Reporting.Drawing.Unit.Inch(0.12942726910114288D));
            this.OtherFirearm.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.OtherFirearm.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.OtherFirearm.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.OtherFirearm.Value = "=Fields.OtherFirearm";
            // 
            // GunShowName
            // 
            this.GunShowName.CanGrow = false;
            this.GunShowName.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.296873092651367D), Telerik.Reporting.Drawing.Unit.Inch(2.428385019302368D));
            this.GunShowName.Name = "GunShowName";
            this.GunShowName.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.7758703231811523D), Telerik.Reporting.Drawing.Unit.Inch(0.25659734010696411D));
            this.GunShowName.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.GunShowName.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.GunShowName.Value = "=Fields.GunShowName";
            // 
            // GunShowCity
            // 
            this.GunShowCity.CanGrow = false;
            this.GunShowCity.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.939236640930176D), Telerik.Reporting.Drawing.Unit.Inch(2.68506121635437D));
            this.GunShowCity.Name = "GunShowCity";
            this.GunShowCity.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(3.1335062980651855D), Telerik.Reporting.Drawing.Unit.Inch(0.24965299665927887D));
            this.GunShowCity.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.GunShowCity.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.GunShowCity.Value = "=Fields.GunShowCity";
            // 
            // IssueAuthorityIDType
            // 
            this.IssueAuthorityIDType.CanGrow = false;
            this.IssueAuthorityIDType.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.32291746139526367D), Telerik.Reporting.Drawing.Unit.Inch(3.368053913116455D));
            this.IssueAuthorityIDType.Name = "IssueAuthorityIDType";
            this.IssueAuthorityIDType.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.5345633029937744D), Telerik.Reporting.Drawing.Unit.Inch(0.405902236700058D));
            this.IssueAuthorityIDType.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.IssueAuthorityIDType.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.IssueAuthorityIDType.Value = "=Fields.IssueAuthorityIDType";
            // 
            // IDNumber
            // 
            this.IDNumber.CanGrow = false;
            this.IDNumber.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.006944417953491D), Telerik.Reporting.Drawing.Unit.Inch(3.368053436279297D));
            this.IDNumber.Name = "IDNumber";
            this.IDNumber.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.584895133972168D), Telerik.Reporting.Drawing.Unit.Inch(0.4059028625488281D));
            this.IDNumber.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.IDNumber.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.IDNumber.Value = "=Fields.IDNumber";
            // 
            // IDExpirationMonth
            // 
            this.IDExpirationMonth.CanGrow = false;
            this.IDExpirationMonth.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.874135494232178D), Telerik.Reporting.Drawing.Unit.Inch(3.5069420337677D));
            this.IDExpirationMonth.Name = "IDExpirationMonth";
            this.IDExpirationMonth.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.3774299621582031D), Telerik.Reporting.Drawing.Unit.Inch(0.3034721910953522D));
            this.IDExpirationMonth.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.IDExpirationMonth.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.IDExpirationMonth.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.IDExpirationMonth.Value = "=Fields.IDExpirationMonth";
            // 
            // IDExpirationDay
            // 
            this.IDExpirationDay.CanGrow = false;
            this.IDExpirationDay.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.602339267730713D), Telerik.Reporting.Drawing.Unit.Inch(3.5069420337677D));
            this.IDExpirationDay.Name = "IDExpirationDay";
            this.IDExpirationDay.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.4138876497745514D), Telerik.Reporting.Drawing.Unit.Inch(0.3034721910953522D));
            this.IDExpirationDay.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.IDExpirationDay.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.IDExpirationDay.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.IDExpirationDay.Value = "=Fields.IDExpirationDay";
            // 
            // IDExpirationYear
            // 
            this.IDExpirationYear.CanGrow = false;
            this.IDExpirationYear.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.259361267089844D), Telerik.Reporting.Drawing.Unit.Inch(3.5069420337677D));
            this.IDExpirationYear.Name = "IDExpirationYear";
            this.IDExpirationYear.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.5511487126350403D), Telerik.Reporting.Drawing.Unit.Inch(0.28263920545578003D));
            this.IDExpirationYear.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.IDExpirationYear.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.IDExpirationYear.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.IDExpirationYear.Value = "=Fields.IDExpirationYear";
            // 
            // AlternateDoc
            // 
            this.AlternateDoc.CanGrow = false;
            this.AlternateDoc.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.9375D), Telerik.Reporting.Drawing.Unit.Inch(3.940704345703125D));
            this.AlternateDoc.Name = "AlternateDoc";
            this.AlternateDoc.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.017186641693115D), Telerik.Reporting.Drawing.Unit.Inch(0.19062510132789612D));
            this.AlternateDoc.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.AlternateDoc.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AlternateDoc.Value = "=Fields.AlternateDoc";
            // 
            // ExceptionNonimmigrantAlienProhibition
            // 
            this.ExceptionNonimmigrantAlienProhibition.CanGrow = false;
            this.ExceptionNonimmigrantAlienProhibition.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.32812583446502686D), Telerik.Reporting.Drawing.Unit.Inch(4.423611164093018D));
            this.ExceptionNonimmigrantAlienProhibition.Name = "ExceptionNonimmigrantAlienProhibition";
            this.ExceptionNonimmigrantAlienProhibition.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.751561641693115D), Telerik.Reporting.Drawing.Unit.Inch(0.19756954908370972D));
            this.ExceptionNonimmigrantAlienProhibition.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.ExceptionNonimmigrantAlienProhibition.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.ExceptionNonimmigrantAlienProhibition.Value = "=Fields.ExceptionNonimmigrantAlienProhibition";
            // 
            // NoNicsNfa
            // 
            this.NoNicsNfa.CanGrow = false;
            this.NoNicsNfa.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.587769091129303D), Telerik.Reporting.Drawing.Unit.Inch(8.031074523925781D));
            this.NoNicsNfa.Name = "NoNicsNfa";
            this.NoNicsNfa.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1447911262512207D), Telerik.Reporting.Drawing.Unit.Inch(0.14505216479301453D));
            this.NoNicsNfa.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.NoNicsNfa.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NoNicsNfa.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NoNicsNfa.Value = "=Fields.NoNicsNfa";
            // 
            // NoNicsPermit
            // 
            this.NoNicsPermit.CanGrow = false;
            this.NoNicsPermit.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.5773524045944214D), Telerik.Reporting.Drawing.Unit.Inch(8.39756965637207D));
            this.NoNicsPermit.Name = "NoNicsPermit";
            this.NoNicsPermit.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1447911262512207D), Telerik.Reporting.Drawing.Unit.Inch(0.14505216479301453D));
            this.NoNicsPermit.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.NoNicsPermit.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NoNicsPermit.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NoNicsPermit.Value = "=Fields.NoNicsPermit";
            // 
            // PermitStateType
            // 
            this.PermitStateType.CanGrow = false;
            this.PermitStateType.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.32812583446502686D), Telerik.Reporting.Drawing.Unit.Inch(8.760417938232422D));
            this.PermitStateType.Name = "PermitStateType";
            this.PermitStateType.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.0415871143341064D), Telerik.Reporting.Drawing.Unit.Inch(0.26527848839759827D));
            this.PermitStateType.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.PermitStateType.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.PermitStateType.Value = "=Fields.PermitStateType";
            // 
            // PermitIssuance
            // 
            this.PermitIssuance.CanGrow = false;
            this.PermitIssuance.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.538193941116333D), Telerik.Reporting.Drawing.Unit.Inch(8.760417938232422D));
            this.PermitIssuance.Name = "PermitIssuance";
            this.PermitIssuance.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.6284722089767456D), Telerik.Reporting.Drawing.Unit.Inch(0.26527848839759827D));
            this.PermitIssuance.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.PermitIssuance.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.PermitIssuance.Value = "=Fields.PermitIssuance";
            // 
            // PermitExpriation
            // 
            this.PermitExpriation.CanGrow = false;
            this.PermitExpriation.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.329860687255859D), Telerik.Reporting.Drawing.Unit.Inch(8.760417938232422D));
            this.PermitExpriation.Name = "PermitExpriation";
            this.PermitExpriation.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.5659726858139038D), Telerik.Reporting.Drawing.Unit.Inch(0.26527848839759827D));
            this.PermitExpriation.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.PermitExpriation.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.PermitExpriation.Value = "=Fields.PermitExpriation";
            // 
            // PermitNumber
            // 
            this.PermitNumber.CanGrow = false;
            this.PermitNumber.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.039931297302246D), Telerik.Reporting.Drawing.Unit.Inch(8.760417938232422D));
            this.PermitNumber.Name = "PermitNumber";
            this.PermitNumber.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.9147554636001587D), Telerik.Reporting.Drawing.Unit.Inch(0.26527848839759827D));
            this.PermitNumber.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.PermitNumber.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.PermitNumber.Value = "=Fields.PermitNumber";
            // 
            // CertificationDate
            // 
            this.CertificationDate.CanGrow = false;
            this.CertificationDate.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.641279220581055D), Telerik.Reporting.Drawing.Unit.Inch(1.7902774810791016D));
            this.CertificationDate.Name = "CertificationDate";
            this.CertificationDate.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.9513886570930481D), Telerik.Reporting.Drawing.Unit.Inch(0.2704866826534271D));
            this.CertificationDate.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.CertificationDate.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.CertificationDate.Value = "=Fields.CertificationDate";
            // 
            // AuditGunShow
            // 
            this.AuditGunShow.Action = customAction1;
            this.AuditGunShow.CanGrow = false;
            this.AuditGunShow.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.96683931350708D), Telerik.Reporting.Drawing.Unit.Inch(2.9270832538604736D));
            this.AuditGunShow.Name = "AuditGunShow";
            this.AuditGunShow.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditGunShow.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditGunShow.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditGunShow.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditGunShow.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditGunShow.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditGunShow.Value = "";
            // 
            // AuditCertificationDate
            // 
            this.AuditCertificationDate.Action = customAction2;
            this.AuditCertificationDate.CanGrow = false;
            this.AuditCertificationDate.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.96683931350708D), Telerik.Reporting.Drawing.Unit.Inch(1.953125D));
            this.AuditCertificationDate.Name = "AuditCertificationDate";
            this.AuditCertificationDate.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditCertificationDate.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditCertificationDate.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditCertificationDate.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditCertificationDate.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditCertificationDate.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditCertificationDate.Value = "";
            // 
            // AuditSignature
            // 
            this.AuditSignature.Action = customAction3;
            this.AuditSignature.CanGrow = false;
            this.AuditSignature.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.501644134521484D), Telerik.Reporting.Drawing.Unit.Inch(1.953125D));
            this.AuditSignature.Name = "AuditSignature";
            this.AuditSignature.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditSignature.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditSignature.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditSignature.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditSignature.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditSignature.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditSignature.Value = "";
            // 
            // AuditFirearmType
            // 
            this.AuditFirearmType.Action = customAction4;
            this.AuditFirearmType.CanGrow = false;
            this.AuditFirearmType.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.1875D), Telerik.Reporting.Drawing.Unit.Inch(2.9270832538604736D));
            this.AuditFirearmType.Name = "AuditFirearmType";
            this.AuditFirearmType.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditFirearmType.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditFirearmType.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditFirearmType.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditFirearmType.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditFirearmType.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditFirearmType.Value = "";
            // 
            // AuditIdNumber
            // 
            this.AuditIdNumber.Action = customAction5;
            this.AuditIdNumber.CanGrow = false;
            this.AuditIdNumber.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.657042026519775D), Telerik.Reporting.Drawing.Unit.Inch(3.6559011936187744D));
            this.AuditIdNumber.Name = "AuditIdNumber";
            this.AuditIdNumber.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditIdNumber.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditIdNumber.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditIdNumber.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditIdNumber.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditIdNumber.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditIdNumber.Value = "";
            // 
            // AuditIdIssuingAuthorityAndType
            // 
            this.AuditIdIssuingAuthorityAndType.Action = customAction6;
            this.AuditIdIssuingAuthorityAndType.CanGrow = false;
            this.AuditIdIssuingAuthorityAndType.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.8575594425201416D), Telerik.Reporting.Drawing.Unit.Inch(3.655900239944458D));
            this.AuditIdIssuingAuthorityAndType.Name = "AuditIdIssuingAuthorityAndType";
            this.AuditIdIssuingAuthorityAndType.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditIdIssuingAuthorityAndType.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditIdIssuingAuthorityAndType.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditIdIssuingAuthorityAndType.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditIdIssuingAuthorityAndType.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditIdIssuingAuthorityAndType.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditIdIssuingAuthorityAndType.Value = "";
            // 
            // AuditNicsDelayedFollowUp
            // 
            this.AuditNicsDelayedFollowUp.Action = customAction7;
            this.AuditNicsDelayedFollowUp.CanGrow = false;
            this.AuditNicsDelayedFollowUp.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.961631774902344D), Telerik.Reporting.Drawing.Unit.Inch(6.697916507720947D));
            this.AuditNicsDelayedFollowUp.Name = "AuditNicsDelayedFollowUp";
            this.AuditNicsDelayedFollowUp.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditNicsDelayedFollowUp.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditNicsDelayedFollowUp.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditNicsDelayedFollowUp.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditNicsDelayedFollowUp.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditNicsDelayedFollowUp.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditNicsDelayedFollowUp.Value = "";
            // 
            // AuditNicsTransactionNumber
            // 
            this.AuditNicsTransactionNumber.Action = customAction8;
            this.AuditNicsTransactionNumber.CanGrow = false;
            this.AuditNicsTransactionNumber.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.961631774902344D), Telerik.Reporting.Drawing.Unit.Inch(5.479166507720947D));
            this.AuditNicsTransactionNumber.Name = "AuditNicsTransactionNumber";
            this.AuditNicsTransactionNumber.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditNicsTransactionNumber.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditNicsTransactionNumber.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditNicsTransactionNumber.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditNicsTransactionNumber.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditNicsTransactionNumber.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditNicsTransactionNumber.Value = "";
            // 
            // AuditNonimmigrantExceptionDocumentation
            // 
            this.AuditNonimmigrantExceptionDocumentation.Action = customAction9;
            this.AuditNonimmigrantExceptionDocumentation.CanGrow = false;
            this.AuditNonimmigrantExceptionDocumentation.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.961631774902344D), Telerik.Reporting.Drawing.Unit.Inch(4.503125190734863D));
            this.AuditNonimmigrantExceptionDocumentation.Name = "AuditNonimmigrantExceptionDocumentation";
            this.AuditNonimmigrantExceptionDocumentation.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditNonimmigrantExceptionDocumentation.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditNonimmigrantExceptionDocumentation.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditNonimmigrantExceptionDocumentation.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditNonimmigrantExceptionDocumentation.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditNonimmigrantExceptionDocumentation.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditNonimmigrantExceptionDocumentation.Value = "";
            // 
            // AuditSupplementalDocumentation
            // 
            this.AuditSupplementalDocumentation.Action = customAction10;
            this.AuditSupplementalDocumentation.CanGrow = false;
            this.AuditSupplementalDocumentation.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.961631774902344D), Telerik.Reporting.Drawing.Unit.Inch(4.018482208251953D));
            this.AuditSupplementalDocumentation.Name = "AuditSupplementalDocumentation";
            this.AuditSupplementalDocumentation.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditSupplementalDocumentation.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditSupplementalDocumentation.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditSupplementalDocumentation.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditSupplementalDocumentation.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditSupplementalDocumentation.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditSupplementalDocumentation.Value = "";
            // 
            // AuditDateIdSentToNics
            // 
            this.AuditDateIdSentToNics.Action = customAction11;
            this.AuditDateIdSentToNics.CanGrow = false;
            this.AuditDateIdSentToNics.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.1927080154418945D), Telerik.Reporting.Drawing.Unit.Inch(5.479166507720947D));
            this.AuditDateIdSentToNics.Name = "AuditDateIdSentToNics";
            this.AuditDateIdSentToNics.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditDateIdSentToNics.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditDateIdSentToNics.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditDateIdSentToNics.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditDateIdSentToNics.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditDateIdSentToNics.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditDateIdSentToNics.Value = "";
            // 
            // AuditNicsResponse
            // 
            this.AuditNicsResponse.Action = customAction12;
            this.AuditNicsResponse.CanGrow = false;
            this.AuditNicsResponse.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.1927080154418945D), Telerik.Reporting.Drawing.Unit.Inch(6.692708492279053D));
            this.AuditNicsResponse.Name = "AuditNicsResponse";
            this.AuditNicsResponse.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditNicsResponse.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditNicsResponse.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditNicsResponse.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditNicsResponse.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditNicsResponse.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditNicsResponse.Value = "";
            // 
            // DateIdSentToNicsMonth
            // 
            this.DateIdSentToNicsMonth.CanGrow = false;
            this.DateIdSentToNicsMonth.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.8541666865348816D), Telerik.Reporting.Drawing.Unit.Inch(5.3354172706604D));
            this.DateIdSentToNicsMonth.Name = "DateIdSentToNicsMonth";
            this.DateIdSentToNicsMonth.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.2732633352279663D), Telerik.Reporting.Drawing.Unit.Inch(0.33993086218833923D));
            this.DateIdSentToNicsMonth.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.DateIdSentToNicsMonth.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.DateIdSentToNicsMonth.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.DateIdSentToNicsMonth.Value = "=Fields.DateIdSentToNicsMonth";
            // 
            // DateIdSentToNicsDay
            // 
            this.DateIdSentToNicsDay.CanGrow = false;
            this.DateIdSentToNicsDay.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(1.5833333730697632D), Telerik.Reporting.Drawing.Unit.Inch(5.3354172706604D));
            this.DateIdSentToNicsDay.Name = "DateIdSentToNicsDay";
            this.DateIdSentToNicsDay.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.3097209930419922D), Telerik.Reporting.Drawing.Unit.Inch(0.33993086218833923D));
            this.DateIdSentToNicsDay.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.DateIdSentToNicsDay.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.DateIdSentToNicsDay.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.DateIdSentToNicsDay.Value = "=Fields.DateIdSentToNicsDay";
            // 
            // DateIdSentToNicsYear
            // 
            this.DateIdSentToNicsYear.CanGrow = false;
            this.DateIdSentToNicsYear.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.171875D), Telerik.Reporting.Drawing.Unit.Inch(5.3354172706604D));
            this.DateIdSentToNicsYear.Name = "DateIdSentToNicsYear";
            this.DateIdSentToNicsYear.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6248251795768738D), Telerik.Reporting.Drawing.Unit.Inch(0.33993086218833923D));
            this.DateIdSentToNicsYear.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.DateIdSentToNicsYear.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.DateIdSentToNicsYear.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.DateIdSentToNicsYear.Value = "=Fields.DateIdSentToNicsYear";
            // 
            // NicsTransactionNumber
            // 
            this.NicsTransactionNumber.CanGrow = false;
            this.NicsTransactionNumber.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.329860687255859D), Telerik.Reporting.Drawing.Unit.Inch(5.04027795791626D));
            this.NicsTransactionNumber.Name = "NicsTransactionNumber";
            this.NicsTransactionNumber.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(3.6316921710968018D), Telerik.Reporting.Drawing.Unit.Inch(0.5621528625488281D));
            this.NicsTransactionNumber.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.NicsTransactionNumber.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsTransactionNumber.Value = "=Fields.NicsTransactionNumber";
            // 
            // AuditNicsResponseAfterTransfer
            // 
            this.AuditNicsResponseAfterTransfer.Action = customAction13;
            this.AuditNicsResponseAfterTransfer.CanGrow = false;
            this.AuditNicsResponseAfterTransfer.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.956422805786133D), Telerik.Reporting.Drawing.Unit.Inch(7.182291507720947D));
            this.AuditNicsResponseAfterTransfer.Name = "AuditNicsResponseAfterTransfer";
            this.AuditNicsResponseAfterTransfer.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditNicsResponseAfterTransfer.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditNicsResponseAfterTransfer.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditNicsResponseAfterTransfer.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditNicsResponseAfterTransfer.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditNicsResponseAfterTransfer.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditNicsResponseAfterTransfer.Value = "";
            // 
            // NicsResponseProceed
            // 
            this.NicsResponseProceed.CanGrow = false;
            this.NicsResponseProceed.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.6927083134651184D), Telerik.Reporting.Drawing.Unit.Inch(6D));
            this.NicsResponseProceed.Name = "NicsResponseProceed";
            this.NicsResponseProceed.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1447911262512207D), Telerik.Reporting.Drawing.Unit.Inch(0.14505216479301453D));
            this.NicsResponseProceed.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.NicsResponseProceed.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.NicsResponseProceed.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsResponseProceed.Value = "=Fields.NicsResponseProceed";
            // 
            // NicsResponseDenied
            // 
            this.NicsResponseDenied.CanGrow = false;
            this.NicsResponseDenied.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.6927083134651184D), Telerik.Reporting.Drawing.Unit.Inch(6.203125D));
            this.NicsResponseDenied.Name = "NicsResponseDenied";
            this.NicsResponseDenied.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1447911262512207D), Telerik.Reporting.Drawing.Unit.Inch(0.14505216479301453D));
            this.NicsResponseDenied.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.NicsResponseDenied.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.NicsResponseDenied.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsResponseDenied.Value = "=Fields.NicsResponseDenied";
            // 
            // NicsResponseCancelled
            // 
            this.NicsResponseCancelled.CanGrow = false;
            this.NicsResponseCancelled.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.6927083134651184D), Telerik.Reporting.Drawing.Unit.Inch(6.40625D));
            this.NicsResponseCancelled.Name = "NicsResponseCancelled";
            this.NicsResponseCancelled.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1447911262512207D), Telerik.Reporting.Drawing.Unit.Inch(0.14505216479301453D));
            this.NicsResponseCancelled.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.NicsResponseCancelled.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.NicsResponseCancelled.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsResponseCancelled.Value = "=Fields.NicsResponseCancelled";
            // 
            // NicsResponseDelayed
            // 
            this.NicsResponseDelayed.CanGrow = false;
            this.NicsResponseDelayed.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(1.6770833730697632D), Telerik.Reporting.Drawing.Unit.Inch(6D));
            this.NicsResponseDelayed.Name = "NicsResponseDelayed";
            this.NicsResponseDelayed.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1447911262512207D), Telerik.Reporting.Drawing.Unit.Inch(0.14505216479301453D));
            this.NicsResponseDelayed.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.NicsResponseDelayed.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.NicsResponseDelayed.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsResponseDelayed.Value = "=Fields.NicsResponseDelayed";
            // 
            // NicsDelayedFollowUpProceed
            // 
            this.NicsDelayedFollowUpProceed.CanGrow = false;
            this.NicsDelayedFollowUpProceed.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.350694179534912D), Telerik.Reporting.Drawing.Unit.Inch(5.942708492279053D));
            this.NicsDelayedFollowUpProceed.Name = "NicsDelayedFollowUpProceed";
            this.NicsDelayedFollowUpProceed.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.14479106664657593D), Telerik.Reporting.Drawing.Unit.Inch(0.14505216479301453D));
            this.NicsDelayedFollowUpProceed.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.NicsDelayedFollowUpProceed.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.NicsDelayedFollowUpProceed.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsDelayedFollowUpProceed.Value = "=Fields.NicsDelayedFollowUpProceed";
            // 
            // NicsDelayedFollowUpDenied
            // 
            this.NicsDelayedFollowUpDenied.CanGrow = false;
            this.NicsDelayedFollowUpDenied.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.350694179534912D), Telerik.Reporting.Drawing.Unit.Inch(6.140625D));
            this.NicsDelayedFollowUpDenied.Name = "NicsDelayedFollowUpDenied";
            this.NicsDelayedFollowUpDenied.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.14479106664657593D), Telerik.Reporting.Drawing.Unit.Inch(0.14505216479301453D));
            this.NicsDelayedFollowUpDenied.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.NicsDelayedFollowUpDenied.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.NicsDelayedFollowUpDenied.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsDelayedFollowUpDenied.Value = "=Fields.NicsDelayedFollowUpDenied";
            // 
            // NicsDelayedFollowUpCancelled
            // 
            this.NicsDelayedFollowUpCancelled.CanGrow = false;
            this.NicsDelayedFollowUpCancelled.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.350694179534912D), Telerik.Reporting.Drawing.Unit.Inch(6.34375D));
            this.NicsDelayedFollowUpCancelled.Name = "NicsDelayedFollowUpCancelled";
            this.NicsDelayedFollowUpCancelled.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.14479106664657593D), Telerik.Reporting.Drawing.Unit.Inch(0.14505216479301453D));
            this.NicsDelayedFollowUpCancelled.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.NicsDelayedFollowUpCancelled.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.NicsDelayedFollowUpCancelled.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsDelayedFollowUpCancelled.Value = "=Fields.NicsDelayedFollowUpCancelled";
            // 
            // NicsDelayedFollowUpNoResponse
            // 
            this.NicsDelayedFollowUpNoResponse.CanGrow = false;
            this.NicsDelayedFollowUpNoResponse.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.350694179534912D), Telerik.Reporting.Drawing.Unit.Inch(6.546875D));
            this.NicsDelayedFollowUpNoResponse.Name = "NicsDelayedFollowUpNoResponse";
            this.NicsDelayedFollowUpNoResponse.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.14479106664657593D), Telerik.Reporting.Drawing.Unit.Inch(0.14505216479301453D));
            this.NicsDelayedFollowUpNoResponse.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.NicsDelayedFollowUpNoResponse.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.NicsDelayedFollowUpNoResponse.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsDelayedFollowUpNoResponse.Value = "=Fields.NicsDelayedFollowUpNoResponse";
            // 
            // NicsDelayedFollowUpOverturned
            // 
            this.NicsDelayedFollowUpOverturned.CanGrow = false;
            this.NicsDelayedFollowUpOverturned.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.015625D), Telerik.Reporting.Drawing.Unit.Inch(6.026041507720947D));
            this.NicsDelayedFollowUpOverturned.Name = "NicsDelayedFollowUpOverturned";
            this.NicsDelayedFollowUpOverturned.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.14479106664657593D), Telerik.Reporting.Drawing.Unit.Inch(0.14505216479301453D));
            this.NicsDelayedFollowUpOverturned.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.NicsDelayedFollowUpOverturned.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.NicsDelayedFollowUpOverturned.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsDelayedFollowUpOverturned.Value = "=Fields.NicsDelayedFollowUpOverturned";
            // 
            // NicsResponseMayTransferOn
            // 
            this.NicsResponseMayTransferOn.CanGrow = false;
            this.NicsResponseMayTransferOn.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(1.4583333730697632D), Telerik.Reporting.Drawing.Unit.Inch(6.401681423187256D));
            this.NicsResponseMayTransferOn.Name = "NicsResponseMayTransferOn";
            this.NicsResponseMayTransferOn.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.296700119972229D), Telerik.Reporting.Drawing.Unit.Inch(0.15763919055461884D));
            this.NicsResponseMayTransferOn.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.NicsResponseMayTransferOn.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.NicsResponseMayTransferOn.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsResponseMayTransferOn.Value = "=Fields.NicsResponseMayTransferOn";
            // 
            // NicsDelayedFollowUpProceedDate
            // 
            this.NicsDelayedFollowUpProceedDate.CanGrow = false;
            this.NicsDelayedFollowUpProceedDate.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.046875D), Telerik.Reporting.Drawing.Unit.Inch(5.966579437255859D));
            this.NicsDelayedFollowUpProceedDate.Name = "NicsDelayedFollowUpProceedDate";
            this.NicsDelayedFollowUpProceedDate.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.3487834930419922D), Telerik.Reporting.Drawing.Unit.Inch(0.15763919055461884D));
            this.NicsDelayedFollowUpProceedDate.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.NicsDelayedFollowUpProceedDate.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.NicsDelayedFollowUpProceedDate.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsDelayedFollowUpProceedDate.Value = "=Fields.NicsDelayedFollowUpProceedDate";
            // 
            // NicsDelayedFollowUpDeniedDate
            // 
            this.NicsDelayedFollowUpDeniedDate.CanGrow = false;
            this.NicsDelayedFollowUpDeniedDate.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.046875D), Telerik.Reporting.Drawing.Unit.Inch(6.169704437255859D));
            this.NicsDelayedFollowUpDeniedDate.Name = "NicsDelayedFollowUpDeniedDate";
            this.NicsDelayedFollowUpDeniedDate.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.3487834930419922D), Telerik.Reporting.Drawing.Unit.Inch(0.15763919055461884D));
            this.NicsDelayedFollowUpDeniedDate.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.NicsDelayedFollowUpDeniedDate.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.NicsDelayedFollowUpDeniedDate.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsDelayedFollowUpDeniedDate.Value = "=Fields.NicsDelayedFollowUpDeniedDate";
            // 
            // NicsDelayedFollowUpCancelledDate
            // 
            this.NicsDelayedFollowUpCancelledDate.CanGrow = false;
            this.NicsDelayedFollowUpCancelledDate.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.046875D), Telerik.Reporting.Drawing.Unit.Inch(6.37563943862915D));
            this.NicsDelayedFollowUpCancelledDate.Name = "NicsDelayedFollowUpCancelledDate";
            this.NicsDelayedFollowUpCancelledDate.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.3487834930419922D), Telerik.Reporting.Drawing.Unit.Inch(0.15763919055461884D));
            this.NicsDelayedFollowUpCancelledDate.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.NicsDelayedFollowUpCancelledDate.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.NicsDelayedFollowUpCancelledDate.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsDelayedFollowUpCancelledDate.Value = "=Fields.NicsDelayedFollowUpCancelledDate";
            // 
            // NicsResponseAfterTransferDate
            // 
            this.NicsResponseAfterTransferDate.CanGrow = false;
            this.NicsResponseAfterTransferDate.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.4375D), Telerik.Reporting.Drawing.Unit.Inch(7.052083492279053D));
            this.NicsResponseAfterTransferDate.Name = "NicsResponseAfterTransferDate";
            this.NicsResponseAfterTransferDate.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.3383668661117554D), Telerik.Reporting.Drawing.Unit.Inch(0.15763919055461884D));
            this.NicsResponseAfterTransferDate.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.NicsResponseAfterTransferDate.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.NicsResponseAfterTransferDate.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsResponseAfterTransferDate.Value = "=Fields.NicsResponseAfterTransferDate";
            // 
            // NicsResponseAfterTransferProceed
            // 
            this.NicsResponseAfterTransferProceed.CanGrow = false;
            this.NicsResponseAfterTransferProceed.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.7604167461395264D), Telerik.Reporting.Drawing.Unit.Inch(7.090712070465088D));
            this.NicsResponseAfterTransferProceed.Name = "NicsResponseAfterTransferProceed";
            this.NicsResponseAfterTransferProceed.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.14479106664657593D), Telerik.Reporting.Drawing.Unit.Inch(0.14505216479301453D));
            this.NicsResponseAfterTransferProceed.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.NicsResponseAfterTransferProceed.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.NicsResponseAfterTransferProceed.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsResponseAfterTransferProceed.Value = "=Fields.NicsResponseAfterTransferProceed";
            // 
            // NicsResponseAfterTransferDenied
            // 
            this.NicsResponseAfterTransferDenied.CanGrow = false;
            this.NicsResponseAfterTransferDenied.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.9739582538604736D), Telerik.Reporting.Drawing.Unit.Inch(7.090712070465088D));
            this.NicsResponseAfterTransferDenied.Name = "NicsResponseAfterTransferDenied";
            this.NicsResponseAfterTransferDenied.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.14479106664657593D), Telerik.Reporting.Drawing.Unit.Inch(0.14505216479301453D));
            this.NicsResponseAfterTransferDenied.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.NicsResponseAfterTransferDenied.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.NicsResponseAfterTransferDenied.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsResponseAfterTransferDenied.Value = "=Fields.NicsResponseAfterTransferDenied";
            // 
            // NicsResponseAfterTransferCancelled
            // 
            this.NicsResponseAfterTransferCancelled.CanGrow = false;
            this.NicsResponseAfterTransferCancelled.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.197916507720947D), Telerik.Reporting.Drawing.Unit.Inch(7.090712070465088D));
            this.NicsResponseAfterTransferCancelled.Name = "NicsResponseAfterTransferCancelled";
            this.NicsResponseAfterTransferCancelled.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.14479106664657593D), Telerik.Reporting.Drawing.Unit.Inch(0.14505216479301453D));
            this.NicsResponseAfterTransferCancelled.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.NicsResponseAfterTransferCancelled.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.NicsResponseAfterTransferCancelled.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsResponseAfterTransferCancelled.Value = "=Fields.NicsResponseAfterTransferCancelled";
            // 
            // AuditNicsExaminerNameAndBradyId
            // 
            this.AuditNicsExaminerNameAndBradyId.Action = customAction14;
            this.AuditNicsExaminerNameAndBradyId.CanGrow = false;
            this.AuditNicsExaminerNameAndBradyId.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.4375D), Telerik.Reporting.Drawing.Unit.Inch(7.786458492279053D));
            this.AuditNicsExaminerNameAndBradyId.Name = "AuditNicsExaminerNameAndBradyId";
            this.AuditNicsExaminerNameAndBradyId.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditNicsExaminerNameAndBradyId.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditNicsExaminerNameAndBradyId.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditNicsExaminerNameAndBradyId.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditNicsExaminerNameAndBradyId.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditNicsExaminerNameAndBradyId.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditNicsExaminerNameAndBradyId.Value = "";
            // 
            // NicsExaminerName
            // 
            this.NicsExaminerName.CanGrow = false;
            this.NicsExaminerName.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.3031264841556549D), Telerik.Reporting.Drawing.Unit.Inch(7.411458492279053D));
            this.NicsExaminerName.Name = "NicsExaminerName";
            this.NicsExaminerName.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.221179246902466D), Telerik.Reporting.Drawing.Unit.Inch(0.28263920545578003D));
            this.NicsExaminerName.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.NicsExaminerName.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.NicsExaminerName.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsExaminerName.Value = "=Fields.NicsExaminerName";
            // 
            // NicsExaminerNumber
            // 
            this.NicsExaminerNumber.CanGrow = false;
            this.NicsExaminerNumber.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.538193941116333D), Telerik.Reporting.Drawing.Unit.Inch(7.411458492279053D));
            this.NicsExaminerNumber.Name = "NicsExaminerNumber";
            this.NicsExaminerNumber.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.1960060596466064D), Telerik.Reporting.Drawing.Unit.Inch(0.28263917565345764D));
            this.NicsExaminerNumber.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.NicsExaminerNumber.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.NicsExaminerNumber.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NicsExaminerNumber.Value = "=Fields.NicsExaminerNumber";
            // 
            // FflEmployeeNameCompletingNics
            // 
            this.FflEmployeeNameCompletingNics.CanGrow = false;
            this.FflEmployeeNameCompletingNics.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.638889312744141D), Telerik.Reporting.Drawing.Unit.Inch(7.458333492279053D));
            this.FflEmployeeNameCompletingNics.Name = "FflEmployeeNameCompletingNics";
            this.FflEmployeeNameCompletingNics.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(3.3755054473876953D), Telerik.Reporting.Drawing.Unit.Inch(0.4513893127441406D));
            this.FflEmployeeNameCompletingNics.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.FflEmployeeNameCompletingNics.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.FflEmployeeNameCompletingNics.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.FflEmployeeNameCompletingNics.Value = "=Fields.FflEmployeeNameCompletingNics";
            // 
            // AuditFflEmployeeNameCompletingNics
            // 
            this.AuditFflEmployeeNameCompletingNics.Action = customAction15;
            this.AuditFflEmployeeNameCompletingNics.CanGrow = false;
            this.AuditFflEmployeeNameCompletingNics.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.9616312980651855D), Telerik.Reporting.Drawing.Unit.Inch(7.786458492279053D));
            this.AuditFflEmployeeNameCompletingNics.Name = "AuditFflEmployeeNameCompletingNics";
            this.AuditFflEmployeeNameCompletingNics.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditFflEmployeeNameCompletingNics.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditFflEmployeeNameCompletingNics.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditFflEmployeeNameCompletingNics.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditFflEmployeeNameCompletingNics.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditFflEmployeeNameCompletingNics.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditFflEmployeeNameCompletingNics.Value = "";
            // 
            // AuditNoNicsRequiredFirearmNfa
            // 
            this.AuditNoNicsRequiredFirearmNfa.Action = customAction16;
            this.AuditNoNicsRequiredFirearmNfa.CanGrow = false;
            this.AuditNoNicsRequiredFirearmNfa.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.959896087646484D), Telerik.Reporting.Drawing.Unit.Inch(8.151041984558105D));
            this.AuditNoNicsRequiredFirearmNfa.Name = "AuditNoNicsRequiredFirearmNfa";
            this.AuditNoNicsRequiredFirearmNfa.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditNoNicsRequiredFirearmNfa.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditNoNicsRequiredFirearmNfa.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditNoNicsRequiredFirearmNfa.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditNoNicsRequiredFirearmNfa.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditNoNicsRequiredFirearmNfa.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditNoNicsRequiredFirearmNfa.Value = "";
            // 
            // AuditNicsExemptionStatePermitNumber
            // 
            this.AuditNicsExemptionStatePermitNumber.Action = customAction17;
            this.AuditNicsExemptionStatePermitNumber.CanGrow = false;
            this.AuditNicsExemptionStatePermitNumber.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.965103626251221D), Telerik.Reporting.Drawing.Unit.Inch(8.879179954528809D));
            this.AuditNicsExemptionStatePermitNumber.Name = "AuditNicsExemptionStatePermitNumber";
            this.AuditNicsExemptionStatePermitNumber.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditNicsExemptionStatePermitNumber.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditNicsExemptionStatePermitNumber.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditNicsExemptionStatePermitNumber.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditNicsExemptionStatePermitNumber.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditNicsExemptionStatePermitNumber.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditNicsExemptionStatePermitNumber.Value = "";
            // 
            // AuditNicsExemptionExpiryDate
            // 
            this.AuditNicsExemptionExpiryDate.Action = customAction18;
            this.AuditNicsExemptionExpiryDate.CanGrow = false;
            this.AuditNicsExemptionExpiryDate.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.916587829589844D), Telerik.Reporting.Drawing.Unit.Inch(8.879179954528809D));
            this.AuditNicsExemptionExpiryDate.Name = "AuditNicsExemptionExpiryDate";
            this.AuditNicsExemptionExpiryDate.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditNicsExemptionExpiryDate.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditNicsExemptionExpiryDate.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditNicsExemptionExpiryDate.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditNicsExemptionExpiryDate.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditNicsExemptionExpiryDate.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditNicsExemptionExpiryDate.Value = "";
            // 
            // AuditNicsExemptionIssueDate
            // 
            this.AuditNicsExemptionIssueDate.Action = customAction19;
            this.AuditNicsExemptionIssueDate.CanGrow = false;
            this.AuditNicsExemptionIssueDate.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.1927080154418945D), Telerik.Reporting.Drawing.Unit.Inch(8.879179954528809D));
            this.AuditNicsExemptionIssueDate.Name = "AuditNicsExemptionIssueDate";
            this.AuditNicsExemptionIssueDate.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditNicsExemptionIssueDate.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditNicsExemptionIssueDate.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditNicsExemptionIssueDate.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditNicsExemptionIssueDate.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditNicsExemptionIssueDate.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditNicsExemptionIssueDate.Value = "";
            // 
            // AuditNoNicsRequiredFirearmStatePermit
            // 
            this.AuditNoNicsRequiredFirearmStatePermit.Action = customAction20;
            this.AuditNoNicsRequiredFirearmStatePermit.CanGrow = false;
            this.AuditNoNicsRequiredFirearmStatePermit.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.959896087646484D), Telerik.Reporting.Drawing.Unit.Inch(8.474912643432617D));
            this.AuditNoNicsRequiredFirearmStatePermit.Name = "AuditNoNicsRequiredFirearmStatePermit";
            this.AuditNoNicsRequiredFirearmStatePermit.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditNoNicsRequiredFirearmStatePermit.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditNoNicsRequiredFirearmStatePermit.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditNoNicsRequiredFirearmStatePermit.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditNoNicsRequiredFirearmStatePermit.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditNoNicsRequiredFirearmStatePermit.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditNoNicsRequiredFirearmStatePermit.Value = "";
            // 
            // AuditNicsExemptionIssuingSatePermitType
            // 
            this.AuditNicsExemptionIssuingSatePermitType.Action = customAction21;
            this.AuditNicsExemptionIssuingSatePermitType.CanGrow = false;
            this.AuditNicsExemptionIssuingSatePermitType.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.3697917461395264D), Telerik.Reporting.Drawing.Unit.Inch(8.87639045715332D));
            this.AuditNicsExemptionIssuingSatePermitType.Name = "AuditNicsExemptionIssuingSatePermitType";
            this.AuditNicsExemptionIssuingSatePermitType.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditNicsExemptionIssuingSatePermitType.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditNicsExemptionIssuingSatePermitType.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditNicsExemptionIssuingSatePermitType.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditNicsExemptionIssuingSatePermitType.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditNicsExemptionIssuingSatePermitType.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditNicsExemptionIssuingSatePermitType.Value = "";
            // 
            // RecertificationDate
            // 
            this.RecertificationDate.CanGrow = false;
            this.RecertificationDate.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.145755767822266D), Telerik.Reporting.Drawing.Unit.Inch(9.880208015441895D));
            this.RecertificationDate.Name = "RecertificationDate";
            this.RecertificationDate.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.9443473815917969D), Telerik.Reporting.Drawing.Unit.Inch(0.21840327978134155D));
            this.RecertificationDate.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.RecertificationDate.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.RecertificationDate.Value = "=Fields.RecertificationDate";
            // 
            // AuditRecertificationDate
            // 
            this.AuditRecertificationDate.Action = customAction22;
            this.AuditRecertificationDate.CanGrow = false;
            this.AuditRecertificationDate.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.968672275543213D), Telerik.Reporting.Drawing.Unit.Inch(9.973958015441895D));
            this.AuditRecertificationDate.Name = "AuditRecertificationDate";
            this.AuditRecertificationDate.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditRecertificationDate.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditRecertificationDate.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditRecertificationDate.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditRecertificationDate.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditRecertificationDate.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditRecertificationDate.Value = "";
            // 
            // AuditRecertificationSignature
            // 
            this.AuditRecertificationSignature.Action = customAction23;
            this.AuditRecertificationSignature.CanGrow = false;
            this.AuditRecertificationSignature.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.013889312744141D), Telerik.Reporting.Drawing.Unit.Inch(9.972929000854492D));
            this.AuditRecertificationSignature.Name = "AuditRecertificationSignature";
            this.AuditRecertificationSignature.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditRecertificationSignature.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditRecertificationSignature.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditRecertificationSignature.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditRecertificationSignature.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditRecertificationSignature.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditRecertificationSignature.Value = "";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.0729167461395264D), Telerik.Reporting.Drawing.Unit.Inch(9.802083015441895D));
            this.pictureBox2.MimeType = "";
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(3.8229167461395264D), Telerik.Reporting.Drawing.Unit.Inch(0.28369268774986267D));
            this.pictureBox2.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.ScaleProportional;
            this.pictureBox2.Value = "=Fields.RecertificationSignature";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.0729167461395264D), Telerik.Reporting.Drawing.Unit.Inch(1.7406129837036133D));
            this.pictureBox3.MimeType = "";
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(4.064237117767334D), Telerik.Reporting.Drawing.Unit.Inch(0.31494268774986267D));
            this.pictureBox3.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.ScaleProportional;
            this.pictureBox3.Value = "=Fields.CertificationSignature";
            // 
            // AuditIdExpire
            // 
            this.AuditIdExpire.Action = customAction24;
            this.AuditIdExpire.CanGrow = false;
            this.AuditIdExpire.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.966838836669922D), Telerik.Reporting.Drawing.Unit.Inch(3.655900239944458D));
            this.AuditIdExpire.Name = "AuditIdExpire";
            this.AuditIdExpire.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditIdExpire.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditIdExpire.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.AuditIdExpire.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditIdExpire.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditIdExpire.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditIdExpire.Value = "";
            // 
            // pageFooterSection1
            // 
            this.pageFooterSection1.Height = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.pageFooterSection1.Name = "pageFooterSection1";
            // 
            // OtherFirearmCorrection
            // 
            this.OtherFirearmCorrection.CanGrow = false;
            this.OtherFirearmCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.3072917461395264D), Telerik.Reporting.Drawing.Unit.Inch(2.5104167461395264D));
            this.OtherFirearmCorrection.Name = "OtherFirearmCorrection";
            this.OtherFirearmCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.9104159474372864D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.OtherFirearmCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.OtherFirearmCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.OtherFirearmCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.OtherFirearmCorrection.Value = "";
            // 
            // RifleCorrection
            // 
            this.RifleCorrection.CanGrow = false;
            this.RifleCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(1.328125D), Telerik.Reporting.Drawing.Unit.Inch(2.5104167461395264D));
            this.RifleCorrection.Name = "RifleCorrection";
            this.RifleCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.9104159474372864D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.RifleCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.RifleCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.RifleCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.RifleCorrection.Value = "";
            // 
            // HandgunCorrection
            // 
            this.HandgunCorrection.CanGrow = false;
            this.HandgunCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.4739583432674408D), Telerik.Reporting.Drawing.Unit.Inch(2.5104167461395264D));
            this.HandgunCorrection.Name = "HandgunCorrection";
            this.HandgunCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.9104159474372864D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.HandgunCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.HandgunCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.HandgunCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.HandgunCorrection.Value = "";
            // 
            // NicsResponseProceedCorrection
            // 
            this.NicsResponseProceedCorrection.CanGrow = false;
            this.NicsResponseProceedCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.7135416865348816D), Telerik.Reporting.Drawing.Unit.Inch(5.896535396575928D));
            this.NicsResponseProceedCorrection.Name = "NicsResponseProceedCorrection";
            this.NicsResponseProceedCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.NicsResponseProceedCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.NicsResponseProceedCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NicsResponseProceedCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NicsResponseProceedCorrection.Value = "";
            // 
            // NicsResponseDeniedCorrection
            // 
            this.NicsResponseDeniedCorrection.CanGrow = false;
            this.NicsResponseDeniedCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.7083333134651184D), Telerik.Reporting.Drawing.Unit.Inch(6.125D));
            this.NicsResponseDeniedCorrection.Name = "NicsResponseDeniedCorrection";
            this.NicsResponseDeniedCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.NicsResponseDeniedCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.NicsResponseDeniedCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NicsResponseDeniedCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NicsResponseDeniedCorrection.Value = "";
            // 
            // NicsResponseCancelledCorrection
            // 
            this.NicsResponseCancelledCorrection.CanGrow = false;
            this.NicsResponseCancelledCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.7135416865348816D), Telerik.Reporting.Drawing.Unit.Inch(6.333333492279053D));
            this.NicsResponseCancelledCorrection.Name = "NicsResponseCancelledCorrection";
            this.NicsResponseCancelledCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.NicsResponseCancelledCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.NicsResponseCancelledCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NicsResponseCancelledCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NicsResponseCancelledCorrection.Value = "";
            // 
            // NicsResponseDelayedCorrection
            // 
            this.NicsResponseDelayedCorrection.CanGrow = false;
            this.NicsResponseDelayedCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(1.6961807012557983D), Telerik.Reporting.Drawing.Unit.Inch(5.896535396575928D));
            this.NicsResponseDelayedCorrection.Name = "NicsResponseDelayedCorrection";
            this.NicsResponseDelayedCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.NicsResponseDelayedCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.NicsResponseDelayedCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NicsResponseDelayedCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NicsResponseDelayedCorrection.Value = "";
            // 
            // NicsDelayedFollowUpProceedCorrection
            // 
            this.NicsDelayedFollowUpProceedCorrection.CanGrow = false;
            this.NicsDelayedFollowUpProceedCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.366319179534912D), Telerik.Reporting.Drawing.Unit.Inch(5.865285396575928D));
            this.NicsDelayedFollowUpProceedCorrection.Name = "NicsDelayedFollowUpProceedCorrection";
            this.NicsDelayedFollowUpProceedCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.09296926110982895D));
            this.NicsDelayedFollowUpProceedCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.NicsDelayedFollowUpProceedCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NicsDelayedFollowUpProceedCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NicsDelayedFollowUpProceedCorrection.Value = "";
            // 
            // NicsDelayedFollowUpDeniedCorrection
            // 
            this.NicsDelayedFollowUpDeniedCorrection.CanGrow = false;
            this.NicsDelayedFollowUpDeniedCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.366319179534912D), Telerik.Reporting.Drawing.Unit.Inch(6.078124523162842D));
            this.NicsDelayedFollowUpDeniedCorrection.Name = "NicsDelayedFollowUpDeniedCorrection";
            this.NicsDelayedFollowUpDeniedCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.09296926110982895D));
            this.NicsDelayedFollowUpDeniedCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.NicsDelayedFollowUpDeniedCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NicsDelayedFollowUpDeniedCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NicsDelayedFollowUpDeniedCorrection.Value = "";
            // 
            // NicsDelayedFollowUpCancelledCorrection
            // 
            this.NicsDelayedFollowUpCancelledCorrection.CanGrow = false;
            this.NicsDelayedFollowUpCancelledCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.366319179534912D), Telerik.Reporting.Drawing.Unit.Inch(6.275339126586914D));
            this.NicsDelayedFollowUpCancelledCorrection.Name = "NicsDelayedFollowUpCancelledCorrection";
            this.NicsDelayedFollowUpCancelledCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.09296926110982895D));
            this.NicsDelayedFollowUpCancelledCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.NicsDelayedFollowUpCancelledCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NicsDelayedFollowUpCancelledCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NicsDelayedFollowUpCancelledCorrection.Value = "";
            // 
            // NicsDelayedFollowUpNoResponseCorrection
            // 
            this.NicsDelayedFollowUpNoResponseCorrection.CanGrow = false;
            this.NicsDelayedFollowUpNoResponseCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.366319179534912D), Telerik.Reporting.Drawing.Unit.Inch(6.46635103225708D));
            this.NicsDelayedFollowUpNoResponseCorrection.Name = "NicsDelayedFollowUpNoResponseCorrection";
            this.NicsDelayedFollowUpNoResponseCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.09296926110982895D));
            this.NicsDelayedFollowUpNoResponseCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.NicsDelayedFollowUpNoResponseCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NicsDelayedFollowUpNoResponseCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NicsDelayedFollowUpNoResponseCorrection.Value = "";
            // 
            // NicsDelayedFollowUpOverturnedCorrection
            // 
            this.NicsDelayedFollowUpOverturnedCorrection.CanGrow = false;
            this.NicsDelayedFollowUpOverturnedCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.040720462799072D), Telerik.Reporting.Drawing.Unit.Inch(5.942708492279053D));
            this.NicsDelayedFollowUpOverturnedCorrection.Name = "NicsDelayedFollowUpOverturnedCorrection";
            this.NicsDelayedFollowUpOverturnedCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.09296926110982895D));
            this.NicsDelayedFollowUpOverturnedCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.NicsDelayedFollowUpOverturnedCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NicsDelayedFollowUpOverturnedCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NicsDelayedFollowUpOverturnedCorrection.Value = "";
            // 
            // NicsResponseAfterTransferProceedCorrection
            // 
            this.NicsResponseAfterTransferProceedCorrection.CanGrow = false;
            this.NicsResponseAfterTransferProceedCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.7708332538604736D), Telerik.Reporting.Drawing.Unit.Inch(6.976830959320068D));
            this.NicsResponseAfterTransferProceedCorrection.Name = "NicsResponseAfterTransferProceedCorrection";
            this.NicsResponseAfterTransferProceedCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.NicsResponseAfterTransferProceedCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.NicsResponseAfterTransferProceedCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NicsResponseAfterTransferProceedCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NicsResponseAfterTransferProceedCorrection.Value = "";
            // 
            // NicsResponseAfterTransferDeniedCorrection
            // 
            this.NicsResponseAfterTransferDeniedCorrection.CanGrow = false;
            this.NicsResponseAfterTransferDeniedCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.9895832538604736D), Telerik.Reporting.Drawing.Unit.Inch(6.976830959320068D));
            this.NicsResponseAfterTransferDeniedCorrection.Name = "NicsResponseAfterTransferDeniedCorrection";
            this.NicsResponseAfterTransferDeniedCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.NicsResponseAfterTransferDeniedCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.NicsResponseAfterTransferDeniedCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NicsResponseAfterTransferDeniedCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NicsResponseAfterTransferDeniedCorrection.Value = "";
            // 
            // NicsResponseAfterTransferCancelledCorrection
            // 
            this.NicsResponseAfterTransferCancelledCorrection.CanGrow = false;
            this.NicsResponseAfterTransferCancelledCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.2145843505859375D), Telerik.Reporting.Drawing.Unit.Inch(6.976830959320068D));
            this.NicsResponseAfterTransferCancelledCorrection.Name = "NicsResponseAfterTransferCancelledCorrection";
            this.NicsResponseAfterTransferCancelledCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.NicsResponseAfterTransferCancelledCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.NicsResponseAfterTransferCancelledCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NicsResponseAfterTransferCancelledCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NicsResponseAfterTransferCancelledCorrection.Value = "";
            // 
            // NoNicsNfaCorrection
            // 
            this.NoNicsNfaCorrection.CanGrow = false;
            this.NoNicsNfaCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.5929773449897766D), Telerik.Reporting.Drawing.Unit.Inch(7.906776428222656D));
            this.NoNicsNfaCorrection.Name = "NoNicsNfaCorrection";
            this.NoNicsNfaCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.NoNicsNfaCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.NoNicsNfaCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NoNicsNfaCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NoNicsNfaCorrection.Value = "";
            // 
            // NoNicsPermitCorrection
            // 
            this.NoNicsPermitCorrection.CanGrow = false;
            this.NoNicsPermitCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.5929773449897766D), Telerik.Reporting.Drawing.Unit.Inch(8.273271560668945D));
            this.NoNicsPermitCorrection.Name = "NoNicsPermitCorrection";
            this.NoNicsPermitCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.NoNicsPermitCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.NoNicsPermitCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NoNicsPermitCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NoNicsPermitCorrection.Value = "";
            // 
            // DateIdSentToNicsCorrection
            // 
            this.DateIdSentToNicsCorrection.CanGrow = false;
            this.DateIdSentToNicsCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.4895832538604736D), Telerik.Reporting.Drawing.Unit.Inch(5.238194942474365D));
            this.DateIdSentToNicsCorrection.Name = "DateIdSentToNicsCorrection";
            this.DateIdSentToNicsCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.DateIdSentToNicsCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.DateIdSentToNicsCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.DateIdSentToNicsCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.DateIdSentToNicsCorrection.Value = "";
            // 
            // IDExpirationCorrection
            // 
            this.IDExpirationCorrection.CanGrow = false;
            this.IDExpirationCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.513889312744141D), Telerik.Reporting.Drawing.Unit.Inch(3.4045116901397705D));
            this.IDExpirationCorrection.Name = "IDExpirationCorrection";
            this.IDExpirationCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.IDExpirationCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.IDExpirationCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.IDExpirationCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.IDExpirationCorrection.Value = "";
            // 
            // GunShowNameCorrection
            // 
            this.GunShowNameCorrection.CanGrow = false;
            this.GunShowNameCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.900094509124756D), Telerik.Reporting.Drawing.Unit.Inch(2.340545654296875D));
            this.GunShowNameCorrection.Name = "GunShowNameCorrection";
            this.GunShowNameCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.9104159474372864D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.GunShowNameCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.GunShowNameCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.GunShowNameCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.GunShowNameCorrection.Value = "";
            // 
            // IDNumberCorrection
            // 
            this.IDNumberCorrection.CanGrow = false;
            this.IDNumberCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.270833492279053D), Telerik.Reporting.Drawing.Unit.Inch(3.2697973251342773D));
            this.IDNumberCorrection.Name = "IDNumberCorrection";
            this.IDNumberCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.9104159474372864D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.IDNumberCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.IDNumberCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.IDNumberCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.IDNumberCorrection.Value = "";
            // 
            // CertificationDateCorrection
            // 
            this.CertificationDateCorrection.CanGrow = false;
            this.CertificationDateCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.598958492279053D), Telerik.Reporting.Drawing.Unit.Inch(1.8423608541488647D));
            this.CertificationDateCorrection.Name = "CertificationDateCorrection";
            this.CertificationDateCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.5814228057861328D), Telerik.Reporting.Drawing.Unit.Inch(0.08776060491800308D));
            this.CertificationDateCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.CertificationDateCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.CertificationDateCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.CertificationDateCorrection.Value = "";
            // 
            // IssueAuthorityIDTypeCorrection
            // 
            this.IssueAuthorityIDTypeCorrection.CanGrow = false;
            this.IssueAuthorityIDTypeCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.46875D), Telerik.Reporting.Drawing.Unit.Inch(3.2854223251342773D));
            this.IssueAuthorityIDTypeCorrection.Name = "IssueAuthorityIDTypeCorrection";
            this.IssueAuthorityIDTypeCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.5814228057861328D), Telerik.Reporting.Drawing.Unit.Inch(0.08776060491800308D));
            this.IssueAuthorityIDTypeCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.IssueAuthorityIDTypeCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.IssueAuthorityIDTypeCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.IssueAuthorityIDTypeCorrection.Value = "";
            // 
            // GunShowCityCorrection
            // 
            this.GunShowCityCorrection.CanGrow = false;
            this.GunShowCityCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.598958492279053D), Telerik.Reporting.Drawing.Unit.Inch(2.6875D));
            this.GunShowCityCorrection.Name = "GunShowCityCorrection";
            this.GunShowCityCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.5814228057861328D), Telerik.Reporting.Drawing.Unit.Inch(0.08776060491800308D));
            this.GunShowCityCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.GunShowCityCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.GunShowCityCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.GunShowCityCorrection.Value = "";
            // 
            // NicsResponseAfterTransferDateCorrection
            // 
            this.NicsResponseAfterTransferDateCorrection.CanGrow = false;
            this.NicsResponseAfterTransferDateCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(1.3854166269302368D), Telerik.Reporting.Drawing.Unit.Inch(6.976830959320068D));
            this.NicsResponseAfterTransferDateCorrection.Name = "NicsResponseAfterTransferDateCorrection";
            this.NicsResponseAfterTransferDateCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.NicsResponseAfterTransferDateCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.NicsResponseAfterTransferDateCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NicsResponseAfterTransferDateCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NicsResponseAfterTransferDateCorrection.Value = "";
            // 
            // NicsResponseMayTransferOnCorrection
            // 
            this.NicsResponseMayTransferOnCorrection.CanGrow = false;
            this.NicsResponseMayTransferOnCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.739487409591675D), Telerik.Reporting.Drawing.Unit.Inch(6.338541507720947D));
            this.NicsResponseMayTransferOnCorrection.Name = "NicsResponseMayTransferOnCorrection";
            this.NicsResponseMayTransferOnCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.NicsResponseMayTransferOnCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.NicsResponseMayTransferOnCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NicsResponseMayTransferOnCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NicsResponseMayTransferOnCorrection.Value = "";
            // 
            // NicsDelayedFollowUpCancelledDateCorrection
            // 
            this.NicsDelayedFollowUpCancelledDateCorrection.CanGrow = false;
            this.NicsDelayedFollowUpCancelledDateCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.151041507720947D), Telerik.Reporting.Drawing.Unit.Inch(6.3125D));
            this.NicsDelayedFollowUpCancelledDateCorrection.Name = "NicsDelayedFollowUpCancelledDateCorrection";
            this.NicsDelayedFollowUpCancelledDateCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.09296926110982895D));
            this.NicsDelayedFollowUpCancelledDateCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.NicsDelayedFollowUpCancelledDateCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NicsDelayedFollowUpCancelledDateCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NicsDelayedFollowUpCancelledDateCorrection.Value = "";
            // 
            // NicsDelayedFollowUpDeniedDateCorrection
            // 
            this.NicsDelayedFollowUpDeniedDateCorrection.CanGrow = false;
            this.NicsDelayedFollowUpDeniedDateCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.151041507720947D), Telerik.Reporting.Drawing.Unit.Inch(6.114583492279053D));
            this.NicsDelayedFollowUpDeniedDateCorrection.Name = "NicsDelayedFollowUpDeniedDateCorrection";
            this.NicsDelayedFollowUpDeniedDateCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.09296926110982895D));
            this.NicsDelayedFollowUpDeniedDateCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.NicsDelayedFollowUpDeniedDateCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NicsDelayedFollowUpDeniedDateCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NicsDelayedFollowUpDeniedDateCorrection.Value = "";
            // 
            // NicsDelayedFollowUpProceedDateCorrection
            // 
            this.NicsDelayedFollowUpProceedDateCorrection.CanGrow = false;
            this.NicsDelayedFollowUpProceedDateCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.151041507720947D), Telerik.Reporting.Drawing.Unit.Inch(5.90625D));
            this.NicsDelayedFollowUpProceedDateCorrection.Name = "NicsDelayedFollowUpProceedDateCorrection";
            this.NicsDelayedFollowUpProceedDateCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.09296926110982895D));
            this.NicsDelayedFollowUpProceedDateCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.NicsDelayedFollowUpProceedDateCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.NicsDelayedFollowUpProceedDateCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.NicsDelayedFollowUpProceedDateCorrection.Value = "";
            // 
            // PermitStateTypeCorrection
            // 
            this.PermitStateTypeCorrection.CanGrow = false;
            this.PermitStateTypeCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(1.8237088918685913D), Telerik.Reporting.Drawing.Unit.Inch(8.682291984558105D));
            this.PermitStateTypeCorrection.Name = "PermitStateTypeCorrection";
            this.PermitStateTypeCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.PermitStateTypeCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.PermitStateTypeCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.PermitStateTypeCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.PermitStateTypeCorrection.Value = "";
            // 
            // PermitNumberCorrection
            // 
            this.PermitNumberCorrection.CanGrow = false;
            this.PermitNumberCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.183084011077881D), Telerik.Reporting.Drawing.Unit.Inch(8.682291984558105D));
            this.PermitNumberCorrection.Name = "PermitNumberCorrection";
            this.PermitNumberCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.PermitNumberCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.PermitNumberCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.PermitNumberCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.PermitNumberCorrection.Value = "";
            // 
            // PermitExpriationCorrection
            // 
            this.PermitExpriationCorrection.CanGrow = false;
            this.PermitExpriationCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.469542026519775D), Telerik.Reporting.Drawing.Unit.Inch(8.682291984558105D));
            this.PermitExpriationCorrection.Name = "PermitExpriationCorrection";
            this.PermitExpriationCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.PermitExpriationCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(5D);
            this.PermitExpriationCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.PermitExpriationCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.PermitExpriationCorrection.Value = "";
            // 
            // PermitIssuanceCorrection
            // 
            this.PermitIssuanceCorrection.CanGrow = false;
            this.PermitIssuanceCorrection.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.693500518798828D), Telerik.Reporting.Drawing.Unit.Inch(8.682291984558105D));
            this.PermitIssuanceCorrection.Name = "PermitIssuanceCorrection";
            this.PermitIssuanceCorrection.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6812492609024048D), Telerik.Reporting.Drawing.Unit.Inch(0.11380227655172348D));
            this.PermitIssuanceCorrection.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.PermitIssuanceCorrection.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.PermitIssuanceCorrection.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.PermitIssuanceCorrection.Value = "";
            // 
            // Form4473Page2
            // 
            this.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pageHeaderSection1,
            this.detail,
            this.pageFooterSection1});
            this.Name = "Form4473Page2";
            this.PageSettings.Margins = new Telerik.Reporting.Drawing.MarginsU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            styleRule4.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.TextItemBase)),
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.HtmlTextBox))});
            styleRule4.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Point(2D);
            styleRule4.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Point(2D);
            this.StyleSheet.AddRange(new Telerik.Reporting.Drawing.StyleRule[] {
            styleRule4});
            this.Width = Telerik.Reporting.Drawing.Unit.Inch(8.410377502441406D);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
