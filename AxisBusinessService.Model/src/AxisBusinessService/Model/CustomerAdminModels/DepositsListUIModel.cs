/*
 * Defines one read-only deposit row for a generated grid, where each property carries its header,
 * column order, width and display format.
 */
using AxisCommonModel.Attributes;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.CustomerAdminModels
{
    public class DepositsListUIModel
    {
        /// <summary>
        /// ReadOnly(true) on every column makes the grid view-only. Display Order runs from 0 to 7
        /// and fixes the left-to-right column sequence.
        /// </summary>
        [ReadOnly(true)]
        [Display(Name = "Store", Order = 0)]
        [ColumnGeneration(Width=75)]
        public int StoreID { get; set; }

        [ReadOnly(true)]
        [Display(Name = "Date/Time", Order = 1)]
        [DisplayFormat(DataFormatString = "{0:g}")]
        [ColumnGeneration(Width=150)]
        public DateTime UpdateDateTime { get; set; }

        [ReadOnly(true)]
        [Display(Name = "Customer", Order = 2)]
        [ColumnGeneration(Width=150)]
        public string CustomerName { get; set; }

        [ReadOnly(true)]
        [Display(Name = "Description", Order = 3)]
        [ColumnGeneration(Width=300)]
        public string Description { get; set; }

        [ReadOnly(true)]
        [Display(Name = "Amount", Order = 4)]
        [ColumnGeneration(Width=100, AggregateType="Sum")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal Amount { get; set; }

        [ReadOnly(true)]
        [Display(Name = "Employee", Order = 5)]
        [ColumnGeneration(Width=150)]
        public string EmployeeName { get; set; }

        [ReadOnly(true)]
        [Display(Name = "Transaction", Order = 6)]
        [ColumnGeneration(Width=150)]
        public long TransactionID { get; set; }

        [ReadOnly(true)]
        [Display(Name = "Register", Order = 7)]
        [ColumnGeneration(Width=100)]
        public string UpdateMachineName { get; set; }
    }
}
