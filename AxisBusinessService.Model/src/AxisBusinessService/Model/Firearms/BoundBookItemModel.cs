/*
 * Holds one firearm record for acquisition and disposition reporting: item details, where the item
 * came from and where it went, all as text. Typed copies of the log number, cost, retail price,
 * barrel length and dates sit alongside the text.
 */
namespace AxisBusinessService.Model.Firearms
{
  using System;

  public class BoundBookItemModel
  {
    public string LogNumber { get; set; }

    public string Cost { get; set; }

    public string Retail { get; set; }

    public string UPC { get; set; }

    public string NewUsed { get; set; }

    public string Manufacturer { get; set; }

    public string Importer { get; set; }

    public string Model { get; set; }

    public string SerialNumber { get; set; }

    public string Action { get; set; }

    public string BarrelLength { get; set; }

    public string Caliber { get; set; }

    public string AcquisitionDate { get; set; }

    /// <summary>
    /// The acquisition source can be a vendor name or a person's name parts with address, FFL and
    /// ID fields, and the class requires neither set.
    /// </summary>
    public string AcquisitionVendorName { get; set; }

    public string AcquisitionFirstName { get; set; }

    public string AcquisitionMiddleName { get; set; }

    public string AcquisitionLastName { get; set; }

    public string AcquisitionAddress { get; set; }

    public string AcquisitionCity { get; set; }

    public string AcquisitionState { get; set; }

    public string AcquisitionZip { get; set; }

    public string AcquisitionFFL { get; set; }

    public string AcquisitionID { get; set; }

    public string AcquisitionIDType { get; set; }

    public string SoldDate { get; set; }

    public string DispositionDate { get; set; }

    /// <summary>
    /// The disposition fields mirror the acquisition set, with an added phone number.
    /// </summary>
    public string DispositionVendorName { get; set; }

    public string DispositionFirstName { get; set; }

    public string DispositionMiddleName { get; set; }

    public string DispositionLastName { get; set; }

    public string DispositionAddress { get; set; }

    public string DispositionCity { get; set; }

    public string DispositionState { get; set; }

    public string DispositionZip { get; set; }

    public string DispositionPhone { get; set; }

    public string DispositionFFL { get; set; }

    public string DispositionID { get; set; }

    public string DispositionIDType { get; set; }

    public string NICS { get; set; }

    public string E4473SN { get; set; }

    public string IS331012 { get; set; }

    /// <summary>
    /// Typed counterparts of the text fields. Nothing here keeps each pair in step, so the code
    /// that fills the model must set both.
    /// </summary>
    public long LogNumberValue { get; set; }

    public decimal CostValue { get; set; }

    public decimal RetailValue { get; set; }

    public decimal? BarrelLengthValue { get; set; }

    public DateTime AcquisitionDateValue { get; set; }

    /// <summary>
    /// Not nullable, so an item with no sale or disposition recorded holds DateTime.MinValue here
    /// unless it is set.
    /// </summary>
    public DateTime SoldDateValue { get; set; }

    public DateTime DispositionDateValue { get; set; }

    public string IsPrivateTransfer { get; set; }

    public string ExternalBoundBookId { get; set; }

    public string ExternalSource { get; set; }
  }
}
