/*
 * Describes one inventory stocktaking group for a generated grid, holding its products, item count
 * and audit data. Display attributes with AutoGenerateField set to false keep the ID, audit fields
 * and product list out of the generated columns. The visible date and time columns are not stored
 * but computed from CreatedDate each time they are read.
 */
using AxisCommonModel.Attributes;
using Axis.Shared.Common.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.InventoryManagement.Model
{
    public class InventoryGroupModel
    {
        #region Public Fields

        /// <summary>
        /// A public field rather than a property, so it starts false on every new instance and
        /// raises no change notification.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsStockTakingComplete = false;

        #endregion Public Fields

        #region Properties
        [Display(AutoGenerateField = false)]
        public int GroupId { get; set; }

        [Display(Name = "Group Name", Description = "Inventory Group Name")]
        [ColumnGeneration(AggregateType = "Count")]
        public string GroupName { get; set; }

        [Display(AutoGenerateField = false)]
        public string LastInventoryTakenBy { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime? LastCountSubmitDate { get; set; }

        [Display(AutoGenerateField = false)]
        public List<InventoryGroupProductModel> InventoryGroupProducts { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Uses the current culture's short date pattern, so the text follows the machine's
        /// regional settings.
        /// </summary>
        [Display(Name = "Date Created", Description = "Date Stocktaking was Created")]
        public string DateCreated
        {
            get { return CreatedDate.ToShortDateString(); }
        }

        /// <summary>
        /// Reads the same CreatedDate as DateCreated and keeps only its short time text.
        /// </summary>
        [Display(Name = "Time Created", Description = "Time Stocktaking was Created")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public string TimeCounted
        {
            get { return CreatedDate.ToShortTimeString(); }
        }

        [Display(Name = "Employee", Description = "Employee")]
        public string CreatedBy { get; set; }

        [Display(Name = "Item Count", Description = "Total Number of Items in Group")]
        public int Count { get; set; }
        #endregion
    }
}
