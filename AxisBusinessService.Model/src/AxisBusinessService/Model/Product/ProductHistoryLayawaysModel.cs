/*
 * Holds one layaway row for a product history grid. The single LayawayTimeStamp is the stored
 * value, and the date and time columns are read-only strings derived from it. Display attributes
 * give each visible column its header and tooltip text. ColumnGeneration attributes mark which
 * columns get a Count or Sum aggregate and where the Totals footer label goes.
 */
using System;
using AxisCommonModel.Attributes;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Product
{
    public class ProductHistoryLayawaysModel
    {
        #region Properties

        /// <summary>
        /// Hidden from generated columns; it feeds LayawayDate and LayawayTime, which both use the
        /// current culture's short formats.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime LayawayTimeStamp { get; set; }
        /// <summary>
        /// Counting this column yields the number of layaway rows.
        /// </summary>
        [Display(Name = "Date Created", Description = "Date Layaway was Created")]
        [ColumnGeneration(AggregateType = "Count")]
        public string LayawayDate => LayawayTimeStamp.ToShortDateString();

        [Display(Name = "Time Created", Description = "Time Layaway was Created")]
        [ColumnGeneration(FooterText = "Totals")]
        public string LayawayTime => LayawayTimeStamp.ToShortTimeString();

        [Display(Name = "Layaway Title", Description = "Layaway Title")]
        public string Title { get; set; }

        /// <summary>
        /// Summed so the footer shows the total quantity across all listed layaways.
        /// </summary>
        [Display(Name = "Qty", Description = "Quantity")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int Qty { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Employee", Description = "Employee Who Completed the Transaction")]
        public string Employee { get; set; }

        #endregion
    }
}
