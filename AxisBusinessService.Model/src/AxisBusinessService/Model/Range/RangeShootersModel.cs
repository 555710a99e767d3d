/*
 * One range customer row for a grid, with hidden CustomerId, name, address and visit count. The
 * first-name column counts rows, the zip column carries the Totals footer label, and visits are
 * summed. It derives from BindableBase, but the auto-properties raise no change notifications.
 */
using Prism.Mvvm;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;

namespace AxisBusinessService.Model.Range
{
    public class RangeShootersModel : BindableBase
    {
        #region Properties

        /// <summary>
        /// Kept for lookups but not shown as a column.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int CustomerId { get; set; }

        [Display(Name = "First Name", Description = "First Name")]
        [ColumnGeneration(AggregateType = "Count")]
        public string FirstName { get; set; }

        [Display(Name = "Last Name", Description = "Last Name")]
        public string LastName { get; set; }

        [Display(Name = "Address", Description = "Address")]
        public string Address { get; set; }

        [Display(Name = "City", Description = "City")]
        public string City { get; set; }

        [Display(Name = "State", Description = "State")]
        public string State { get; set; }

        [Display(Name = "Zip", Description = "Zip")]
        [ColumnGeneration(FooterText = "Totals")]
        public string Zip { get; set; }

        /// <summary>
        /// Summed so the footer gives total visits across all listed customers.
        /// </summary>
        [Display(Name = "Visits", Description = "Number of times the customer has visited the range")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int Visits { get; set; }

        #endregion

    }
}
