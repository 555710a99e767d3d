/*
 * Holds one row of a system audit log report, shaped like the PCI report row but with a numeric
 * record ID and product columns. The raw column name and the old and new values are stored in
 * hidden Temp properties. The visible Field, Previous Value and New Value columns are computed
 * from them on each read, and the value columns are turned into display text according to the raw
 * column name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisConstantLibrary;
using AxisCommonModel.Attributes;

namespace UIModels.Setup
{
    public class SystemAuditLogReportUIModel
    {
        [Display(Name = "Update Date Time", AutoGenerateField = false)]
        public DateTime UpdateDateTime { get; set; }

        /// <summary>
        /// Unlike the PCI row, the Date column also carries ColumnGeneration with AggregateType set
        /// to Count.
        /// </summary>
        [Display(Name = "Date", Description = "Update Date"), ColumnGeneration(AggregateType="Count")]
        public string UpdateDate { get { return UpdateDateTime.ToShortDateString(); } }

        [Display(Name = "Time", Description = "Update Time"), DisplayFormat(DataFormatString = "{0:t}")]
        public string UpdateTime { get { return UpdateDateTime.ToShortTimeString(); } }

        [Display(Name = "User", Description = "Employee or System that made the change")]
        public string EmployeeName { get; set; }

        [Display(Name="ID", Description="Record ID of Table")]
        public Int64 RecordID { get; set; }

        [Display(Name = "Table", Description = "Edited Table")]
        public string TableName { get; set; }

        /// <summary>
        /// The field name as stored. The value switches below compare against this raw text, not
        /// against the converted ColumnName.
        /// </summary>
        [Display(AutoGenerateField=false)]
        public string ColumnNameTemp { get; set; }

        [Display(Name = "Field", Description = "Edited Field")]
        public string ColumnName { get { return Axis.Shared.Common.Helpers.FieldCalculations.ReplaceAuditType(ColumnNameTemp); } }

        [Display(Name="UPC", Description="Product UPC")]
        public string ProductUPC { get; set; }

        [Display(Name = "Item Description", Description = "Item Description")]
        public string ProductDescription { get; set; }

        [Display(AutoGenerateField=false)]
        public string OldValueTemp { get; set; }

        [Display(Name = "Previous Value", Description = "Previous Value")]
        public string OldValue
        {
            get
            {
                // For "RoundingMethod", the stored text is read as a 16-bit number and shown as
                // the matching TaxRoundEnum member name; a number with no defined member shows as
                // its digits. Columns other than the two named cases pass the stored text through
                // unchanged.
                switch (ColumnNameTemp)
                {
                    case "AutoOrder":
                        return StringReplacers.ReplaceAutoOrderAudit(OldValueTemp);
                    case "RoundingMethod":
                        return ((AxisConstantLibrary.Enums.TaxRoundEnum)Convert.ToInt16(OldValueTemp)).ToString();
                    default:
                        return OldValueTemp;
                }
            }
        }

        [Display(AutoGenerateField=false)]
        public string NewValueTemp { get; set; }

        [Display(Name = "New Value", Description = "New Value")]
        public string NewValue
        {
            get
            {
                // Same mapping as OldValue, applied to NewValueTemp.
                switch (ColumnNameTemp)
                {
                    case "AutoOrder":
                        return StringReplacers.ReplaceAutoOrderAudit(NewValueTemp);
                    case "RoundingMethod":
                        return ((AxisConstantLibrary.Enums.TaxRoundEnum)Convert.ToInt16(NewValueTemp)).ToString();
                    default:
                        return NewValueTemp;
                }
            }
        }

        [Display(Name="Machine Name", Description="Machine Update Originated")]
        public string UpdateMachineName { get; set; }
    }
}
