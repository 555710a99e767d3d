/*
 * One NICS E-Check log entry for display. The raw request type, result and test flag are hidden,
 * and readable request, result and environment columns are derived from them on read.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prism.Mvvm;
using AxisCommonModel.Enums;
using Axis.Shared.Common.Enums;

namespace AxisBusinessService.Model.Firearms
{
  public class NicsECheckLogModel : BindableBase
  {
    #region Properties

    [Display(AutoGenerateField = false)]
    public long NicsECheckLogID { get; set; }

    [Display(AutoGenerateField = false)]
    public NicsECheckRequestTypeEnum RequestType { get; set; }

    [Display(Name = "Request", Description = "Request to NICs E-Check")]
    public string RequestDescription
    {
      get
      {
        // The text comes from EnumHelper.GetDisplayName for the stored request type.
        return EnumHelper.GetDisplayName(RequestType);
      }
    }
        
    [Display(Name = "Response", Description = "Response of NICs E-Check Request")]
    public string Response { get; set; }

    [Display(Name = "NICs Transaction #", Description = "NICs Transaction # for NICs E-Check")]
    public string NtN { get; set; }

    [Display(Name = "Submitted By")]
    public string SubmittedBy { get; set; }

    [Display(Name = "Date Submitted")]
    public DateTime DateSubmitted { get; set; }
   
    [Display(AutoGenerateField = false)]
    public NicsECheckResultTypeEnum? Result { get; set; }

    [Display(Name = "Result", Description = "Result of NICs E-Check Request")]
    public string ResultDescription
    {
      get
      {
        // Result is nullable, so this passes null when no result has been recorded.
        return EnumHelper.GetDisplayName(Result);
      }
    }

    [Display(Name = "E-NICS Environment", Description = "E-NICS Environment (Sandbox or Operational)")]
    public string Environment
    {
        // True maps to Sandbox and false to Operational, so only these two labels can appear.
        get { return IsTest ? "Sandbox" : "Operational"; }
    }

    [Display(AutoGenerateField = false)]
    public bool IsTest { get; set; }

    [Display(AutoGenerateField = false)]
    public long E4473ID { get; set; }

    /// <summary>
    /// Raw request text kept out of the generated columns. RequestDescription is the column shown
    /// instead.
    /// </summary>
    [Display(AutoGenerateField = false)]
    public string Request { get; set; }

    #endregion
  }
}
