/*
 * One 4473 row in a list, holding the buyer's name and birth date as text, the disposition, and
 * two NICS response codes. The Status text and two enable flags are derived from these on each
 * read, and nothing here raises change notifications.
 */
namespace AxisBusinessService.Model.Firearms
{
  using System;
  using System.ComponentModel;
  using System.ComponentModel.DataAnnotations;
  using Axis.Shared.Common.Enums;
  using Axis.Shared.Common.Helpers;
  using AxisBusinessService.Model.Enums;
  using AxisCommonModel.Attributes;
  using AxisCommonModel.Interfaces;

  public class E4473ListModel
  {
    [Display(AutoGenerateField = false, Name = "4473 ID")]
    public long E4473Id { get; set; }

    private string _lastname;

    [Display(Name = "Last Name", Description = "Buyer's last name")]
    [ColumnGeneration(AggregateType = "Count")]
    public string LastName
    {
      get
      {
        // A null last name becomes empty, and the suffix description always follows a space.
        return _lastname + " " +  Suffix.EnumParse<SuffixNameEnum>().GetEnumDescription();
      }
      set { _lastname = value; }
    }

    [Display(Name = "Suffix", AutoGenerateField = false)]
    public SuffixNameEnum Suffix { get; set; }

    [Display(Name = "First Name", Description = "Buyer's first name")]
    public string FirstName { get; set; }

    [Display(Name = "Middle Name", Description = "Buyer's middle name")]
    public string MiddleName { get; set; }

    [Display(Name = "Birth Date", Description = "Buyer's date of birth")]
    public string BirthDate { get; set; }

    [Display(Name = "Disposition", Description = "Current disposition of 4473")]
    public string Disposition { get; set; }

    [Display(Name = "Status", Description = "Status")]
    public string Status
    {
      get
      {
        // No response maps to special text here. The second response is used unless it is None,
        // and its enum name is returned as is.
        if (SecondResponse == (int)NicsResponse.None)
        {
          return FirstResponse.EnumParse<NicsResponse>().ToString();
        }
        return SecondResponse.EnumParse<NicsResponse>().ToString();
      }
    }

    [Display(Name = "Date Submitted", Description = "Date Submitted")]
    [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
    public DateTime? DateSubmitted { get; set; }

    [Display(Name = "Time Submitted", Description = "Time Submitted")]
    [DisplayFormat(DataFormatString = "{0:t}")]
    public DateTime? TimeSubmitted
    {
      // Mirrors DateSubmitted so the same value can show as a separate short-time column.
      get { return DateSubmitted; }
    }

    [Display(AutoGenerateField = false)]
    public int FirstResponse { get; set; }

    [Display(AutoGenerateField = false)]
    public int SecondResponse { get; set; }

    [Display(AutoGenerateField = false)]
    public bool UpdateStatusEnabled
    {
      get
      {
        // True only after submission and with a first response that is neither None nor Proceed.
        // For example, a submitted row with a first response of NoReponseDelayed gives true.
        return (DateSubmitted.HasValue
                && FirstResponse != (int)NicsResponse.None
                && FirstResponse != (int)NicsResponse.Proceed);
      }
    }

    [Display(AutoGenerateField = false)]
    public bool RecertificationEnabled
    {
      // Also needs a second response of Proceed or NoReponseDelayed, so a second response of None
      // keeps this false.
      get { return (UpdateStatusEnabled && (SecondResponse == (int)NicsResponse.Proceed || SecondResponse == (int)NicsResponse.NoReponseDelayed)); }
    }
  }
}
