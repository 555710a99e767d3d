/*
 * Turns imported bound book rows into inventory records and firearm transactions, and adds them
 * all to one unit of work. ImportItems resolves the current FFL id once, passes each row through
 * ImportBoundBookItem, then raises the stored last log number for the book type to the highest
 * imported value. It commits everything with a single SaveChanges. For regular (non-gunsmith) rows
 * the UPC is looked up as a product, and a row with no disposition date adds one unit to that
 * product's stock and folds its cost into the average cost. The product data service is resolved
 * once in the constructor and is used for every row.
 */
using AxisBusinessService.Implementation.Translators;
using AxisBusinessService.Interfaces.FirearmServices;
using AxisBusinessService.Model.Firearms;
using AxisBaseBusinessService.Implementation;
using AxisDataService.Interfaces.FirearmServices;
using AxisDataService.Interfaces.KeyValueStore;
using AxisDataService.Interfaces.Product;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisConstantLibrary;
using VALSAVEX.Common.Infrastructure.Resources;
using System;
using System.ComponentModel.Design;

namespace AxisBusinessService.Implementation.BoundBookServices
{
    /// <summary>
    /// Imports bound book rows as inventory plus their acquisition and disposition transactions,
    /// then raises the stored last log number for the book type.
    /// </summary>
    [Export(typeof(IBoundBookImportService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class BoundBookImportService : BusinessServiceBase, IBoundBookImportService
    {
        /// <summary>
        /// The items list must not be null. An empty list adds nothing and skips the log-number
        /// update, but SaveChanges is still called.
        /// </summary>
        public void ImportItems(IList<BoundBookItemModel> items, BoundBookTypeEnum boundBookType)
        {
            // The handle is disposed when this block ends, after SaveChanges, so every Add and the
            // key update below run inside it.
            using (this.ServiceDataAccessHandle)
            {
                // Change detection and validation are off while many entities are added, and are
                // turned back on before SaveChanges so the save runs with both enabled.
                DataServiceUnitOfWork.Configuration.AutoDetectChangesEnabled = false;
                DataServiceUnitOfWork.DataAccessService.Configuration.ValidateOnSaveEnabled = false;

                // This is read once and stamped on every record, so all rows of one import carry
                // the same FFL id.
                int FFLID = ResolveDataService<IFFLDataService>().GetCurrentFFLID();

                foreach (var item in items)
                {
                    // Rows are only added to the unit of work here. Nothing reaches the database
                    // until the save below.
                    ImportBoundBookItem(item, boundBookType, FFLID);
                }

                //update the max ILN or Log Number
                if (items.Count > 0)
                {
                    // The count guard matters because Max throws on an empty sequence. Example:
                    // log numbers 105, 98 and 110 give 110.
                    UpdateMaxLogNumber(items.Select(i => i.LogNumberValue).Max(), boundBookType);
                }

                DataServiceUnitOfWork.Configuration.AutoDetectChangesEnabled = true;
                DataServiceUnitOfWork.DataAccessService.Configuration.ValidateOnSaveEnabled = true;

                // Everything from every item is committed in this one SaveChanges, so no row is
                // written if the save fails.
                SaveChanges();
            }
        }

        /// <summary>
        /// Builds either a gunsmith record or a regular inventory record. Exactly one of the two
        /// locals is non-null afterwards, and later steps pick the same branch by book type.
        /// </summary>
        private void ImportBoundBookItem(BoundBookItemModel item, BoundBookTypeEnum boundBookType, int fflID)
        {
            FirearmInventory inventory = null;
            GunsmithFirearmInventory gunsmithFirearm = null;

            //1) Create the inventory for item
            if (boundBookType == BoundBookTypeEnum.Gunsmith)
            {
                // Gunsmith records store the log number in both LogNumber and BoundBookNumber.
                // They have no UPC, cost or product link, so this branch never changes product
                // stock.
                gunsmithFirearm = new GunsmithFirearmInventory
                {
                    Manufacturer = item.Manufacturer,
                    Importer = item.Importer,
                    Model = item.Model,
                    SerialNumber = item.SerialNumber,
                    TypeOfAction = item.Action,
                    GaugeCaliber = item.Caliber,
                    Status = "I",
                    FFLID = fflID,
                    LogNumber = item.LogNumberValue,
                    BoundBookNumber = item.LogNumberValue,
                    IsLatestRevision = true,
                };
                gunsmithFirearm.SetCommonFields();

                // An external id that is blank or not numeric is dropped silently and no external
                // link row is created.
                long externalBoundBookId = 0;
                if (!string.IsNullOrWhiteSpace(item.ExternalBoundBookId) && long.TryParse(item.ExternalBoundBookId, out externalBoundBookId))
                {
                    // The link row is attached through the record's collection and has no Add call
                    // of its own.
                    gunsmithFirearm.ExternalGunsmithFirearmInventories.Add(new ExternalGunsmithFirearmInventory()
                    {
                        ExternalGunsmithFirearmInventoryID = externalBoundBookId,
                        ExternalSource = item.ExternalSource
                    });
                }

                DataServiceUnitOfWork.DataAccessService.Add<GunsmithFirearmInventory>(gunsmithFirearm);
            }
            else
            {
                // The log number fills both InvNbr and BoundBookNumber. Resolving ProductID can
                // also change the product's stock and average cost, and an unknown UPC leaves it
                // at 0. IsForm331012Firearm is true only for the exact string "1".
                inventory = new FirearmInventory
                {
                    InvNbr = item.LogNumberValue,
                    Manufacturer = item.Manufacturer,
                    Importer = item.Importer,
                    Model = item.Model,
                    SerialNumber = item.SerialNumber,
                    UPC = item.UPC,
                    TypeOfAction = item.Action,
                    BarrelLength = item.BarrelLengthValue,
                    GaugeCaliber = item.Caliber,
                    NewUsed = item.NewUsed,
                    Status = "I",
                    FFLID = fflID,
                    BoundBookNumber = item.LogNumberValue,
                    IsLatestRevision = true,
                    ProductID = GetProductIdAndUpdateQoHAndAverageCost(item.UPC, string.IsNullOrEmpty(item.DispositionDate), item.CostValue),
                    Cost = item.CostValue,
                    MarketValue = item.RetailValue,
                    IsForm331012Firearm = item.IS331012.Equals("1")
                };
                inventory.SetCommonFields();

                long externalBoundBookId = 0;
                // This follows the gunsmith rule: "123" creates a link row, while "12a" or a blank
                // value does not.
                if (!string.IsNullOrWhiteSpace(item.ExternalBoundBookId) && long.TryParse(item.ExternalBoundBookId, out externalBoundBookId))
                {
                    inventory.ExternalFirearmInventories.Add(new ExternalFirearmInventory()
                    {
                        ExternalFirearmInventoryID = externalBoundBookId,
                        ExternalSource = item.ExternalSource
                    });
                }

                DataServiceUnitOfWork.DataAccessService.Add<FirearmInventory>(inventory);
            }

            //2) Create the transaction for item
            //2.1) create an Acquisition transaction for item
            if (!string.IsNullOrWhiteSpace(item.AcquisitionDate))
            {
                // Gunsmith intake uses type RC and regular acquisitions use A. Only the date part
                // of the acquisition date is kept.
                var transaction = new FirearmTransaction
                {
                    TransactionDate = item.AcquisitionDateValue.Date,
                    TransactionType = boundBookType == BoundBookTypeEnum.Gunsmith ? FirearmTransaction.TranType.RC.ToString() : FirearmTransaction.TranType.A.ToString(),
                    EmployeeID = ApplicationSettingsHelper.GetEmployeeId()
                };
                transaction.SetCommonFields();

                var address = new AcquisitionAddress
                {
                    ADDRESS = item.AcquisitionAddress,
                    CITY = item.AcquisitionCity,
                    STATE = item.AcquisitionState,
                    ZIP = item.AcquisitionZip,
                    FFL = item.AcquisitionFFL
                };
                address.SetCommonFields();
                
                // For gunsmith items the acquisition is linked straight onto the record. Regular
                // items get an InboundFirearm row that is attached to the transaction.
                if (boundBookType == BoundBookTypeEnum.Gunsmith)
                {
                    // DateIn mirrors the transaction date, so the record and its intake
                    // transaction agree.
                    gunsmithFirearm.DateIn = item.AcquisitionDateValue.Date;
                    gunsmithFirearm.FirearmTransaction = transaction;
                    gunsmithFirearm.AcquisitionAddress = address;
                }
                else
                {
                    // The inbound row uses the item cost as both Cost and OriginalCost and points
                    // back to the inventory record added above.
                    var inboundFirearm = new InboundFirearm
                    {
                        FirearmInventory = inventory,
                        AcquisitionAddress = address,
                        AcquisitionDate = item.AcquisitionDateValue.Date,
                        Cost = item.CostValue,
                        OriginalCost = item.CostValue,
                        MarketValue = item.RetailValue
                    };
                    inboundFirearm.SetCommonFields();

                    transaction.InboundFirearms.Add(inboundFirearm);
                }

                // A vendor name means the counterparty is a business. Otherwise it is treated as
                // an individual and the ID and name fields are filled.
                if (!string.IsNullOrWhiteSpace(item.AcquisitionVendorName))
                {
                    address.VendorName = item.AcquisitionVendorName;
                }
                else
                {
                    address.PrimaryIDNumber = item.AcquisitionID;
                    address.PrimaryIDSource = item.AcquisitionIDType;
                    address.FirstName = item.AcquisitionFirstName;
                    address.MiddleName = item.AcquisitionMiddleName;
                    address.LastName = item.AcquisitionLastName;
                }

                // The transaction is added only after the address has its counterparty fields, so
                // the linked address and inbound rows are complete when it is queued.
                DataServiceUnitOfWork.DataAccessService.Add<FirearmTransaction>(transaction);
            }

            //2.2) create a Disposition transaction for item
            if (!string.IsNullOrWhiteSpace(item.DispositionDate))
            {
                // Gunsmith releases use type RD and regular dispositions use D. A sold date, when
                // present, takes precedence over the disposition date for the transaction date.
                var transaction = new FirearmTransaction
                {
                    TransactionDate = !string.IsNullOrWhiteSpace(item.SoldDate) ? item.SoldDateValue.Date : item.DispositionDateValue.Date,
                    TransactionType = boundBookType == BoundBookTypeEnum.Gunsmith ? FirearmTransaction.TranType.RD.ToString() : FirearmTransaction.TranType.D.ToString(),
                    EmployeeID = ApplicationSettingsHelper.GetEmployeeId()
                };
                transaction.SetCommonFields();

                // PrivateTransfer is true only for "yes" in any letter case, so "Yes" and "YES"
                // count but "Y" does not.
                var address = new DispositionAddress
                {
                    ADDRESS = item.DispositionAddress,
                    CITY = item.DispositionCity,
                    STATE = item.DispositionState,
                    ZIP = item.DispositionZip,
                    FFL = item.DispositionFFL,
                    PHONE = item.DispositionPhone,
                    PrivateTransfer = !string.IsNullOrWhiteSpace(item.IsPrivateTransfer) && item.IsPrivateTransfer.ToLower() == "yes"
                };
                address.SetCommonFields();

                if (boundBookType == BoundBookTypeEnum.Gunsmith)
                {
                    // Status "O" replaces the initial "I" once a disposition exists.
                    gunsmithFirearm.Status = "O";
                    // DateOut always uses the disposition date, even when the transaction date
                    // came from the sold date.
                    gunsmithFirearm.DateOut = item.DispositionDateValue.Date;
                    // The disposition transaction goes on FirearmTransaction1, while the
                    // acquisition above went on FirearmTransaction.
                    gunsmithFirearm.FirearmTransaction1 = transaction;
                    gunsmithFirearm.DispositionAddress = address;
                    gunsmithFirearm.NICSApprovalCode = item.NICS;
                    gunsmithFirearm.TransactionSerialNumber = item.E4473SN;
                }
                else
                {
                    // This is the same status change as in the gunsmith branch, applied to the
                    // regular record.
                    inventory.Status = "O";

                    // Unlike the gunsmith branch, the NICS code and transaction serial number go
                    // on the outbound row, not on the inventory record.
                    var outboundFirearm = new OutboundFirearm
                    {
                        FirearmInventory = inventory,
                        DispositionDate = item.DispositionDateValue.Date,
                        DispositionAddress = address,
                        NICSApprovalCode = item.NICS,
                        TransactionSerialNumber = item.E4473SN
                    };
                    outboundFirearm.SetCommonFields();

                    transaction.OutboundFirearms.Add(outboundFirearm);
                }

                // This uses the same rule as for acquisitions: a vendor name marks a business,
                // otherwise the person's ID and name fields are filled.
                if (!string.IsNullOrWhiteSpace(item.DispositionVendorName))
                {
                    address.VendorName = item.DispositionVendorName;
                }
                else
                {
                    address.PrimaryIDNumber = item.DispositionID;
                    address.PrimaryIDSource = item.DispositionIDType;
                    address.FirstName = item.DispositionFirstName;
                    address.MiddleName = item.DispositionMiddleName;
                    address.LastName = item.DispositionLastName;
                }

                // An item with both dates gets two transactions, acquisition first and then
                // disposition, and it ends with status "O".
                DataServiceUnitOfWork.DataAccessService.Add<FirearmTransaction>(transaction);
            }
        }

        /// <summary>
        /// Updates the max ILN or Log Number
        /// </summary>
        private void UpdateMaxLogNumber(long maxLogNumber, BoundBookTypeEnum boundBookType)
        {
            // If no book type matches, the key name stays empty and the stored value is left
            // alone.
            var keyName = "";
            if (boundBookType == BoundBookTypeEnum.NonNFA)
            {
                keyName = FirearmHelpers.KeyLastInvNbr;
            }
            else if (boundBookType == BoundBookTypeEnum.NFA)
            {
                keyName = FirearmHelpers.KeyLastInvNbrNFA;
            }
            else if (boundBookType == BoundBookTypeEnum.Gunsmith)
            {
                keyName = FirearmHelpers.KeyLastGunsmithLogNumber;
            }

            if (!string.IsNullOrEmpty(keyName))
            {
                var keyValueStore = this.ResolveDataService<IKeyValueStoreDataService>().GetKeyValueStoreByKeyName(keyName);
                // The key is only ever raised. A stored 107 with a max of 110 becomes 110, while a
                // stored 120 stays 120, so importing older entries never lowers it.
                if (maxLogNumber > keyValueStore.KeyValue)
                {
                    // Only the loaded row changes here. It is written by the SaveChanges in
                    // ImportItems.
                    keyValueStore.KeyValue = maxLogNumber;
                }
            }
        }

        private readonly IProductDataService _productDataService;
        /// <summary>
        /// With the NonShared policy each import gets a new instance, so the service resolved here
        /// belongs to that instance alone.
        /// </summary>
        public BoundBookImportService()
        {
            _productDataService = ResolveDataService<IProductDataService>();
        }

        #region Details of UPC

        /// <summary>
        /// Get product ID by its UPC Code
        /// </summary>
        /// <param name="UPC"></param>
        /// <param name="updateQoH"></param>(if true, PhysicalQoH will be increased by 1)
        /// <param name="cost"></param>
        /// <returns></returns>
        private long GetProductIdAndUpdateQoHAndAverageCost(string UPC, bool updateQoH, decimal cost)
        {
            // An unknown UPC gives ProductID 0 and leaves stock and cost untouched.
            var product = _productDataService.GetProductByUPC(UPC, false);
            // Returning 0 here means an unknown UPC never stops the row from being imported.
            if (product == null)
            {
                return 0;
            }
            else
            {
                // Rows with a disposition date only get the ID, since that firearm is no longer in
                // stock.
                if (!updateQoH)
                {
                    return product.ProductID;
                }
                else
                {
                    //Update Average cost
                    var totalCost = (product.AverageCost * product.PhysicalQoH) + cost;
                    // Worked example: an average of 200 with 3 on hand and a new cost of 240 gives
                    // a total of 840, then 4 on hand and an average of 210.
                    product.PhysicalQoH += 1;

                    // This guards the division when the stock was negative, for example going from
                    // -1 to 0. The average is then left as it was.
                    if (product.PhysicalQoH > 0)
                    {
                        product.AverageCost = totalCost / product.PhysicalQoH;
                    }
                    product.SetCommonFields();
                    return product.ProductID;
                }
            }
        }
        #endregion
    }
}
