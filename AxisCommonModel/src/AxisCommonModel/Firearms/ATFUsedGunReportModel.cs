/*
 * Holds one row of a used-firearm acquisition report. The properties with display names form the
 * visible columns: manufacturer or importer, type, model, serial, caliber and a date string. The
 * members marked AutoGenerateField = false are skipped by column generators; they carry the raw
 * acquisition date plus report-wide values such as TradeName, FFLNumber and the reporting start
 * and end dates.
 */
namespace AxisCommonModel.Firearms
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class ATFUsedGunReportModel
    {
        
        [Display(Name = "Acquisition Date", Description = "Acquisition Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public string ReceivedDateString
        {
            get
            {
                // With no acquisition date this returns an empty string rather than null.
                // Otherwise it returns the date's short form in the current culture; the
                // DisplayFormat above has no effect because the value is already text.
                if (!AcquisitionDate.HasValue)
                {
                    return string.Empty;
                }
                return AcquisitionDate.Value.ToShortDateString();
            }
        }

        [Display(Name = "Manufacturer/Importer", Description = "Manufacturer and/or Importer")]
        public string ManufacturerAndOrImporter { get; set; }

        [Display(Name = "Type", Description = "Type")]
        public string TypeOfFirearm { get; set; }

        [Display(Name = "Model", Description = "Firearm Model")]
        public string ModelOfFirearm { get; set; }

        [Display(Name = "Serial #", Description = "Serial Number of Firearm")]
        public string FirearmSerialNumber { get; set; }

        [Display(Name = "Caliber/Gauge", Description = "Caliber or Gauge of Firearm")]
        public string CaliberOrGaugeOfFirearm { get; set; }
       
        /// <summary>
        /// Raw value behind ReceivedDateString, and the only input it reads.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime? AcquisitionDate { get; set; }
        
        [Display(AutoGenerateField = false)]
        public string TradeName { get; set; }
        
        [Display(AutoGenerateField = false)]
        public string FFLNumber { get; set; }
        
        [Display(AutoGenerateField = false)]
        public DateTime ReportingStartDate { get; set; }
        
        [Display(AutoGenerateField = false)]
        public DateTime ReportingEndDate { get; set; }
    }
}
