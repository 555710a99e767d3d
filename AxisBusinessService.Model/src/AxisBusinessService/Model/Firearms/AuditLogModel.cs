/*
 * Describes one audited field change as a display row: which table and column changed, the old and
 * new values as strings, who made the change, from which machine, and when. Display and
 * DisplayFormat attributes supply captions and formats, and the class holds no logic beyond one
 * derived property.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Firearms
{
    public class AuditLogModel
    {
        [Display(Name = "Table Name", Description = "Name of table where change occurred")]
        public string TableName { get; set; }

        [Display(Name = "Column Name", Description = "Name of column within the table where change occurred")]
        public string ColumnName { get; set; }
        
        [Display(Name = "Log #", Description = "Log Number")]
        public long LogNumber { get; set; }
     
        [Display(Name = "Previous Value", Description = "Value of the field prior to change")]
        public string PreviousValue { get; set; }
     
        [Display(Name = "New Value", Description = "Value of the field after change")]
        public string NewValue { get; set; }

        [Display(Name = "Employee ID", Description = "Employee ID of person making alteration")]
        public long EmployeeID { get; set; }

        [Display(Name = "Alteration Date", Description = "Date the change was made")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime AuditDateTime { get; set; } 

        /// <summary>
        /// Returns AuditDateTime itself, so a single timestamp appears as two columns: the date
        /// column formats it as MM/dd/yyyy and this one uses the short time pattern "t".
        /// </summary>
        [Display(Name = "Alteration Time", Description = "Time the change was made")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public DateTime AuditTime { get { return AuditDateTime; } }

        [Display(Name = "Machine Name", Description = "Machine Update Originated")]
        public string MachineName { get; set; }
       
    }
}
