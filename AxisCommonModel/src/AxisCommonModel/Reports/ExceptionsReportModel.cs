/*
 * One row of an exceptions report. UpdateDateTime and the integer ExceptionType are hidden from
 * generated columns and feed the visible ones. The timestamp appears as both a date column and a
 * short-time column. The type number is cast to ExceptionTypes and shown as its description text.
 * The remaining properties give the register, transaction, customer, approving manager and
 * employee.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisConstantLibrary.Enums;

namespace AxisCommonModel.Reports
{
    public class ExceptionsReportModel
    {
        [Display(AutoGenerateField= false)]
        public DateTime UpdateDateTime { get; set; }

        [Display(AutoGenerateField = false)]
        public int ExceptionType { get; set; }

        /// <summary>
        /// This column and the time column below both read UpdateDateTime. They differ only in
        /// DisplayFormat: month/day/year here, and the culture's short time pattern there.
        /// </summary>
        [Display(Name = "Date", Description = "Date of the Exception")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime ExceptionDate { get { return UpdateDateTime; } }

        [Display(Name = "Time", Description = "Time of the Exception")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public DateTime ExceptionTime { get { return UpdateDateTime; } }

        [Display(Name = "Register", Description = "Register Name (Logicial Machine Name)")]
        public string Register { get; set; }

        /// <summary>
        /// The integer is cast without checking that it matches a defined ExceptionTypes member
        /// before the description is looked up.
        /// </summary>
        [Display(Name = "Exception Type", Description = "Exception Type")]
        public string ExceptionTypeDisplay { get { return AxisCommonModel.Enums.EnumHelper.GetDescription((ExceptionTypes)ExceptionType); } }
     
        [Display(Name = "TRX #", Description = "Transaction Number")]
        public long? TransactionID { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string CustomerLastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string CustomerFirstName { get; set; }

        [Display(Name = "Alias ID", Description = "Customer's Alias ID")]
        public string CustomerAliasId { get; set; }

        [Display(Name = "Manager Override", Description = "Manager who made the approval")]
        public string ManagerName { get; set; }

        [Display(Name = "Employee", Description = "Employee")]
        public string EmployeeName { get; set; }
    }
}
