/*
 * Holds one row of a PCI audit log report, with Display attributes naming each column for
 * generated views. The single stored timestamp feeds the read-only date and time columns, while
 * the remaining fields are plain text set by whoever fills the row.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace UIModels.Setup
{
    public class PciAuditLogReportUIModel
    {
        /// <summary>
        /// Hidden from generated columns. UpdateDate and UpdateTime are computed from it on every
        /// read, so setting it is the only way to change them.
        /// </summary>
        [Display(Name = "Update Date Time", AutoGenerateField = false)]
        public DateTime UpdateDateTime { get; set; }

        [Display(Name = "Date", Description = "Update Date"), DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public string UpdateDate { get { return UpdateDateTime.ToShortDateString(); } }

        [Display(Name = "Time", Description = "Update Time"), DisplayFormat(DataFormatString = "{0:t}")]
        public string UpdateTime { get { return UpdateDateTime.ToShortTimeString(); } }

        [Display(Name = "Employee", Description = "Employee Name")]
        public string EmployeeName { get; set; }

        [Display(Name = "ID", Description = "Record ID of Table")]
        public string RecordID { get; set; }

        [Display(Name = "Table", Description = "Edited Table")]
        public string TableName { get; set; }

        [Display(Name = "Field", Description = "Edited Field")]
        public string ColumnName { get; set; }

        [Display(Name = "Event", Description = "Event")]
        public string AuditActionType { get; set; }

        [Display(Name="Previous Value", Description = "Previous Value")]
        public string OldValue { get; set; }

        [Display(Name = "New Value", Description = "New Value")]
        public string NewValue { get; set; }

        [Display(Name = "Machine Name", Description = "Machine Update Originated")]
        public string UpdateMachineName { get; set; }
    }
}
