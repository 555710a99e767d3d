/*
 * Holds one firearm record row for import as forty-three string properties tagged Display Order 0
 * to 42, gapless and unique. The row runs from item details (Orders 0 to 12), to an acquisition
 * block for where the item came from (13 to 24), to a disposition block for where it went (25 to
 * 38), then check and external-reference columns. Every value, including costs, dates and barrel
 * length, is raw text, so no parsing or validation happens in this class.
 */
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Excel.Model
{
    public class FirearmImport
    {
        [Display(Order = 0)]
        public string LogNumber { get; set; }
        [Display(Order = 1)]
        public string IS331012 { get; set; }
        /// <summary>
        /// Cost and Retail are strings, so a value such as "12.50" or an empty cell reaches the
        /// consumer unparsed.
        /// </summary>
        [Display(Order = 2)]
        public string Cost { get; set; }
        [Display(Order = 3)]
        public string Retail { get; set; }
        [Display(Order = 4)]
        public string UPC { get; set; }
        [Display(Order = 5)]
        public string NewUsed { get; set; }
        [Display(Order = 6)]
        public string Manufacturer { get; set; }
        [Display(Order = 7)]
        public string Importer { get; set; }
        [Display(Order = 8)]
        public string Model { get; set; }
        [Display(Order = 9)]
        public string SerialNumber { get; set; }
        [Display(Order = 10)]
        public string Action { get; set; }
        [Display(Order = 11)]
        public string BarrelLength { get; set; }
        [Display(Order = 12)]
        public string Caliber { get; set; }
        /// <summary>
        /// The acquisition source can be given as a vendor name or as a person's first, middle and
        /// last name; nothing here requires one over the other, or either.
        /// </summary>
        [Display(Order = 13)]
        public string AcquisitionDate { get; set; }
        [Display(Order = 14)]
        public string AcquisitionVendorName { get; set; }
        [Display(Order = 15)]
        public string AcquisitionFirstName { get; set; }
        [Display(Order = 16)]
        public string AcquisitionMiddleName { get; set; }
        [Display(Order = 17)]
        public string AcquisitionLastName { get; set; }
        [Display(Order = 18)]
        public string AcquisitionAddress { get; set; }
        [Display(Order = 19)]
        public string AcquisitionCity { get; set; }
        [Display(Order = 20)]
        public string AcquisitionState { get; set; }
        [Display(Order = 21)]
        public string AcquisitionZip { get; set; }
        [Display(Order = 22)]
        public string AcquisitionFFL { get; set; }
        [Display(Order = 23)]
        public string AcquisitionID { get; set; }
        [Display(Order = 24)]
        public string AcquisitionIDType { get; set; }
        /// <summary>
        /// SoldDate and DispositionDate are separate text columns; this class does not relate them
        /// or require either one.
        /// </summary>
        [Display(Order = 25)]
        public string SoldDate { get; set; }
        [Display(Order = 26)]
        public string DispositionDate { get; set; }
        [Display(Order = 27)]
        public string DispositionVendorName { get; set; }
        [Display(Order = 28)]
        public string DispositionFirstName { get; set; }
        [Display(Order = 29)]
        public string DispositionMiddleName { get; set; }
        [Display(Order = 30)]
        public string DispositionLastName { get; set; }
        [Display(Order = 31)]
        public string DispositionAddress { get; set; }
        [Display(Order = 32)]
        public string DispositionCity { get; set; }
        [Display(Order = 33)]
        public string DispositionState { get; set; }
        [Display(Order = 34)]
        public string DispositionZip { get; set; }
        /// <summary>
        /// Only the disposition block has a phone column; the acquisition block has none, so the
        /// two blocks are not symmetric by Order.
        /// </summary>
        [Display(Order = 35)]
        public string DispositionPhone { get; set; }
        [Display(Order = 36)]
        public string DispositionFFL { get; set; }
        [Display(Order = 37)]
        public string DispositionID { get; set; }
        [Display(Order = 38)]
        public string DispositionIDType { get; set; }
        [Display(Order = 39)]
        public string NICS { get; set; }
        [Display(Order = 40)]
        public string E4473SN { get; set; }
        /// <summary>
        /// ExternalSource and ExternalBoundBookId close the sequence at Orders 41 and 42; a new
        /// column placed before them means renumbering both.
        /// </summary>
        [Display(Order = 41)]
        public string ExternalSource { get; set; }
        [Display(Order = 42)]
        public string ExternalBoundBookId { get; set; }
    }
}
