/*
 * Holds optional criteria for NICS E-Check log entries: a date range, request and result types, a
 * submitter and a NICS transaction number, each null unless set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prism.Mvvm;
using Axis.Shared.Common.Enums;

namespace AxisBusinessService.Model.Firearms
{
  public class NicsECheckLogRequestModel
  {
    public DateTime? StartDate;
    public DateTime? EndDate;
    public NicsECheckRequestTypeEnum? NicsECheckRequestTypeEnum;
    public NicsECheckResultTypeEnum? NicsECheckResultTypeEnum;
    public string SubmittedBy = null;
    public string NtN = null;
  }
}
