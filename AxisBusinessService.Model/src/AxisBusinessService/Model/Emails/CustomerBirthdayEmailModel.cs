namespace AxisBusinessService.Model.Emails
{
  using System;
  using System.ComponentModel.DataAnnotations;

  /// <summary>
  /// This is the email model for sending a happy birthday to the customer email
  /// </summary>
  public class CustomerBirthdayEmailModel
  {
    [Display(Name = "Company Name")]
    public string CompanyName { get; set; }

    [Display(Name = "Customer First Name")]
    public string CustomerFirstName { get; set; }

    [Display(Name = "Customer Last Name")]
    public string CustomerLastName { get; set; }

    [Display(Name = "Customer's Month of Birth")]
    public string CustomerBirthMonth
    {
       get
       {
         // MMMM gives the full month name in the current culture, so a birthday on the 14th of
         // March reads "March" here and 14 below.
         return CustomerBirthDay.ToString("MMMM");
       }
    }

    [Display(Name = "Customer Birth Day of Month")]
    public int CustomerBirthDateOfMonth
    {
       get
       {
         return CustomerBirthDay.Day;
       }
    }
    
    [Display(AutoGenerateField=false)]
    public DateTime CustomerBirthDay { get; set; }

    [Display(AutoGenerateField = false)]
    public int CustomerID { get; set; }

    [Display(AutoGenerateField = false)]
    public string PreferredEmail { get; set; }
  }
}
