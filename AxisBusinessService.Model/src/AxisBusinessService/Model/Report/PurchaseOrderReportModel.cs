/*
 * Declares a report model class that has no properties or methods.
 */
using AxisBusinessService.Model.Enums;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;

namespace AxisBusinessService.Model.Report
{
    public class PurchaseOrderReportModel
    {
    }
}
