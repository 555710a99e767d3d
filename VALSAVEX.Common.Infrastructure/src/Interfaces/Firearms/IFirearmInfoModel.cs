/*
 * Declares the per-firearm record passed between firearm transaction, listing and repository code.
 * It holds inventory and serial numbers, UPC and ProductID, descriptive fields, pricing and
 * consignment amounts, reservation and status flags, and bound-book numbers. Validation is exposed
 * through the get-only IsValid and a string indexer keyed by property name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;


namespace VALSAVEX.Common.Infrastructure.Interfaces.Firearms
{
  public interface IFirearmInfoModel
  {
    int StoreID { get; set; }
    bool? Antique { get; set; }
    string Condition { get; set; }
    decimal? Cost { get; set; }
    decimal? ConsignmentFeeAmount { get; set; }
    string ConsignmentFeeType { get; set; }
    bool IsConsignment { get; set; }
    bool IsTransferIn { get; set; }
    decimal? MinimumPrice { get; set; }
    string Description { get; set; }
    string GaugeCaliber { get; set; }
    bool? HideRetail { get; set; }
    int? ImporterID { get; set; }
    /// <summary>
    /// InventoryNumber is a non-null int and InvNbr a nullable long, and they are separate members.
    /// </summary>
    int InventoryNumber { get; set; }
    long? InvNbr { get; set; }
    DateTime? LastScanDateTime { get; set; }
    bool IsSelected { get; set; }
    bool IsReserved { get; set; }
    string ReservedPersonName { get; set; }
    bool IsValid { get; }
    string Location { get; set; }
    string Manufacturer { get; set; }
    string Importer { get; set; }
    string ManufacturerNbr { get; set; }
    string Model { get; set; }
    string NewUsed { get; set; }
    bool? PublicDisplay { get; set; }
    decimal? SalesPrice { get; set; }
    decimal? ReturnAmount { get; set; }
    /// <summary>
    /// SerialNumbersList holds several serials beside the single SerialNumber.
    /// NonEmptySerialNumbers is get-only, and ResetSerialNumbersList is the only member here that
    /// resets the list as a whole.
    /// </summary>
    ObservableCollection<string> SerialNumbersList { get; set; }
    string SerialNumber { get; set; }
    string BarrelLength { get; set; }
    string Status { get; set; }
    string TypeOfAction { get; set; }
    string UPC { get; set; }
    long ProductID { get; set; }
    bool IsReceivedInThisRound { get; set; }
    string CustomerName { get; set; }
    long SpecialOrderDetailID { get; set; }
    int FFLID { get; set; }
    string AdditionalInformation { get; set; }
    /// <summary>
    /// BoundBookNumber is a settable long, while BoundBookNbr below is a get-only string.
    /// </summary>
    long BoundBookNumber { get; set; }
    int RevisionNumber { get; set; }

    bool IsForm331012Firearm { get; set; }

    string BoundBookNbr { get; }
    bool HasException { get; set; }

    bool IsManufacturingBoundBook { get; set; }
    List<string> NonEmptySerialNumbers { get; }
    /// <summary>
    /// The indexer has the shape of IDataErrorInfo's indexer, but this interface does not inherit
    /// IDataErrorInfo.
    /// </summary>
    string this[string propertyName] { get; }
    bool SerialNumbersAreReadOnly { get; set; }
    bool AllowDuplicateSerialNumbers { get; }
    void ResetSerialNumbersList();
  }
}
