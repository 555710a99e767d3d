/*
 * One 4473 disposition row that raises change notifications, combining buyer name parts, a parsed
 * birth date and NICS responses. Setting either response recomputes Status, but only when the
 * stored value changes. LastName, TransfereeName, DateOfBirth and ENICSSubmittedTime are derived
 * on read.
 */
namespace AxisBusinessService.Model.Firearms
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using Axis.Shared.Common.Enums;
  using Axis.Shared.Common.Helpers;
  using AxisBusinessService.Model.Enums;
  using AxisCommonModel.Attributes;
  using Prism.Mvvm;

  public class E4473DispositionModel : BindableBase
  {
    #region Fields

    private string _lastname;
    private string _nicsCode;
    private int _firstResponse;
    private int _secondResponse;
    private string _status;

    #endregion

    #region Properties

    [Display(AutoGenerateField = false, Name = "4473 ID")]
    public long E4473Id { get; set; }

    [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
    [Display(Name = "Completed", Description = "Date Completed")]
    public DateTime? DispositionDate { get; set; }

    [Display(Name = "Last Name", Description = "Buyer's last name")]
    [ColumnGeneration(AggregateType = "Count")]
    public string LastName
    {
      // Null concatenates as empty, so a missing last name still yields a space plus the suffix
      // description. A suffix with an empty description leaves a trailing space.
      get { return _lastname + " " + Suffix.EnumParse<SuffixNameEnum>().GetEnumDescription(); }
      set { _lastname = value; }
    }

    [Display(Name = "Suffix", AutoGenerateField = false)]
    public SuffixNameEnum Suffix { get; set; }

    [Display(Name = "First Name", Description = "Buyer's first name")]
    public string FirstName { get; set; }

    [Display(Name = "Middle Name", Description = "Buyer's middle name")]
    public string MiddleName { get; set; }

    [Display(AutoGenerateField = false)]
    public string TransfereeName
    {
      get
      {
        // Trim drops the space that LastName appends, and null first or middle names render as
        // empty. For example, Smith with an empty suffix description, John and A gives "SMITH,
        // JOHN A".
        return $"{LastName?.ToUpper().Trim()}, {FirstName?.ToUpper().Trim()} {MiddleName?.ToUpper().Trim()}";
      }
    }

    [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
    [Display(Name = "Birth Date", Description = "Buyer's date of birth")]
    public DateTime? DateOfBirth
    {
      get
      {
        DateTime dateOfBirth;
        // Parses with the current culture. A null or unparseable string returns null instead of
        // throwing.
        if (DateTime.TryParse(DateOfBirthString, out dateOfBirth))
          return dateOfBirth;
        return null;
      }
    }

    [Display(AutoGenerateField = false)]
    public string DateOfBirthString { get; set; }

    public string Disposition { get; set; }

    [Display(AutoGenerateField = false)]
    public string NICSCode
    {
      get { return _nicsCode; }
      set { SetProperty(ref _nicsCode, value); }
    }

    [Display(AutoGenerateField = false)]
    public string Status
    {
      get { return _status; }
      set { SetProperty(ref _status, value); }
    }

    [Display(AutoGenerateField = false)]
    public string SerialNumber { get; set; }

    [Display(AutoGenerateField = false)]
    public int FirstResponse
    {
      get { return _firstResponse; }
      set
      {
        // SetProperty returns false when the value is unchanged, so assigning the current value,
        // including the initial 0, leaves Status as it was (null at first).
        if (SetProperty(ref _firstResponse, value))
          UpdateStatus();
      }
    }

    /// <summary>
    /// A second response other than None takes precedence over the first. NoReponseDelayed reads
    /// "No Response" as a second response but "Delay" as a first, and any other value uses its enum
    /// name. For example, a first response of NoReponseDelayed gives "Delay", and a later second
    /// response of Proceed gives "Proceed".
    /// </summary>
    private void UpdateStatus()
    {
      Status = SecondResponse != (int)NicsResponse.None
        ? SecondResponse == (int)NicsResponse.NoReponseDelayed ? "No Response" :
          SecondResponse.EnumParse<NicsResponse>().ToString()
        : FirstResponse == (int)NicsResponse.NoReponseDelayed ? "Delay"
        : FirstResponse.EnumParse<NicsResponse>().ToString();
    }

    [Display(AutoGenerateField = false)]
    public int SecondResponse
    {
      get { return _secondResponse; }
      set
      {
        if (SetProperty(ref _secondResponse, value))
          UpdateStatus();
      }
    }

    [Display(Name = "Submitted By", GroupName = "ENICS")]
    public string ENicsSubmittedBy { get; set; }

    [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
    [Display(Name = "Date Submitted", Description = "Date Submitted", GroupName = "ENICS")]
    public DateTime? ENICSSubmittedDate { get; set; }

    [DisplayFormat(DataFormatString = "{0:t}")]    
    [Display(Name = "Time Submitted", Description = "Time Submitted", GroupName = "ENICS")]
    public DateTime? ENICSSubmittedTime
    {
      // Returns ENICSSubmittedDate so the short time format can show it as a separate column.
      get { return ENICSSubmittedDate; }
    }

    [Display(AutoGenerateField = false)]
    public DateTime? TransmittedDate { get; set; }
    #endregion
  }
}
