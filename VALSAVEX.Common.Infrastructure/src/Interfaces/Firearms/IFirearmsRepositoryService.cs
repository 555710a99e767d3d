/*
 * Declares firearm data access. It provides inventory lookups by transaction type and party;
 * manufacturer, importer, model, type and gun-show lists; and saving of firearm transactions and
 * single records. It also provides validity checks on serial, inventory and gunsmith log numbers,
 * and validation lists for bound-book import. Transaction saves return a long, and record lookups
 * return IFirearmInfoModel or IGunsmithFirearmInfoModel.
 */
using static VALSAVEX.Common.Infrastructure.Interfaces.Accounting.ACDataStructures;
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Models;
using System;
using System.Collections.Generic;

namespace VALSAVEX.Common.Infrastructure.Interfaces.Firearms
{
  public interface IFirearmsRepositoryService
  {
    List<IFirearmInfoModel> GetFirearmInventory(FirearmTransaction.TranType type, int customerId, int vendorId, long existingE4473Id);
    
    List<string> GetFirearmManufacturers();
    List<string> GetFirearmImporters();
    List<string> GetFirearmImporters(string manufacturer);
    List<string> GetFirearmModels(string manufacturer);
    List<FirearmType> GetFirearmTypes();
    List<GunShowInfo> GetGunShowInfo();

    /// <summary>
    /// incrementQoH defaults to true in both SaveFirearmTransaction overloads, so callers that need
    /// it false must pass it explicitly.
    /// </summary>
    long SaveFirearmTransaction(FirearmTransaction.TranType transactionType, System.Collections.Generic.ICollection<IFirearmInfoModel> inboundFirearms, System.Collections.Generic.ICollection<IFirearmInfoModel> outboundFirearms, int customerId, int vendorId, int transferAgentId, System.DateTime tranDate, string nicsApprovalCode, string transactionSerialNumber, string notes, string additionalInformation, GunShowInfo gunShow, long e4473Id, bool incrementQoH = true);

    /// <summary>
    /// This overload adds an TALLARIOEntities context after e4473Id and a vendorReturn flag that
    /// defaults to false.
    /// </summary>
    long SaveFirearmTransaction(FirearmTransaction.TranType transactionType, System.Collections.Generic.ICollection<IFirearmInfoModel> inboundFirearms, System.Collections.Generic.ICollection<IFirearmInfoModel> outboundFirearms, int customerId, int vendorId, int transferAgentId, System.DateTime tranDate, string nicsApprovalCode, string transactionSerialNumber, string notes, string additionalInformation, GunShowInfo gunShow, long e4473Id, TALLARIOEntities context, bool incrementQoH = true, bool vendorReturn = false);

    /// <summary>
    /// includeInactive defaults to false, so a plain call passes false for it.
    /// </summary>
    IFirearmInfoModel GetFirearmInfoByUpc(string upc, bool includeInactive = false);
    IFirearmInfoModel GetFirearmInfoByInvNbr(int inventoryNumber);
    IGunsmithFirearmInfoModel GetGunsmithFirearmInfo(int gunsmithFirearmInventoryId);

    long SaveInboundFirearmTransaction(List<IFirearmInfoModel> inboundFirearms, int customerId, int vendorId, DateTime tranDate);
    void SaveFirearmInfo(IFirearmInfoModel firearmInfo);

    /// <summary>
    /// All three IsValid checks take the FFL id as their last int argument.
    /// </summary>
    bool IsValidSerialNumber(string serialNumber, string upc, int fflIDZeroForCurrent);
    bool IsValidInvNbr(int inventoryNumber, int invNbr, int fflIdZeroForCurrent);
    bool IsValidGunsmithLogNumber(int inventoryNumber, long logNumber, int fflIdZeroForCurrent);
    void ModifyOutboundInventoryNumber(int oldInventoryNumber, int newInventoryNumber);

    List<BoundBookImportUPCModel> GetUPCListForValidation();
    List<String> GetIDTypesForValidation();
    List<String> GetAllValidStates();

    /// <summary>
    /// This is the one save here that takes a DispositionAddress.
    /// </summary>
    long SaveOutboundFirearmForTransferIntoManufacturerBoundBook(IFirearmInfoModel firearmInfo, int vendorId, DispositionAddress dispositionAddress, DateTime tranDate);
  }
}
