/*
 * Declares the gunsmith firearm record, identified by GunsmithFirearmInventoryID and a long
 * LogNumber. It repeats the descriptive, bound-book and validation members of IFirearmInfoModel by
 * name without inheriting from it, so code written against one cannot take the other.
 */
using System;

namespace VALSAVEX.Common.Infrastructure.Interfaces.Firearms
{
  public interface IGunsmithFirearmInfoModel
  {
    int StoreID { get; set; }
    string GaugeCaliber { get; set; }
    int GunsmithFirearmInventoryID { get; set; }
    long LogNumber { get; set; }
    DateTime? LastScanDateTime { get; set; }
    bool IsValid { get; }
    string Manufacturer { get; set; }
    string Importer { get; set; }
    string Model { get; set; }
    string SerialNumber { get; set; }
    string TypeOfAction { get; set; }
    string AdditionalInformation { get; set; }
    long BoundBookNumber { get; set; }
    int RevisionNumber { get; set; }

    string BoundBookNbr { get; }
    bool HasException { get; set; }
    string this[string propertyName] { get; }
  }
}
