/*
 * Row model for the GL dialog grid, with the same shape as the AP dialog model except that the
 * date is GLPostingDate. Captions and formats come from the Display and DisplayFormat attributes,
 * and ColumnGeneration asks for a Sum aggregate on the Debit and Credit columns.
 */
using System;

namespace UIModels.Accounting {
	public class GLDialogUIModel : BaseUIModel<long> {
		[System.ComponentModel.DataAnnotations.Display(Name = "Date", Description = "Date of the Sale")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
		public DateTime GLPostingDate { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "Account")]
		public string AccountName { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "Debit")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:C}")]
		[AxisCommonModel.Attributes.ColumnGeneration(AggregateType = "Sum")]
		public decimal Debit { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "Credit")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:C}")]
		[AxisCommonModel.Attributes.ColumnGeneration(AggregateType = "Sum")]
		public decimal Credit { get; set; }
	}
}
