namespace Axis.WPF.Common.Reports
{
    partial class Form4473Page1
    {
        #region Component Designer generated code
        /// <summary>
        /// Required method for telerik Reporting designer support -
        /// do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form4473Page1));
            Telerik.Reporting.Drawing.StyleRule styleRule1 = new Telerik.Reporting.Drawing.StyleRule();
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
            Telerik.Reporting.CustomAction customAction25 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction26 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction27 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction28 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction29 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction30 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction31 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction32 = new Telerik.Reporting.CustomAction();
            Telerik.Reporting.CustomAction customAction33 = new Telerik.Reporting.CustomAction();
            this.pageHeaderSection1 = new Telerik.Reporting.PageHeaderSection();
            this.detail = new Telerik.Reporting.DetailSection();
            this.pictureBox1 = new Telerik.Reporting.PictureBox();
            this.LastName = new Telerik.Reporting.TextBox();
            this.FirstName = new Telerik.Reporting.TextBox();
            this.MiddleName = new Telerik.Reporting.TextBox();
            this.XSerialNumber = new Telerik.Reporting.TextBox();
            this.StreetAddress = new Telerik.Reporting.TextBox();
            this.City = new Telerik.Reporting.TextBox();
            this.County = new Telerik.Reporting.TextBox();
            this.State = new Telerik.Reporting.TextBox();
            this.ZipCode = new Telerik.Reporting.TextBox();
            this.BirthCity_BirthState = new Telerik.Reporting.TextBox();
            this.BirthCountry = new Telerik.Reporting.TextBox();
            this.HeightFeet = new Telerik.Reporting.TextBox();
            this.HeightInches = new Telerik.Reporting.TextBox();
            this.Weight = new Telerik.Reporting.TextBox();
            this.Gender_Male = new Telerik.Reporting.TextBox();
            this.Gender_Female = new Telerik.Reporting.TextBox();
            this.Latino = new Telerik.Reporting.TextBox();
            this.Not_Latino = new Telerik.Reporting.TextBox();
            this.Indian = new Telerik.Reporting.TextBox();
            this.Asian = new Telerik.Reporting.TextBox();
            this.African = new Telerik.Reporting.TextBox();
            this.Hawaiian = new Telerik.Reporting.TextBox();
            this.White = new Telerik.Reporting.TextBox();
            this.Birth_Month = new Telerik.Reporting.TextBox();
            this.Birth_Day = new Telerik.Reporting.TextBox();
            this.Birth_Year = new Telerik.Reporting.TextBox();
            this.SSN = new Telerik.Reporting.TextBox();
            this.Upin = new Telerik.Reporting.TextBox();
            this.Transferee_Y = new Telerik.Reporting.TextBox();
            this.Transferee_N = new Telerik.Reporting.TextBox();
            this.Indicted_Y = new Telerik.Reporting.TextBox();
            this.Indicted_N = new Telerik.Reporting.TextBox();
            this.Felon_Y = new Telerik.Reporting.TextBox();
            this.Felon_N = new Telerik.Reporting.TextBox();
            this.Fugitive_Y = new Telerik.Reporting.TextBox();
            this.Fugitive_N = new Telerik.Reporting.TextBox();
            this.Addict_Y = new Telerik.Reporting.TextBox();
            this.Addict_N = new Telerik.Reporting.TextBox();
            this.Mental_Y = new Telerik.Reporting.TextBox();
            this.Mental_N = new Telerik.Reporting.TextBox();
            this.Dishonorable_Y = new Telerik.Reporting.TextBox();
            this.Dishonorable_N = new Telerik.Reporting.TextBox();
            this.Stalker_Y = new Telerik.Reporting.TextBox();
            this.Stalker_N = new Telerik.Reporting.TextBox();
            this.Domestic_Y = new Telerik.Reporting.TextBox();
            this.Domestic_N = new Telerik.Reporting.TextBox();
            this.USCitizen_Y = new Telerik.Reporting.TextBox();
            this.OtherCitizen_Y = new Telerik.Reporting.TextBox();
            this.OtherCountry = new Telerik.Reporting.TextBox();
            this.Renouncer_Y = new Telerik.Reporting.TextBox();
            this.Renouncer_N = new Telerik.Reporting.TextBox();
            this.IllegalAlien_Y = new Telerik.Reporting.TextBox();
            this.IllegalAlien_N = new Telerik.Reporting.TextBox();
            this.NonImmigrantAlien_Y = new Telerik.Reporting.TextBox();
            this.NonImmigrantAlien_N = new Telerik.Reporting.TextBox();
            this.AlienException_Y = new Telerik.Reporting.TextBox();
            this.AlienException_N = new Telerik.Reporting.TextBox();
            this.AlienException_NA = new Telerik.Reporting.TextBox();
            this.AlienNumber = new Telerik.Reporting.TextBox();
            this.DutyStreetAddress = new Telerik.Reporting.TextBox();
            this.DutyCounty = new Telerik.Reporting.TextBox();
            this.DutyState = new Telerik.Reporting.TextBox();
            this.DutyZipCode = new Telerik.Reporting.TextBox();
            this.DutyCity = new Telerik.Reporting.TextBox();
            this.AuditLastName = new Telerik.Reporting.TextBox();
            this.AuditFirstName = new Telerik.Reporting.TextBox();
            this.AuditMiddleName = new Telerik.Reporting.TextBox();
            this.AuditHeight = new Telerik.Reporting.TextBox();
            this.AuditWeight = new Telerik.Reporting.TextBox();
            this.AuditSex = new Telerik.Reporting.TextBox();
            this.AuditBirthDate = new Telerik.Reporting.TextBox();
            this.AuditBirthForeignCountry = new Telerik.Reporting.TextBox();
            this.AuditBirthCityAndState = new Telerik.Reporting.TextBox();
            this.AuditSocialSecurityNumber = new Telerik.Reporting.TextBox();
            this.AuditUpin = new Telerik.Reporting.TextBox();
            this.AuditEthnicity = new Telerik.Reporting.TextBox();
            this.AuditRace = new Telerik.Reporting.TextBox();
            this.AuditUnderIndictment = new Telerik.Reporting.TextBox();
            this.AuditNonimmigrantException = new Telerik.Reporting.TextBox();
            this.AuditNonimmigrantVisa = new Telerik.Reporting.TextBox();
            this.AuditIllegalAlien = new Telerik.Reporting.TextBox();
            this.AuditRenouncedCitizenship = new Telerik.Reporting.TextBox();
            this.AuditDomesticViolence = new Telerik.Reporting.TextBox();
            this.AuditCourtRestrainingOrder = new Telerik.Reporting.TextBox();
            this.AuditActualTransfereeBuyer = new Telerik.Reporting.TextBox();
            this.AuditDishonorableDischarge = new Telerik.Reporting.TextBox();
            this.AuditMentalDefective = new Telerik.Reporting.TextBox();
            this.AuditAddict = new Telerik.Reporting.TextBox();
            this.AuditFugitive = new Telerik.Reporting.TextBox();
            this.AuditFelon = new Telerik.Reporting.TextBox();
            this.AuditCountryOfCitizenship = new Telerik.Reporting.TextBox();
            this.textBox1 = new Telerik.Reporting.TextBox();
            this.AuditAddress = new Telerik.Reporting.TextBox();
            this.AuditCity = new Telerik.Reporting.TextBox();
            this.AuditCounty = new Telerik.Reporting.TextBox();
            this.AuditState = new Telerik.Reporting.TextBox();
            this.AuditZipCode = new Telerik.Reporting.TextBox();
            this.pageFooterSection1 = new Telerik.Reporting.PageFooterSection();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeaderSection1
            // 
            this.pageHeaderSection1.Height = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.pageHeaderSection1.Name = "pageHeaderSection1";
            // 
            // detail
            // 
            this.detail.Height = Telerik.Reporting.Drawing.Unit.Inch(11D);
            this.detail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pictureBox1,
            this.LastName,
            this.FirstName,
            this.MiddleName,
            this.XSerialNumber,
            this.StreetAddress,
            this.City,
            this.County,
            this.State,
            this.ZipCode,
            this.BirthCity_BirthState,
            this.BirthCountry,
            this.HeightFeet,
            this.HeightInches,
            this.Weight,
            this.Gender_Male,
            this.Gender_Female,
            this.Latino,
            this.Not_Latino,
            this.Indian,
            this.Asian,
            this.African,
            this.Hawaiian,
            this.White,
            this.Birth_Month,
            this.Birth_Day,
            this.Birth_Year,
            this.SSN,
            this.Upin,
            this.Transferee_Y,
            this.Transferee_N,
            this.Indicted_Y,
            this.Indicted_N,
            this.Felon_Y,
            this.Felon_N,
            this.Fugitive_Y,
            this.Fugitive_N,
            this.Addict_Y,
            this.Addict_N,
            this.Mental_Y,
            this.Mental_N,
            this.Dishonorable_Y,
            this.Dishonorable_N,
            this.Stalker_Y,
            this.Stalker_N,
            this.Domestic_Y,
            this.Domestic_N,
            this.USCitizen_Y,
            this.OtherCitizen_Y,
            this.OtherCountry,
            this.Renouncer_Y,
            this.Renouncer_N,
            this.IllegalAlien_Y,
            this.IllegalAlien_N,
            this.NonImmigrantAlien_Y,
            this.NonImmigrantAlien_N,
            this.AlienException_Y,
            this.AlienException_N,
            this.AlienException_NA,
            this.AlienNumber,
            this.DutyStreetAddress,
            this.DutyCounty,
            this.DutyState,
            this.DutyZipCode,
            this.DutyCity,
            this.AuditLastName,
            this.AuditFirstName,
            this.AuditMiddleName,
            this.AuditHeight,
            this.AuditWeight,
            this.AuditSex,
            this.AuditBirthDate,
            this.AuditBirthForeignCountry,
            this.AuditBirthCityAndState,
            this.AuditSocialSecurityNumber,
            this.AuditUpin,
            this.AuditEthnicity,
            this.AuditRace,
            this.AuditUnderIndictment,
            this.AuditNonimmigrantException,
            this.AuditNonimmigrantVisa,
            this.AuditIllegalAlien,
            this.AuditRenouncedCitizenship,
            this.AuditDomesticViolence,
            this.AuditCourtRestrainingOrder,
            this.AuditActualTransfereeBuyer,
            this.AuditDishonorableDischarge,
            this.AuditMentalDefective,
            this.AuditAddict,
            this.AuditFugitive,
            this.AuditFelon,
            this.AuditCountryOfCitizenship,
            this.textBox1,
            this.AuditAddress,
            this.AuditCity,
            this.AuditCounty,
            this.AuditState,
            this.AuditZipCode});
            this.detail.Name = "detail";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(3.93986701965332E-05D));
            this.pictureBox1.MimeType = "image/png";
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(8.5D), Telerik.Reporting.Drawing.Unit.Inch(11D));
            this.pictureBox1.Sizing = Telerik.Reporting.Drawing.ImageSizeMode.ScaleProportional;
            this.pictureBox1.Value = ((object)(resources.GetObject("pictureBox1.Value")));
            // 
            // LastName
            // 
            this.LastName.CanGrow = false;
            this.LastName.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.27300357818603516D), Telerik.Reporting.Drawing.Unit.Inch(2.4437501430511475D));
            this.LastName.Name = "LastName";
            this.LastName.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.6999127864837646D), Telerik.Reporting.Drawing.Unit.Inch(0.24791686236858368D));
            this.LastName.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.LastName.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.LastName.Value = "=Fields.LastName";
            // 
            // FirstName
            // 
            this.FirstName.CanGrow = false;
            this.FirstName.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.0182297229766846D), Telerik.Reporting.Drawing.Unit.Inch(2.4437501430511475D));
            this.FirstName.Name = "FirstName";
            this.FirstName.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.707733154296875D), Telerik.Reporting.Drawing.Unit.Inch(0.24791686236858368D));
            this.FirstName.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.FirstName.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.FirstName.Value = "=Fields.FirstName";
            // 
            // MiddleName
            // 
            this.MiddleName.CanGrow = false;
            this.MiddleName.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.743922710418701D), Telerik.Reporting.Drawing.Unit.Inch(2.4437501430511475D));
            this.MiddleName.Name = "MiddleName";
            this.MiddleName.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.50329327583313D), Telerik.Reporting.Drawing.Unit.Inch(0.24791686236858368D));
            this.MiddleName.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.MiddleName.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.MiddleName.Value = "=Fields.MiddleName";
            // 
            // XSerialNumber
            // 
            this.XSerialNumber.CanGrow = false;
            this.XSerialNumber.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.124999523162842D), Telerik.Reporting.Drawing.Unit.Inch(1.470486044883728D));
            this.XSerialNumber.Name = "XSerialNumber";
            this.XSerialNumber.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.1222165822982788D), Telerik.Reporting.Drawing.Unit.Inch(0.5118055939674377D));
            this.XSerialNumber.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.XSerialNumber.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.XSerialNumber.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.XSerialNumber.Value = "=Fields.TransferSerialNumber";
            // 
            // StreetAddress
            // 
            this.StreetAddress.CanGrow = false;
            this.StreetAddress.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.273003488779068D), Telerik.Reporting.Drawing.Unit.Inch(3.032984495162964D));
            this.StreetAddress.Name = "StreetAddress";
            this.StreetAddress.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.6999125480651855D), Telerik.Reporting.Drawing.Unit.Inch(0.2652778625488281D));
            this.StreetAddress.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.StreetAddress.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.StreetAddress.Value = "=Fields.StreetAddress";
            // 
            // City
            // 
            this.City.CanGrow = false;
            this.City.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.0338549613952637D), Telerik.Reporting.Drawing.Unit.Inch(3.032984495162964D));
            this.City.Name = "City";
            this.City.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.0831596851348877D), Telerik.Reporting.Drawing.Unit.Inch(0.2652778625488281D));
            this.City.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.City.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.City.Value = "=Fields.City";
            // 
            // County
            // 
            this.County.CanGrow = false;
            this.County.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.160497188568115D), Telerik.Reporting.Drawing.Unit.Inch(3.032984495162964D));
            this.County.Name = "County";
            this.County.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.084895610809326D), Telerik.Reporting.Drawing.Unit.Inch(0.2652778625488281D));
            this.County.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.County.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.County.Value = "=Fields.County";
            // 
            // State
            // 
            this.State.CanGrow = false;
            this.State.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.245473384857178D), Telerik.Reporting.Drawing.Unit.Inch(3.032984495162964D));
            this.State.Name = "State";
            this.State.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.36267343163490295D), Telerik.Reporting.Drawing.Unit.Inch(0.2652778625488281D));
            this.State.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.State.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.State.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.State.Value = "=Fields.State";
            // 
            // ZipCode
            // 
            this.ZipCode.CanGrow = false;
            this.ZipCode.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.641139984130859D), Telerik.Reporting.Drawing.Unit.Inch(3.032984495162964D));
            this.ZipCode.Name = "ZipCode";
            this.ZipCode.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6060761213302612D), Telerik.Reporting.Drawing.Unit.Inch(0.2652779817581177D));
            this.ZipCode.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.ZipCode.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.ZipCode.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.ZipCode.Value = "=Fields.ZipCode";
            // 
            // BirthCity_BirthState
            // 
            this.BirthCity_BirthState.CanGrow = false;
            this.BirthCity_BirthState.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.273003488779068D), Telerik.Reporting.Drawing.Unit.Inch(3.9144961833953857D));
            this.BirthCity_BirthState.Name = "BirthCity_BirthState";
            this.BirthCity_BirthState.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.9824647903442383D), Telerik.Reporting.Drawing.Unit.Inch(0.2565973103046417D));
            this.BirthCity_BirthState.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.BirthCity_BirthState.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.BirthCity_BirthState.Value = "=Fields.BirthCityState";
            // 
            // BirthCountry
            // 
            this.BirthCountry.CanGrow = false;
            this.BirthCountry.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.255547285079956D), Telerik.Reporting.Drawing.Unit.Inch(3.921006441116333D));
            this.BirthCountry.Name = "BirthCountry";
            this.BirthCountry.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.350520133972168D), Telerik.Reporting.Drawing.Unit.Inch(0.2565973103046417D));
            this.BirthCountry.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.BirthCountry.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.BirthCountry.Value = "=Fields.BirthCountry";
            // 
            // HeightFeet
            // 
            this.HeightFeet.CanGrow = false;
            this.HeightFeet.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.8802077770233154D), Telerik.Reporting.Drawing.Unit.Inch(3.7715351581573486D));
            this.HeightFeet.Name = "HeightFeet";
            this.HeightFeet.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.3279508054256439D), Telerik.Reporting.Drawing.Unit.Inch(0.14548620581626892D));
            this.HeightFeet.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.HeightFeet.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.HeightFeet.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.HeightFeet.Value = "=Fields.HeightFeet";
            // 
            // HeightInches
            // 
            this.HeightInches.CanGrow = false;
            this.HeightInches.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.8802077770233154D), Telerik.Reporting.Drawing.Unit.Inch(3.977213144302368D));
            this.HeightInches.Name = "HeightInches";
            this.HeightInches.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.3279508054256439D), Telerik.Reporting.Drawing.Unit.Inch(0.13116328418254852D));
            this.HeightInches.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.HeightInches.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.HeightInches.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.HeightInches.Value = "=Fields.HeightInches";
            // 
            // Weight
            // 
            this.Weight.CanGrow = false;
            this.Weight.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.28515625D), Telerik.Reporting.Drawing.Unit.Inch(3.977213144302368D));
            this.Weight.Name = "Weight";
            this.Weight.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.5688362121582031D), Telerik.Reporting.Drawing.Unit.Inch(0.13116328418254852D));
            this.Weight.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.Weight.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Weight.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Weight.Value = "=Fields.Weight";
            // 
            // Gender_Male
            // 
            this.Gender_Male.CanGrow = false;
            this.Gender_Male.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.904947757720947D), Telerik.Reporting.Drawing.Unit.Inch(3.785858154296875D));
            this.Gender_Male.Name = "Gender_Male";
            this.Gender_Male.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.13263829052448273D), Telerik.Reporting.Drawing.Unit.Inch(0.13116328418254852D));
            this.Gender_Male.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Gender_Male.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Gender_Male.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Gender_Male.Value = "=Fields.Male";
            // 
            // Gender_Female
            // 
            this.Gender_Female.CanGrow = false;
            this.Gender_Female.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.904947757720947D), Telerik.Reporting.Drawing.Unit.Inch(3.9837236404418945D));
            this.Gender_Female.Name = "Gender_Female";
            this.Gender_Female.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.13263829052448273D), Telerik.Reporting.Drawing.Unit.Inch(0.13116328418254852D));
            this.Gender_Female.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Gender_Female.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Gender_Female.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Gender_Female.Value = "=Fields.Female";
            // 
            // Latino
            // 
            this.Latino.CanGrow = false;
            this.Latino.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.2730034589767456D), Telerik.Reporting.Drawing.Unit.Inch(4.71006965637207D));
            this.Latino.Name = "Latino";
            this.Latino.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.13263829052448273D), Telerik.Reporting.Drawing.Unit.Inch(0.13116328418254852D));
            this.Latino.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Latino.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Latino.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Latino.Value = "=Fields.Latino";
            // 
            // Not_Latino
            // 
            this.Not_Latino.CanGrow = false;
            this.Not_Latino.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.2730034589767456D), Telerik.Reporting.Drawing.Unit.Inch(4.8776044845581055D));
            this.Not_Latino.Name = "Not_Latino";
            this.Not_Latino.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.13263829052448273D), Telerik.Reporting.Drawing.Unit.Inch(0.13116328418254852D));
            this.Not_Latino.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Not_Latino.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Not_Latino.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Not_Latino.Value = "=Fields.NotLatino";
            // 
            // Indian
            // 
            this.Indian.CanGrow = false;
            this.Indian.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(1.9112412929534912D), Telerik.Reporting.Drawing.Unit.Inch(4.710069179534912D));
            this.Indian.Name = "Indian";
            this.Indian.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.13263829052448273D), Telerik.Reporting.Drawing.Unit.Inch(0.13116328418254852D));
            this.Indian.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Indian.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Indian.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Indian.Value = "=Fields.Indian";
            // 
            // Asian
            // 
            this.Asian.CanGrow = false;
            this.Asian.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(1.9112412929534912D), Telerik.Reporting.Drawing.Unit.Inch(4.8776044845581055D));
            this.Asian.Name = "Asian";
            this.Asian.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.13263829052448273D), Telerik.Reporting.Drawing.Unit.Inch(0.13116328418254852D));
            this.Asian.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Asian.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Asian.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Asian.Value = "=Fields.Asian";
            // 
            // African
            // 
            this.African.CanGrow = false;
            this.African.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.031249046325684D), Telerik.Reporting.Drawing.Unit.Inch(4.71006965637207D));
            this.African.Name = "African";
            this.African.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.13263829052448273D), Telerik.Reporting.Drawing.Unit.Inch(0.13116328418254852D));
            this.African.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.African.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.African.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.African.Value = "=Fields.African";
            // 
            // Hawaiian
            // 
            this.Hawaiian.CanGrow = false;
            this.Hawaiian.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.031249046325684D), Telerik.Reporting.Drawing.Unit.Inch(4.8776044845581055D));
            this.Hawaiian.Name = "Hawaiian";
            this.Hawaiian.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.13263829052448273D), Telerik.Reporting.Drawing.Unit.Inch(0.13116328418254852D));
            this.Hawaiian.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Hawaiian.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Hawaiian.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Hawaiian.Value = "=Fields.Hawaiian";
            // 
            // White
            // 
            this.White.CanGrow = false;
            this.White.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.657985687255859D), Telerik.Reporting.Drawing.Unit.Inch(4.71006965637207D));
            this.White.Name = "White";
            this.White.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.13263829052448273D), Telerik.Reporting.Drawing.Unit.Inch(0.13116328418254852D));
            this.White.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.White.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.White.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.White.Value = "=Fields.White";
            // 
            // Birth_Month
            // 
            this.Birth_Month.CanGrow = false;
            this.Birth_Month.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.743922710418701D), Telerik.Reporting.Drawing.Unit.Inch(3.9837236404418945D));
            this.Birth_Month.Name = "Birth_Month";
            this.Birth_Month.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.8435758352279663D), Telerik.Reporting.Drawing.Unit.Inch(0.14548620581626892D));
            this.Birth_Month.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.Birth_Month.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Birth_Month.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Birth_Month.Value = "=Fields.BirthMonth";
            // 
            // Birth_Day
            // 
            this.Birth_Day.CanGrow = false;
            this.Birth_Day.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(6.648871898651123D), Telerik.Reporting.Drawing.Unit.Inch(3.9837236404418945D));
            this.Birth_Day.Name = "Birth_Day";
            this.Birth_Day.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.8175341486930847D), Telerik.Reporting.Drawing.Unit.Inch(0.14548620581626892D));
            this.Birth_Day.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.Birth_Day.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Birth_Day.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Birth_Day.Value = "=Fields.BirthDay";
            // 
            // Birth_Year
            // 
            this.Birth_Year.CanGrow = false;
            this.Birth_Year.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.499998092651367D), Telerik.Reporting.Drawing.Unit.Inch(3.9837236404418945D));
            this.Birth_Year.Name = "Birth_Year";
            this.Birth_Year.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.7532946467399597D), Telerik.Reporting.Drawing.Unit.Inch(0.14548620581626892D));
            this.Birth_Year.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.Birth_Year.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Birth_Year.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Birth_Year.Value = "=Fields.BirthYear";
            // 
            // SSN
            // 
            this.SSN.CanGrow = false;
            this.SSN.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.273003488779068D), Telerik.Reporting.Drawing.Unit.Inch(4.3229169845581055D));
            this.SSN.Name = "SSN";
            this.SSN.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(3.890883684158325D), Telerik.Reporting.Drawing.Unit.Inch(0.18888898193836212D));
            this.SSN.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.SSN.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.SSN.Value = "=Fields.SSN";
            // 
            // Upin
            // 
            this.Upin.CanGrow = false;
            this.Upin.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.743922710418701D), Telerik.Reporting.Drawing.Unit.Inch(4.322916507720947D));
            this.Upin.Name = "Upin";
            this.Upin.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.50329327583313D), Telerik.Reporting.Drawing.Unit.Inch(0.18888898193836212D));
            this.Upin.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.Upin.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Upin.Value = "=Fields.UPIN";
            // 
            // Transferee_Y
            // 
            this.Transferee_Y.CanGrow = false;
            this.Transferee_Y.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.782113552093506D), Telerik.Reporting.Drawing.Unit.Inch(5.4479241371154785D));
            this.Transferee_Y.Name = "Transferee_Y";
            this.Transferee_Y.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Transferee_Y.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Transferee_Y.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Transferee_Y.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Transferee_Y.Value = "=Fields.TransfereeYes";
            // 
            // Transferee_N
            // 
            this.Transferee_N.CanGrow = false;
            this.Transferee_N.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.037758827209473D), Telerik.Reporting.Drawing.Unit.Inch(5.4479241371154785D));
            this.Transferee_N.Name = "Transferee_N";
            this.Transferee_N.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Transferee_N.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Transferee_N.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Transferee_N.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Transferee_N.Value = "=Fields.TransfereeNo";
            // 
            // Indicted_Y
            // 
            this.Indicted_Y.CanGrow = false;
            this.Indicted_Y.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.7907938957214355D), Telerik.Reporting.Drawing.Unit.Inch(5.943576335906982D));
            this.Indicted_Y.Name = "Indicted_Y";
            this.Indicted_Y.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Indicted_Y.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Indicted_Y.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Indicted_Y.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Indicted_Y.Value = "=Fields.IndictedYes";
            // 
            // Indicted_N
            // 
            this.Indicted_N.CanGrow = false;
            this.Indicted_N.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.037758827209473D), Telerik.Reporting.Drawing.Unit.Inch(5.943576335906982D));
            this.Indicted_N.Name = "Indicted_N";
            this.Indicted_N.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Indicted_N.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Indicted_N.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Indicted_N.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Indicted_N.Value = "=Fields.IndictedNo";
            // 
            // Felon_Y
            // 
            this.Felon_Y.CanGrow = false;
            this.Felon_Y.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.7907938957214355D), Telerik.Reporting.Drawing.Unit.Inch(6.298175811767578D));
            this.Felon_Y.Name = "Felon_Y";
            this.Felon_Y.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Felon_Y.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Felon_Y.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Felon_Y.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Felon_Y.Value = "=Fields.FelonYes";
            // 
            // Felon_N
            // 
            this.Felon_N.CanGrow = false;
            this.Felon_N.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.037758827209473D), Telerik.Reporting.Drawing.Unit.Inch(6.298175811767578D));
            this.Felon_N.Name = "Felon_N";
            this.Felon_N.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Felon_N.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Felon_N.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Felon_N.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Felon_N.Value = "=Fields.FelonNo";
            // 
            // Fugitive_Y
            // 
            this.Fugitive_Y.CanGrow = false;
            this.Fugitive_Y.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.790793418884277D), Telerik.Reporting.Drawing.Unit.Inch(6.605902671813965D));
            this.Fugitive_Y.Name = "Fugitive_Y";
            this.Fugitive_Y.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Fugitive_Y.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Fugitive_Y.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Fugitive_Y.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Fugitive_Y.Value = "=Fields.FugitiveYes";
            // 
            // Fugitive_N
            // 
            this.Fugitive_N.CanGrow = false;
            this.Fugitive_N.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.037758827209473D), Telerik.Reporting.Drawing.Unit.Inch(6.609375D));
            this.Fugitive_N.Name = "Fugitive_N";
            this.Fugitive_N.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Fugitive_N.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Fugitive_N.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Fugitive_N.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Fugitive_N.Value = "=Fields.FugitiveNo";
            // 
            // Addict_Y
            // 
            this.Addict_Y.CanGrow = false;
            this.Addict_Y.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.792529582977295D), Telerik.Reporting.Drawing.Unit.Inch(6.986762046813965D));
            this.Addict_Y.Name = "Addict_Y";
            this.Addict_Y.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Addict_Y.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Addict_Y.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Addict_Y.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Addict_Y.Value = "=Fields.AddictYes";
            // 
            // Addict_N
            // 
            this.Addict_N.CanGrow = false;
            this.Addict_N.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.037758827209473D), Telerik.Reporting.Drawing.Unit.Inch(6.986762046813965D));
            this.Addict_N.Name = "Addict_N";
            this.Addict_N.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Addict_N.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Addict_N.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Addict_N.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Addict_N.Value = "=Fields.AddictNo";
            // 
            // Mental_Y
            // 
            this.Mental_Y.CanGrow = false;
            this.Mental_Y.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.788623332977295D), Telerik.Reporting.Drawing.Unit.Inch(7.421875D));
            this.Mental_Y.Name = "Mental_Y";
            this.Mental_Y.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Mental_Y.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Mental_Y.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Mental_Y.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Mental_Y.Value = "=Fields.MentalYes";
            // 
            // Mental_N
            // 
            this.Mental_N.CanGrow = false;
            this.Mental_N.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.037758827209473D), Telerik.Reporting.Drawing.Unit.Inch(7.421875D));
            this.Mental_N.Name = "Mental_N";
            this.Mental_N.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Mental_N.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Mental_N.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Mental_N.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Mental_N.Value = "=Fields.MentalNo";
            // 
            // Dishonorable_Y
            // 
            this.Dishonorable_Y.CanGrow = false;
            this.Dishonorable_Y.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.788623332977295D), Telerik.Reporting.Drawing.Unit.Inch(7.7352423667907715D));
            this.Dishonorable_Y.Name = "Dishonorable_Y";
            this.Dishonorable_Y.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Dishonorable_Y.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Dishonorable_Y.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Dishonorable_Y.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Dishonorable_Y.Value = "=Fields.DishonorableYes";
            // 
            // Dishonorable_N
            // 
            this.Dishonorable_N.CanGrow = false;
            this.Dishonorable_N.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.037758827209473D), Telerik.Reporting.Drawing.Unit.Inch(7.7352423667907715D));
            this.Dishonorable_N.Name = "Dishonorable_N";
            this.Dishonorable_N.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Dishonorable_N.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Dishonorable_N.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Dishonorable_N.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Dishonorable_N.Value = "=Fields.DishonorableNo";
            // 
            // Stalker_Y
            // 
            this.Stalker_Y.CanGrow = false;
            this.Stalker_Y.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.792530059814453D), Telerik.Reporting.Drawing.Unit.Inch(8.043402671813965D));
            this.Stalker_Y.Name = "Stalker_Y";
            this.Stalker_Y.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Stalker_Y.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Stalker_Y.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Stalker_Y.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Stalker_Y.Value = "=Fields.StalkerYes";
            // 
            // Stalker_N
            // 
            this.Stalker_N.CanGrow = false;
            this.Stalker_N.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.037758827209473D), Telerik.Reporting.Drawing.Unit.Inch(8.043402671813965D));
            this.Stalker_N.Name = "Stalker_N";
            this.Stalker_N.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Stalker_N.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Stalker_N.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Stalker_N.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Stalker_N.Value = "=Fields.StalkerNo";
            // 
            // Domestic_Y
            // 
            this.Domestic_Y.CanGrow = false;
            this.Domestic_Y.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.792530059814453D), Telerik.Reporting.Drawing.Unit.Inch(8.35763931274414D));
            this.Domestic_Y.Name = "Domestic_Y";
            this.Domestic_Y.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Domestic_Y.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Domestic_Y.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Domestic_Y.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Domestic_Y.Value = "=Fields.DomesticYes";
            // 
            // Domestic_N
            // 
            this.Domestic_N.CanGrow = false;
            this.Domestic_N.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.037759780883789D), Telerik.Reporting.Drawing.Unit.Inch(8.36111068725586D));
            this.Domestic_N.Name = "Domestic_N";
            this.Domestic_N.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Domestic_N.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Domestic_N.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Domestic_N.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Domestic_N.Value = "=Fields.DomesticNo";
            // 
            // USCitizen_Y
            // 
            this.USCitizen_Y.CanGrow = false;
            this.USCitizen_Y.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.5290799140930176D), Telerik.Reporting.Drawing.Unit.Inch(8.746094703674316D));
            this.USCitizen_Y.Name = "USCitizen_Y";
            this.USCitizen_Y.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.14565865695476532D), Telerik.Reporting.Drawing.Unit.Inch(0.15199661254882812D));
            this.USCitizen_Y.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.USCitizen_Y.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.USCitizen_Y.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.USCitizen_Y.Value = "=Fields.USCitizen";
            // 
            // OtherCitizen_Y
            // 
            this.OtherCitizen_Y.CanGrow = false;
            this.OtherCitizen_Y.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.901909828186035D), Telerik.Reporting.Drawing.Unit.Inch(8.739150047302246D));
            this.OtherCitizen_Y.Name = "OtherCitizen_Y";
            this.OtherCitizen_Y.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1495647430419922D), Telerik.Reporting.Drawing.Unit.Inch(0.15199661254882812D));
            this.OtherCitizen_Y.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.OtherCitizen_Y.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.OtherCitizen_Y.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.OtherCitizen_Y.Value = "=Fields.OtherCitizen";
            // 
            // OtherCountry
            // 
            this.OtherCountry.CanGrow = false;
            this.OtherCountry.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.899740695953369D), Telerik.Reporting.Drawing.Unit.Inch(8.708659172058105D));
            this.OtherCountry.Name = "OtherCountry";
            this.OtherCountry.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(3.337059259414673D), Telerik.Reporting.Drawing.Unit.Inch(0.19908927381038666D));
            this.OtherCountry.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.OtherCountry.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.OtherCountry.Value = "=Fields.OtherCountry";
            // 
            // Renouncer_Y
            // 
            this.Renouncer_Y.CanGrow = false;
            this.Renouncer_Y.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.792530059814453D), Telerik.Reporting.Drawing.Unit.Inch(9.130207061767578D));
            this.Renouncer_Y.Name = "Renouncer_Y";
            this.Renouncer_Y.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Renouncer_Y.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Renouncer_Y.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Renouncer_Y.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Renouncer_Y.Value = "=Fields.RenouncerYes";
            // 
            // Renouncer_N
            // 
            this.Renouncer_N.CanGrow = false;
            this.Renouncer_N.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.037758827209473D), Telerik.Reporting.Drawing.Unit.Inch(9.130207061767578D));
            this.Renouncer_N.Name = "Renouncer_N";
            this.Renouncer_N.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.Renouncer_N.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.Renouncer_N.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.Renouncer_N.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.Renouncer_N.Value = "=Fields.RenouncerNo";
            // 
            // IllegalAlien_Y
            // 
            this.IllegalAlien_Y.CanGrow = false;
            this.IllegalAlien_Y.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.788623332977295D), Telerik.Reporting.Drawing.Unit.Inch(9.363280296325684D));
            this.IllegalAlien_Y.Name = "IllegalAlien_Y";
            this.IllegalAlien_Y.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.IllegalAlien_Y.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.IllegalAlien_Y.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.IllegalAlien_Y.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.IllegalAlien_Y.Value = "=Fields.IllegalAlienYes";
            // 
            // IllegalAlien_N
            // 
            this.IllegalAlien_N.CanGrow = false;
            this.IllegalAlien_N.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.037758827209473D), Telerik.Reporting.Drawing.Unit.Inch(9.363280296325684D));
            this.IllegalAlien_N.Name = "IllegalAlien_N";
            this.IllegalAlien_N.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1300334930419922D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.IllegalAlien_N.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.IllegalAlien_N.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.IllegalAlien_N.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.IllegalAlien_N.Value = "=Fields.IllegalAlienNo";
            // 
            // NonImmigrantAlien_Y
            // 
            this.NonImmigrantAlien_Y.CanGrow = false;
            this.NonImmigrantAlien_Y.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.792530059814453D), Telerik.Reporting.Drawing.Unit.Inch(9.605902671813965D));
            this.NonImmigrantAlien_Y.Name = "NonImmigrantAlien_Y";
            this.NonImmigrantAlien_Y.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.NonImmigrantAlien_Y.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.NonImmigrantAlien_Y.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.NonImmigrantAlien_Y.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NonImmigrantAlien_Y.Value = "=Fields.NonImmigrantAlienYes";
            // 
            // NonImmigrantAlien_N
            // 
            this.NonImmigrantAlien_N.CanGrow = false;
            this.NonImmigrantAlien_N.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.044269561767578D), Telerik.Reporting.Drawing.Unit.Inch(9.605902671813965D));
            this.NonImmigrantAlien_N.Name = "NonImmigrantAlien_N";
            this.NonImmigrantAlien_N.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.NonImmigrantAlien_N.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.NonImmigrantAlien_N.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.NonImmigrantAlien_N.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.NonImmigrantAlien_N.Value = "=Fields.NonImmigrantAlienNo";
            // 
            // AlienException_Y
            // 
            this.AlienException_Y.CanGrow = false;
            this.AlienException_Y.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.782113552093506D), Telerik.Reporting.Drawing.Unit.Inch(9.86501693725586D));
            this.AlienException_Y.Name = "AlienException_Y";
            this.AlienException_Y.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.AlienException_Y.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.AlienException_Y.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AlienException_Y.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AlienException_Y.Value = "=Fields.AlienExceptionYes";
            // 
            // AlienException_N
            // 
            this.AlienException_N.CanGrow = false;
            this.AlienException_N.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.037758827209473D), Telerik.Reporting.Drawing.Unit.Inch(9.865017890930176D));
            this.AlienException_N.Name = "AlienException_N";
            this.AlienException_N.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1300334930419922D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.AlienException_N.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.AlienException_N.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AlienException_N.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AlienException_N.Value = "=Fields.AlienExceptionNo";
            // 
            // AlienException_NA
            // 
            this.AlienException_NA.CanGrow = false;
            this.AlienException_NA.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.171008110046387D), Telerik.Reporting.Drawing.Unit.Inch(9.865017890930176D));
            this.AlienException_NA.Name = "AlienException_NA";
            this.AlienException_NA.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.1235232800245285D), Telerik.Reporting.Drawing.Unit.Inch(0.11553827673196793D));
            this.AlienException_NA.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.AlienException_NA.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AlienException_NA.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AlienException_NA.Value = "=Fields.AlienExceptionNA";
            // 
            // AlienNumber
            // 
            this.AlienNumber.CanGrow = false;
            this.AlienNumber.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.340276718139648D), Telerik.Reporting.Drawing.Unit.Inch(10.03819465637207D));
            this.AlienNumber.Name = "AlienNumber";
            this.AlienNumber.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.9130160808563232D), Telerik.Reporting.Drawing.Unit.Inch(0.23923660814762115D));
            this.AlienNumber.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.AlienNumber.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AlienNumber.Value = "=Fields.AlienNumber";
            // 
            // DutyStreetAddress
            // 
            this.DutyStreetAddress.CanGrow = false;
            this.DutyStreetAddress.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.27300357818603516D), Telerik.Reporting.Drawing.Unit.Inch(3.3437490463256836D));
            this.DutyStreetAddress.Name = "DutyStreetAddress";
            this.DutyStreetAddress.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.6999125480651855D), Telerik.Reporting.Drawing.Unit.Inch(0.271953284740448D));
            this.DutyStreetAddress.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.DutyStreetAddress.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.DutyStreetAddress.Value = "=Fields.DutyStreetAddress";
            // 
            // DutyCounty
            // 
            this.DutyCounty.CanGrow = false;
            this.DutyCounty.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.160497188568115D), Telerik.Reporting.Drawing.Unit.Inch(3.3437490463256836D));
            this.DutyCounty.Name = "DutyCounty";
            this.DutyCounty.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.084895610809326D), Telerik.Reporting.Drawing.Unit.Inch(0.271953284740448D));
            this.DutyCounty.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.DutyCounty.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.DutyCounty.Value = "=Fields.DutyCounty";
            // 
            // DutyState
            // 
            this.DutyState.CanGrow = false;
            this.DutyState.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.245471477508545D), Telerik.Reporting.Drawing.Unit.Inch(3.3437490463256836D));
            this.DutyState.Name = "DutyState";
            this.DutyState.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.36267343163490295D), Telerik.Reporting.Drawing.Unit.Inch(0.28090137243270874D));
            this.DutyState.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.DutyState.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.DutyState.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.DutyState.Value = "=Fields.DutyState";
            // 
            // DutyZipCode
            // 
            this.DutyZipCode.CanGrow = false;
            this.DutyZipCode.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.641139984130859D), Telerik.Reporting.Drawing.Unit.Inch(3.3437490463256836D));
            this.DutyZipCode.Name = "DutyZipCode";
            this.DutyZipCode.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.6121529340744019D), Telerik.Reporting.Drawing.Unit.Inch(0.28090137243270874D));
            this.DutyZipCode.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.DutyZipCode.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.DutyZipCode.Value = "=Fields.DutyZipCode";
            // 
            // DutyCity
            // 
            this.DutyCity.CanGrow = false;
            this.DutyCity.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.0338549613952637D), Telerik.Reporting.Drawing.Unit.Inch(3.3437490463256836D));
            this.DutyCity.Name = "DutyCity";
            this.DutyCity.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(2.0831596851348877D), Telerik.Reporting.Drawing.Unit.Inch(0.271953284740448D));
            this.DutyCity.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.DutyCity.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Top;
            this.DutyCity.Value = "=Fields.DutyCity";
            // 
            // AuditLastName
            // 
            this.AuditLastName.Action = customAction1;
            this.AuditLastName.CanGrow = false;
            this.AuditLastName.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.8611488342285156D), Telerik.Reporting.Drawing.Unit.Inch(2.5674495697021484D));
            this.AuditLastName.Name = "AuditLastName";
            this.AuditLastName.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditLastName.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditLastName.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditLastName.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditLastName.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditLastName.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditLastName.Value = "";
            // 
            // AuditFirstName
            // 
            this.AuditFirstName.Action = customAction2;
            this.AuditFirstName.CanGrow = false;
            this.AuditFirstName.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.616456508636475D), Telerik.Reporting.Drawing.Unit.Inch(2.567448854446411D));
            this.AuditFirstName.Name = "AuditFirstName";
            this.AuditFirstName.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditFirstName.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditFirstName.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditFirstName.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditFirstName.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditFirstName.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditFirstName.Value = "";
            // 
            // AuditMiddleName
            // 
            this.AuditMiddleName.Action = customAction3;
            this.AuditMiddleName.CanGrow = false;
            this.AuditMiddleName.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.119828224182129D), Telerik.Reporting.Drawing.Unit.Inch(2.567448854446411D));
            this.AuditMiddleName.Name = "AuditMiddleName";
            this.AuditMiddleName.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditMiddleName.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditMiddleName.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditMiddleName.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditMiddleName.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditMiddleName.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditMiddleName.Value = "";
            // 
            // AuditHeight
            // 
            this.AuditHeight.Action = customAction4;
            this.AuditHeight.CanGrow = false;
            this.AuditHeight.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.119791507720947D), Telerik.Reporting.Drawing.Unit.Inch(4.037412166595459D));
            this.AuditHeight.Name = "AuditHeight";
            this.AuditHeight.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditHeight.Style.BackgroundColor = System.Drawing.Color.White;
            this.AuditHeight.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditHeight.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditHeight.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditHeight.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditHeight.Value = "";
            // 
            // AuditWeight
            // 
            this.AuditWeight.Action = customAction5;
            this.AuditWeight.CanGrow = false;
            this.AuditWeight.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.744617462158203D), Telerik.Reporting.Drawing.Unit.Inch(4.0408854484558105D));
            this.AuditWeight.Name = "AuditWeight";
            this.AuditWeight.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditWeight.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditWeight.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditWeight.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditWeight.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditWeight.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditWeight.Value = "";
            // 
            // AuditSex
            // 
            this.AuditSex.Action = customAction6;
            this.AuditSex.CanGrow = false;
            this.AuditSex.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(5.616587162017822D), Telerik.Reporting.Drawing.Unit.Inch(4.037412643432617D));
            this.AuditSex.Name = "AuditSex";
            this.AuditSex.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditSex.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditSex.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditSex.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditSex.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditSex.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditSex.Value = "";
            // 
            // AuditBirthDate
            // 
            this.AuditBirthDate.Action = customAction7;
            this.AuditBirthDate.CanGrow = false;
            this.AuditBirthDate.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.13002872467041D), Telerik.Reporting.Drawing.Unit.Inch(4.0439229011535645D));
            this.AuditBirthDate.Name = "AuditBirthDate";
            this.AuditBirthDate.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditBirthDate.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditBirthDate.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditBirthDate.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditBirthDate.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditBirthDate.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditBirthDate.Value = "";
            // 
            // AuditBirthForeignCountry
            // 
            this.AuditBirthForeignCountry.Action = customAction8;
            this.AuditBirthForeignCountry.CanGrow = false;
            this.AuditBirthForeignCountry.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.489748001098633D), Telerik.Reporting.Drawing.Unit.Inch(4.0439229011535645D));
            this.AuditBirthForeignCountry.Name = "AuditBirthForeignCountry";
            this.AuditBirthForeignCountry.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditBirthForeignCountry.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditBirthForeignCountry.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditBirthForeignCountry.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditBirthForeignCountry.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditBirthForeignCountry.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditBirthForeignCountry.Value = "";
            // 
            // AuditBirthCityAndState
            // 
            this.AuditBirthCityAndState.Action = customAction9;
            this.AuditBirthCityAndState.CanGrow = false;
            this.AuditBirthCityAndState.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.1287319660186768D), Telerik.Reporting.Drawing.Unit.Inch(4.037412643432617D));
            this.AuditBirthCityAndState.Name = "AuditBirthCityAndState";
            this.AuditBirthCityAndState.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditBirthCityAndState.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditBirthCityAndState.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditBirthCityAndState.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditBirthCityAndState.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditBirthCityAndState.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditBirthCityAndState.Value = "";
            // 
            // AuditSocialSecurityNumber
            // 
            this.AuditSocialSecurityNumber.Action = customAction10;
            this.AuditSocialSecurityNumber.CanGrow = false;
            this.AuditSocialSecurityNumber.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.119791507720947D), Telerik.Reporting.Drawing.Unit.Inch(4.421874523162842D));
            this.AuditSocialSecurityNumber.Name = "AuditSocialSecurityNumber";
            this.AuditSocialSecurityNumber.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditSocialSecurityNumber.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditSocialSecurityNumber.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditSocialSecurityNumber.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditSocialSecurityNumber.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditSocialSecurityNumber.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditSocialSecurityNumber.Value = "";
            // 
            // AuditUpin
            // 
            this.AuditUpin.Action = customAction11;
            this.AuditUpin.CanGrow = false;
            this.AuditUpin.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.13002872467041D), Telerik.Reporting.Drawing.Unit.Inch(4.421874523162842D));
            this.AuditUpin.Name = "AuditUpin";
            this.AuditUpin.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditUpin.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditUpin.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditUpin.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditUpin.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditUpin.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditUpin.Value = "";
            // 
            // AuditEthnicity
            // 
            this.AuditEthnicity.Action = customAction12;
            this.AuditEthnicity.CanGrow = false;
            this.AuditEthnicity.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(1.7447915077209473D), Telerik.Reporting.Drawing.Unit.Inch(4.909810543060303D));
            this.AuditEthnicity.Name = "AuditEthnicity";
            this.AuditEthnicity.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326367944478989D), Telerik.Reporting.Drawing.Unit.Inch(0.12326367944478989D));
            this.AuditEthnicity.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditEthnicity.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditEthnicity.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditEthnicity.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditEthnicity.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditEthnicity.Value = "";
            // 
            // AuditRace
            // 
            this.AuditRace.Action = customAction13;
            this.AuditRace.CanGrow = false;
            this.AuditRace.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.12395191192627D), Telerik.Reporting.Drawing.Unit.Inch(4.909810543060303D));
            this.AuditRace.Name = "AuditRace";
            this.AuditRace.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326367944478989D), Telerik.Reporting.Drawing.Unit.Inch(0.12326367944478989D));
            this.AuditRace.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditRace.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditRace.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditRace.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditRace.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditRace.Value = "";
            // 
            // AuditUnderIndictment
            // 
            this.AuditUnderIndictment.Action = customAction14;
            this.AuditUnderIndictment.CanGrow = false;
            this.AuditUnderIndictment.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.622042179107666D), Telerik.Reporting.Drawing.Unit.Inch(6.038193225860596D));
            this.AuditUnderIndictment.Name = "AuditUnderIndictment";
            this.AuditUnderIndictment.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D), Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D));
            this.AuditUnderIndictment.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditUnderIndictment.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditUnderIndictment.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditUnderIndictment.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditUnderIndictment.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditUnderIndictment.Value = "";
            // 
            // AuditNonimmigrantException
            // 
            this.AuditNonimmigrantException.Action = customAction15;
            this.AuditNonimmigrantException.CanGrow = false;
            this.AuditNonimmigrantException.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.623777866363525D), Telerik.Reporting.Drawing.Unit.Inch(9.913116455078125D));
            this.AuditNonimmigrantException.Name = "AuditNonimmigrantException";
            this.AuditNonimmigrantException.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326367944478989D), Telerik.Reporting.Drawing.Unit.Inch(0.12326431274414062D));
            this.AuditNonimmigrantException.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditNonimmigrantException.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditNonimmigrantException.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditNonimmigrantException.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditNonimmigrantException.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditNonimmigrantException.Value = "";
            // 
            // AuditNonimmigrantVisa
            // 
            this.AuditNonimmigrantVisa.Action = customAction16;
            this.AuditNonimmigrantVisa.CanGrow = false;
            this.AuditNonimmigrantVisa.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.623777866363525D), Telerik.Reporting.Drawing.Unit.Inch(9.635416984558105D));
            this.AuditNonimmigrantVisa.Name = "AuditNonimmigrantVisa";
            this.AuditNonimmigrantVisa.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326367944478989D), Telerik.Reporting.Drawing.Unit.Inch(0.12326431274414062D));
            this.AuditNonimmigrantVisa.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditNonimmigrantVisa.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditNonimmigrantVisa.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditNonimmigrantVisa.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditNonimmigrantVisa.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditNonimmigrantVisa.Value = "";
            // 
            // AuditIllegalAlien
            // 
            this.AuditIllegalAlien.Action = customAction17;
            this.AuditIllegalAlien.CanGrow = false;
            this.AuditIllegalAlien.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.623777866363525D), Telerik.Reporting.Drawing.Unit.Inch(9.409722328186035D));
            this.AuditIllegalAlien.Name = "AuditIllegalAlien";
            this.AuditIllegalAlien.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326367944478989D), Telerik.Reporting.Drawing.Unit.Inch(0.12326431274414062D));
            this.AuditIllegalAlien.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditIllegalAlien.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditIllegalAlien.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditIllegalAlien.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditIllegalAlien.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditIllegalAlien.Value = "";
            // 
            // AuditRenouncedCitizenship
            // 
            this.AuditRenouncedCitizenship.Action = customAction18;
            this.AuditRenouncedCitizenship.CanGrow = false;
            this.AuditRenouncedCitizenship.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.623777866363525D), Telerik.Reporting.Drawing.Unit.Inch(9.149304389953613D));
            this.AuditRenouncedCitizenship.Name = "AuditRenouncedCitizenship";
            this.AuditRenouncedCitizenship.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D), Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D));
            this.AuditRenouncedCitizenship.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditRenouncedCitizenship.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditRenouncedCitizenship.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditRenouncedCitizenship.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditRenouncedCitizenship.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditRenouncedCitizenship.Value = "";
            // 
            // AuditDomesticViolence
            // 
            this.AuditDomesticViolence.Action = customAction19;
            this.AuditDomesticViolence.CanGrow = false;
            this.AuditDomesticViolence.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.623777866363525D), Telerik.Reporting.Drawing.Unit.Inch(8.430556297302246D));
            this.AuditDomesticViolence.Name = "AuditDomesticViolence";
            this.AuditDomesticViolence.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D), Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D));
            this.AuditDomesticViolence.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditDomesticViolence.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditDomesticViolence.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditDomesticViolence.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditDomesticViolence.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditDomesticViolence.Value = "";
            // 
            // AuditCourtRestrainingOrder
            // 
            this.AuditCourtRestrainingOrder.Action = customAction20;
            this.AuditCourtRestrainingOrder.CanGrow = false;
            this.AuditCourtRestrainingOrder.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.623777866363525D), Telerik.Reporting.Drawing.Unit.Inch(8.180556297302246D));
            this.AuditCourtRestrainingOrder.Name = "AuditCourtRestrainingOrder";
            this.AuditCourtRestrainingOrder.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D), Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D));
            this.AuditCourtRestrainingOrder.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditCourtRestrainingOrder.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditCourtRestrainingOrder.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditCourtRestrainingOrder.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditCourtRestrainingOrder.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditCourtRestrainingOrder.Value = "";
            // 
            // AuditActualTransfereeBuyer
            // 
            this.AuditActualTransfereeBuyer.Action = customAction21;
            this.AuditActualTransfereeBuyer.CanGrow = false;
            this.AuditActualTransfereeBuyer.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.623778820037842D), Telerik.Reporting.Drawing.Unit.Inch(5.6944427490234375D));
            this.AuditActualTransfereeBuyer.Name = "AuditActualTransfereeBuyer";
            this.AuditActualTransfereeBuyer.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D), Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D));
            this.AuditActualTransfereeBuyer.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditActualTransfereeBuyer.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditActualTransfereeBuyer.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditActualTransfereeBuyer.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditActualTransfereeBuyer.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditActualTransfereeBuyer.Value = "";
            // 
            // AuditDishonorableDischarge
            // 
            this.AuditDishonorableDischarge.Action = customAction22;
            this.AuditDishonorableDischarge.CanGrow = false;
            this.AuditDishonorableDischarge.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.623777866363525D), Telerik.Reporting.Drawing.Unit.Inch(7.805553913116455D));
            this.AuditDishonorableDischarge.Name = "AuditDishonorableDischarge";
            this.AuditDishonorableDischarge.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D), Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D));
            this.AuditDishonorableDischarge.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditDishonorableDischarge.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditDishonorableDischarge.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditDishonorableDischarge.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditDishonorableDischarge.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditDishonorableDischarge.Value = "";
            // 
            // AuditMentalDefective
            // 
            this.AuditMentalDefective.Action = customAction23;
            this.AuditMentalDefective.CanGrow = false;
            this.AuditMentalDefective.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.623777866363525D), Telerik.Reporting.Drawing.Unit.Inch(7.555553913116455D));
            this.AuditMentalDefective.Name = "AuditMentalDefective";
            this.AuditMentalDefective.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D), Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D));
            this.AuditMentalDefective.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditMentalDefective.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditMentalDefective.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditMentalDefective.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditMentalDefective.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditMentalDefective.Value = "";
            // 
            // AuditAddict
            // 
            this.AuditAddict.Action = customAction24;
            this.AuditAddict.CanGrow = false;
            this.AuditAddict.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.623777866363525D), Telerik.Reporting.Drawing.Unit.Inch(7.180553913116455D));
            this.AuditAddict.Name = "AuditAddict";
            this.AuditAddict.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D), Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D));
            this.AuditAddict.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditAddict.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditAddict.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditAddict.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditAddict.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditAddict.Value = "";
            // 
            // AuditFugitive
            // 
            this.AuditFugitive.Action = customAction25;
            this.AuditFugitive.CanGrow = false;
            this.AuditFugitive.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.623777866363525D), Telerik.Reporting.Drawing.Unit.Inch(6.68402624130249D));
            this.AuditFugitive.Name = "AuditFugitive";
            this.AuditFugitive.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D), Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D));
            this.AuditFugitive.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditFugitive.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditFugitive.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditFugitive.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditFugitive.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditFugitive.Value = "";
            // 
            // AuditFelon
            // 
            this.AuditFelon.Action = customAction26;
            this.AuditFelon.CanGrow = false;
            this.AuditFelon.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.623777866363525D), Telerik.Reporting.Drawing.Unit.Inch(6.430553913116455D));
            this.AuditFelon.Name = "AuditFelon";
            this.AuditFelon.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D), Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D));
            this.AuditFelon.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditFelon.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditFelon.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditFelon.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditFelon.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditFelon.Value = "";
            // 
            // AuditCountryOfCitizenship
            // 
            this.AuditCountryOfCitizenship.Action = customAction27;
            this.AuditCountryOfCitizenship.CanGrow = false;
            this.AuditCountryOfCitizenship.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.12395191192627D), Telerik.Reporting.Drawing.Unit.Inch(8.80010986328125D));
            this.AuditCountryOfCitizenship.Name = "AuditCountryOfCitizenship";
            this.AuditCountryOfCitizenship.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D), Telerik.Reporting.Drawing.Unit.Inch(0.11805534362792969D));
            this.AuditCountryOfCitizenship.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditCountryOfCitizenship.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditCountryOfCitizenship.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditCountryOfCitizenship.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditCountryOfCitizenship.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditCountryOfCitizenship.Value = "";
            // 
            // textBox1
            // 
            this.textBox1.Action = customAction28;
            this.textBox1.CanGrow = false;
            this.textBox1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.12395191192627D), Telerik.Reporting.Drawing.Unit.Inch(10.159377098083496D));
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326367944478989D), Telerik.Reporting.Drawing.Unit.Inch(0.12326431274414062D));
            this.textBox1.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.textBox1.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.textBox1.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox1.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox1.Value = "";
            // 
            // AuditAddress
            // 
            this.AuditAddress.Action = customAction29;
            this.AuditAddress.CanGrow = false;
            this.AuditAddress.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(2.8611485958099365D), Telerik.Reporting.Drawing.Unit.Inch(3.4862735271453857D));
            this.AuditAddress.Name = "AuditAddress";
            this.AuditAddress.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditAddress.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditAddress.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditAddress.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditAddress.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditAddress.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditAddress.Value = "";
            // 
            // AuditCity
            // 
            this.AuditCity.Action = customAction30;
            this.AuditCity.CanGrow = false;
            this.AuditCity.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(4.986544132232666D), Telerik.Reporting.Drawing.Unit.Inch(3.484537363052368D));
            this.AuditCity.Name = "AuditCity";
            this.AuditCity.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditCity.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditCity.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditCity.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditCity.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditCity.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditCity.Value = "";
            // 
            // AuditCounty
            // 
            this.AuditCounty.Action = customAction31;
            this.AuditCounty.CanGrow = false;
            this.AuditCounty.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.118005275726318D), Telerik.Reporting.Drawing.Unit.Inch(3.4880096912384033D));
            this.AuditCounty.Name = "AuditCounty";
            this.AuditCounty.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditCounty.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditCounty.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditCounty.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditCounty.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditCounty.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditCounty.Value = "";
            // 
            // AuditState
            // 
            this.AuditState.Action = customAction32;
            this.AuditState.CanGrow = false;
            this.AuditState.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(7.487705230712891D), Telerik.Reporting.Drawing.Unit.Inch(3.4914820194244385D));
            this.AuditState.Name = "AuditState";
            this.AuditState.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditState.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditState.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditState.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditState.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditState.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditState.Value = "";
            // 
            // AuditZipCode
            // 
            this.AuditZipCode.Action = customAction33;
            this.AuditZipCode.CanGrow = false;
            this.AuditZipCode.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(8.12488079071045D), Telerik.Reporting.Drawing.Unit.Inch(3.4914820194244385D));
            this.AuditZipCode.Name = "AuditZipCode";
            this.AuditZipCode.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(0.12326398491859436D), Telerik.Reporting.Drawing.Unit.Inch(0.12326399236917496D));
            this.AuditZipCode.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.AuditZipCode.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.AuditZipCode.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(6D);
            this.AuditZipCode.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.AuditZipCode.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.AuditZipCode.Value = "";
            // 
            // pageFooterSection1
            // 
            this.pageFooterSection1.Height = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.pageFooterSection1.Name = "pageFooterSection1";
            // 
            // Form4473Page1
            // 
            this.Action = null;
            this.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pageHeaderSection1,
            this.detail,
            this.pageFooterSection1});
            this.Name = "Report1";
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
        #endregion

        private Telerik.Reporting.PageHeaderSection pageHeaderSection1;
        private Telerik.Reporting.DetailSection detail;
        private Telerik.Reporting.PageFooterSection pageFooterSection1;
        private Telerik.Reporting.PictureBox pictureBox1;
        private Telerik.Reporting.TextBox LastName;
        private Telerik.Reporting.TextBox FirstName;
        private Telerik.Reporting.TextBox MiddleName;
        private Telerik.Reporting.TextBox XSerialNumber;
        private Telerik.Reporting.TextBox StreetAddress;
        private Telerik.Reporting.TextBox City;
        private Telerik.Reporting.TextBox County;
        private Telerik.Reporting.TextBox State;
        private Telerik.Reporting.TextBox ZipCode;
        private Telerik.Reporting.TextBox BirthCity_BirthState;
        private Telerik.Reporting.TextBox BirthCountry;
        private Telerik.Reporting.TextBox HeightFeet;
        private Telerik.Reporting.TextBox HeightInches;
        private Telerik.Reporting.TextBox Weight;
        private Telerik.Reporting.TextBox Gender_Male;
        private Telerik.Reporting.TextBox Gender_Female;
        private Telerik.Reporting.TextBox Latino;
        private Telerik.Reporting.TextBox Not_Latino;
        private Telerik.Reporting.TextBox Indian;
        private Telerik.Reporting.TextBox Asian;
        private Telerik.Reporting.TextBox African;
        private Telerik.Reporting.TextBox Hawaiian;
        private Telerik.Reporting.TextBox White;
        private Telerik.Reporting.TextBox Birth_Month;
        private Telerik.Reporting.TextBox Birth_Day;
        private Telerik.Reporting.TextBox Birth_Year;
        private Telerik.Reporting.TextBox SSN;
        private Telerik.Reporting.TextBox Upin;
        private Telerik.Reporting.TextBox Transferee_Y;
        private Telerik.Reporting.TextBox Transferee_N;
        private Telerik.Reporting.TextBox Indicted_Y;
        private Telerik.Reporting.TextBox Indicted_N;
        private Telerik.Reporting.TextBox Felon_Y;
        private Telerik.Reporting.TextBox Felon_N;
        private Telerik.Reporting.TextBox Fugitive_Y;
        private Telerik.Reporting.TextBox Fugitive_N;
        private Telerik.Reporting.TextBox Addict_Y;
        private Telerik.Reporting.TextBox Addict_N;
        private Telerik.Reporting.TextBox Mental_Y;
        private Telerik.Reporting.TextBox Mental_N;
        private Telerik.Reporting.TextBox Dishonorable_Y;
        private Telerik.Reporting.TextBox Dishonorable_N;
        private Telerik.Reporting.TextBox Stalker_Y;
        private Telerik.Reporting.TextBox Stalker_N;
        private Telerik.Reporting.TextBox Domestic_Y;
        private Telerik.Reporting.TextBox Domestic_N;
        private Telerik.Reporting.TextBox USCitizen_Y;
        private Telerik.Reporting.TextBox OtherCitizen_Y;
        private Telerik.Reporting.TextBox OtherCountry;
        private Telerik.Reporting.TextBox Renouncer_Y;
        private Telerik.Reporting.TextBox Renouncer_N;
        private Telerik.Reporting.TextBox IllegalAlien_Y;
        private Telerik.Reporting.TextBox IllegalAlien_N;
        private Telerik.Reporting.TextBox NonImmigrantAlien_Y;
        private Telerik.Reporting.TextBox NonImmigrantAlien_N;
        private Telerik.Reporting.TextBox AlienException_Y;
        private Telerik.Reporting.TextBox AlienException_N;
        private Telerik.Reporting.TextBox AlienException_NA;
        private Telerik.Reporting.TextBox AlienNumber;
        private Telerik.Reporting.TextBox DutyStreetAddress;
        private Telerik.Reporting.TextBox DutyCounty;
        private Telerik.Reporting.TextBox DutyState;
        private Telerik.Reporting.TextBox DutyZipCode;
        private Telerik.Reporting.TextBox DutyCity;
        private Telerik.Reporting.TextBox AuditLastName;
        private Telerik.Reporting.TextBox AuditFirstName;
        private Telerik.Reporting.TextBox AuditMiddleName;
        private Telerik.Reporting.TextBox AuditAddress;
        private Telerik.Reporting.TextBox AuditCity;
        private Telerik.Reporting.TextBox AuditCounty;
        private Telerik.Reporting.TextBox AuditState;
        private Telerik.Reporting.TextBox AuditZipCode;
        private Telerik.Reporting.TextBox AuditHeight;
        private Telerik.Reporting.TextBox AuditWeight;
        private Telerik.Reporting.TextBox AuditSex;
        private Telerik.Reporting.TextBox AuditBirthDate;
        private Telerik.Reporting.TextBox AuditBirthForeignCountry;
        private Telerik.Reporting.TextBox AuditBirthCityAndState;
        private Telerik.Reporting.TextBox AuditSocialSecurityNumber;
        private Telerik.Reporting.TextBox AuditUpin;
        private Telerik.Reporting.TextBox AuditRace;
        private Telerik.Reporting.TextBox AuditEthnicity;
        private Telerik.Reporting.TextBox AuditActualTransfereeBuyer;
        private Telerik.Reporting.TextBox AuditUnderIndictment;
        private Telerik.Reporting.TextBox AuditFelon;
        private Telerik.Reporting.TextBox AuditFugitive;
        private Telerik.Reporting.TextBox AuditAddict;
        private Telerik.Reporting.TextBox AuditMentalDefective;
        private Telerik.Reporting.TextBox AuditDishonorableDischarge;
        private Telerik.Reporting.TextBox AuditCourtRestrainingOrder;
        private Telerik.Reporting.TextBox AuditNonimmigrantException;
        private Telerik.Reporting.TextBox AuditNonimmigrantVisa;
        private Telerik.Reporting.TextBox AuditIllegalAlien;
        private Telerik.Reporting.TextBox AuditRenouncedCitizenship;
        private Telerik.Reporting.TextBox AuditDomesticViolence;
        private Telerik.Reporting.TextBox AuditCountryOfCitizenship;
        private Telerik.Reporting.TextBox textBox1;
    }
}
