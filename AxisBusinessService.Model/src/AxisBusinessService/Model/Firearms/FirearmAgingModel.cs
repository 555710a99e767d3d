/*
 * Presents one inventory firearm for aging analysis, deriving carrying-cost-adjusted figures from
 * cost, market value, the APR rate and the acquisition date. Every derived property reads
 * DateTime.Now, so results depend on when they are read and are never stored.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Firearms
{
    public class FirearmAgingModel
    {
        [Display(AutoGenerateField = false)]
        public int InventoryNumber { get; set; }
        
        [Display(AutoGenerateField = false)]
        public decimal APR { get; set; }

        [Display(Name = "Log #", Description = "Log Number")]
        public long LogNumber { get; set; }

        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        public string Manufacturer { get; set; }

        [Display(Name = "Model", Description = "Firearm Model")]
        public string Model { get; set; }

        [Display(Name = "Cost", Description = "Cost of the Firearm")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal? Cost { get; set; }

        [Display(Name = "Adjusted Cost", Description = "Adjusted Cost")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal AdjCost
        {
            // Adds simple interest for whole days held. Cost 100, APR 0.10 and 73 days give 100 ×
            // (1 + 0.10 × 73/365) = 102. A null Cost yields 0.
            get { return (Cost??0) * (1 + APR * ((decimal)(DateTime.Now.Subtract(AcquisitionDate).Days)/365)); }
        }


        [Display(Name = "Market Value", Description = "Asking price for the firearm")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal? MarketValue { get; set; }


        [Display(Name = "Percent Gain", Description = "Expected percentage gain on sale of firearm")]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        public decimal PercentGain
        {
            // Returns 0 for a null or zero Cost, which avoids dividing by zero. A null MarketValue
            // counts as 0, which gives -1. Example: Cost 100 and MarketValue 150 give 0.5.
            get { return Cost == null || Cost == 0 ? 0 : ((MarketValue??0) - (Cost ?? 0)) / (Cost ?? 0); }
        }

        [Display(Name = "Adjusted Gain", Description = "Adjusted percentage gain on sale of firearm based on period held and cost of funds")]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        public decimal AdjGain
        {
            // Measures the same gain against the adjusted cost built from DaysOld. With the
            // figures above, (150 − 102) / 102 ≈ 0.4706.
            get { return (Cost == null || Cost == 0) ? 0 :  
                        ((MarketValue??0) -  ((Cost ?? 0) *  (1 + APR * DaysOld / 365))) / 
                         ((Cost ?? 0) * (1 + APR * DaysOld / 365) ); }
        }
    
        [Display(Name = "Acquisition Date", Description = "Acquisition Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime AcquisitionDate { get; set; }
       
        /// <summary>
        /// Counts whole 24-hour periods since AcquisitionDate; a future date gives a negative
        /// count.
        /// </summary>
        [Display(Name = "Days Old", Description = "Number of days firearm has been in inventory")]
        public int DaysOld { get { return DateTime.Now.Subtract(AcquisitionDate).Days; } }
      
    }
}
