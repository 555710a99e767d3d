/*
 * Supports a firearm bound book kept in the database context: it decides whether changing an
 * item's type of firearm moves it between the NFA and Non-NFA books and asks the user to confirm,
 * fetches the next log number from a stored procedure, and formats a book number with its revision
 * letters. Before a revision, it also copies the live inventory record and its inbound, outbound,
 * address and transaction rows into inactive snapshots, and it recomputes consignment cost and
 * payment when an item is sold. The company and store scope comes from the shared settings field.
 * The copying and consignment methods only add or change tracked entities, and none of these
 * methods calls SaveChanges, so the caller must save the context.
 */
using FenveNor.Services.Core.Configuration;
using System;
using System.Windows;
using TALLARIO.DataLayer;
using System.Linq;
using Microsoft.Practices.ServiceLocation;

namespace VALSAVEX.Common.Infrastructure.Resources
{
    public static class FirearmHelpers
    {
        /// <summary>
        /// Resolved once by the type initializer, so the service locator must be configured before
        /// any member of this class is first used. A failure here surfaces as a
        /// TypeInitializationException on that first use. Only the consignment and transaction
        /// queries read it; log-number calls take the store id as a parameter.
        /// </summary>
        private static readonly ICompanyStoreSettings _companyStoreSettings = ServiceLocator.Current.GetInstance<ICompanyStoreSettings>();

        public static readonly string KeyLastInvNbr = "LastInvNbr";
        public static readonly string KeyLastInvNbrNFA = "LastInvNbrNFA";
        public static readonly string KeyLastGunsmithLogNumber = "LastGunsmithLogNumber";

        /// <summary>
        /// Returns null when the change does not move the item between books, otherwise the NFAind
        /// of the new type. Example: the original type is active with NFAind false and the new type
        /// is active with NFAind true, so the distinct flags are {false, true}, count is 2, and the
        /// result is true. If both types share the same flag, count is 1 and the result stays null.
        /// Only active FirearmTypes rows are considered.
        /// </summary>
        public static bool? DoesTypeOfActionCauseBoundBookChange(string _originalTypeOfAction, string newTypeOfAction, TALLARIOEntities context)
        {
            // Stays null for an empty original type, an unchanged type, or two types with the same
            // NFA flag.
            bool? isNFANullIfNoChange = null;

            // See if we need to prompt.
            if (!string.IsNullOrEmpty(_originalTypeOfAction) && newTypeOfAction != _originalTypeOfAction)
            {
                // Find the NFA ind of each.
                int count = context.FirearmTypes
                    .Where(n => n.Active)
                    .Where(n => n.TypeName == _originalTypeOfAction || n.TypeName == newTypeOfAction)
                    .Select(n => n.NFAind)
                    .Distinct().Count();
                // Two or more distinct flags among the matching rows means the old and new types
                // fall in different books. A single distinct value means no move.
                if (count >= 2)
                {
                    // See if the new is an NFA one or not.
                    isNFANullIfNoChange = context.FirearmTypes
                        .Where(n => n.Active)
                        .Where(n => n.TypeName == newTypeOfAction)
                        .Select(n => n.NFAind).FirstOrDefault();
                    
                }
            }

            // A non-null value is the flag of the book the item would move into.
            return isNFANullIfNoChange;
        }

        /// <summary>
        /// Wraps DoesTypeOfActionCauseBoundBookChange with a Yes/No confirmation and uses its own
        /// short-lived context. The out value is non-null only when a move is needed and the user
        /// answered Yes. The returned result is Yes when no prompt was shown.
        /// </summary>
        public static MessageBoxResult PromptUserForTypeOfActionBoundBookChange(string _originalTypeOfAction, string newTypeOfAction, out bool? isNFANullIfNoChange)
        {
            // The out parameter must be assigned on every path, including the early exit when no
            // prompt is needed.
            isNFANullIfNoChange = null;
            // Defaults to Yes so that a caller that proceeds only on Yes continues when no book
            // change is involved.
            MessageBoxResult result = MessageBoxResult.Yes;

            // See if we need to prompt.
            if (!string.IsNullOrEmpty(_originalTypeOfAction) && newTypeOfAction != _originalTypeOfAction)
            {
                // Get a context and find the NFA ind of each.
                using (TALLARIOEntities context = new TALLARIOEntities())
                {
                    // Repeats the empty-or-unchanged check inside the helper, which also guards
                    // callers that pass their own context.
                    isNFANullIfNoChange = DoesTypeOfActionCauseBoundBookChange(_originalTypeOfAction, newTypeOfAction, context);
                    // Null means the flags match, so no dialog is shown and the result stays Yes.
                    if (isNFANullIfNoChange != null)
                    {
                        // Prompt.
                        result = MessageBox.Show("You have modified the Type of Firearm to a value that will cause this item to be moved to the " +
                            ((isNFANullIfNoChange.Value == true) ? "NFA" : "Non-NFA") + " Bound Book." + Environment.NewLine +
                            "This may create gaps in the Log numbers in your Bound Books." + Environment.NewLine +
                            "Continue?", "Confirm", MessageBoxButton.YesNo);
                        // Any answer other than Yes cancels the move.
                        if (result != MessageBoxResult.Yes)
                        {
                            // Cleared so that a caller cannot act on a move the user declined.
                            isNFANullIfNoChange = null;
                        }
                    }
                }
            }

            // Yes here means either that no move was needed or that the user confirmed it. Check
            // the out value to tell the two apart.
            return result;
        }

        public static long GetNextLogNumber(int storeID, bool nfa, TALLARIOEntities context)
        {
            return context.Database.SqlQuery<long>(
                    "EXEC getNextLogNumber @StoreId = @p0, @KeyName = @p1 ",
                    storeID, (nfa ? KeyLastInvNbrNFA : KeyLastInvNbr))
                .FirstOrDefault();
        }

        /// <summary>
        /// Convenience overload that opens and disposes its own context, so the call runs apart
        /// from any context the caller already holds.
        /// </summary>
        public static long GetNextLogNumber(int storeID, bool nfa)
        {
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                // The value is returned before the using block disposes the context.
                // FirstOrDefault has already run the query, so nothing is read after disposal.
                return GetNextLogNumber(storeID, nfa, context);
            }
        }

        /// <summary>
        /// Same stored procedure as GetNextLogNumber, but always with the gunsmith counter key, so
        /// there is no NFA split for gunsmith records.
        /// </summary>
        public static long GetNextGunsmithLogNumber(int storeID, TALLARIOEntities context)
        {
            return context.Database.SqlQuery<long>(
                    "EXEC getNextLogNumber @StoreId = @p0, @KeyName = @p1 ",
                    storeID, KeyLastGunsmithLogNumber)
                .FirstOrDefault();
        }

        /// <summary>
        /// Appends a letter suffix for revisions 1 and up, and repeats the letter once more for
        /// each full cycle of 26. Examples with book number 123: revision 0 gives "123", 1 gives
        /// "123A", 26 gives "123Z", 27 gives "123AA", 28 gives "123BB", and 53 gives "123AAA".
        /// </summary>
        public static string BoundBookNumberRevisionToString(long boundBookNumber, int revisionNumber)
        {
            // Revision 0 or a negative revision leaves the plain book number with no suffix.
            string result = boundBookNumber.ToString();
            if (revisionNumber >= 1)
            {
                // Shifting to a zero base makes revisions 1 to 26 map to quotient 0, and 27 to 52
                // map to quotient 1.
                int quotient = (revisionNumber - 1) / 26;
                int remainder = (revisionNumber - 1) % 26;
                // Character code 65 is 'A', so a remainder of 0 to 25 gives 'A' to 'Z'.
                string alpha = Convert.ToChar(remainder + 65).ToString();
                result += alpha;
                // Adds quotient extra copies of the same letter. For example, revision 27 has
                // quotient 1 and remainder 0, which gives "AA".
                for (int ndx = 0; ndx < quotient; ndx++)
                {
                    result += alpha;
                }
            }

            return result;
        }

        /// <summary>
        /// Creates inactive copies of the current items of the given transaction
        /// and increments the revision number of each affected inventory record.
        /// </summary>
        public static void CreateNewBoundBookRecords(TALLARIOEntities context, long trxNumber, int processID)
        {
            // Find all the active Inbound/Outbound items in the current trx.
            FirearmTransaction firTrx = context.FirearmTransactions.SingleOrDefault(ft => (ft.Active
                && ft.CompanyID == _companyStoreSettings.CompanyId && ft.StoreID == _companyStoreSettings.StoreId
                && ft.TransactionNumber == trxNumber));

            // Inbound.
            foreach (InboundFirearm fa in firTrx.InboundFirearms.Where(i => i.Active))
            {
                // For each active inbound item in the transaction, pairs it with the first active
                // outbound of the same inventory record, if any. The null-conditional calls pass
                // nulls when there is no such outbound.
                FirearmInventory firInv = fa.FirearmInventory;
                OutboundFirearm outFa = firInv.OutboundFirearms.FirstOrDefault(of => of.Active);
                CreateNewBoundBookRecord(context, firInv, fa, fa.AcquisitionAddress, fa.FirearmTransaction,
                    outFa, outFa?.DispositionAddress, outFa?.FirearmTransaction, processID);
                // Incremented after the snapshot, so the inactive copy keeps the old revision
                // number and the live record moves on to the next one.
                firInv.RevisionNumber++;
            }

            // Outbound.
            foreach (OutboundFirearm outFa in firTrx.OutboundFirearms.Where(o => o.Active && o.DispositionDate.HasValue))
            {
                // Only outbound items that have a DispositionDate are snapshotted. Each one is
                // paired with the first active inbound of the same inventory record, which may be
                // null.
                FirearmInventory firInv = outFa.FirearmInventory;
                InboundFirearm fa = firInv.InboundFirearms.FirstOrDefault(i => i.Active);
                CreateNewBoundBookRecord(context, firInv, fa, fa?.AcquisitionAddress, fa?.FirearmTransaction,
                    outFa, outFa?.DispositionAddress , outFa?.FirearmTransaction, processID);
                // Same ordering as the inbound loop: copy first, then advance the live revision.
                firInv.RevisionNumber++;
            }
        }

        /// <summary>
        /// Creates inactive copies of the inventory record and of its active inbound and
        /// outbound items, together with their addresses and transactions.
        /// </summary>
        public static void CreateNewBoundBookRecord(TALLARIOEntities context,
            FirearmInventory firearmInventory,
            InboundFirearm inFa, AcquisitionAddress acqAdd, FirearmTransaction inFaTrans,
            OutboundFirearm outFa, DispositionAddress dispAdd, FirearmTransaction outFaTrans, int processID)
        {
            // Created lazily the first time a record is snapshotted. Later snapshots of the same
            // item reuse this group.
            if (firearmInventory.BoundBookRecordGroup == null)
            {
                BoundBookRecordGroup boundBookRecordGroup = new BoundBookRecordGroup();
                HelperFunctions.SetCommonFields(boundBookRecordGroup);
                context.BoundBookRecordGroups.Add(boundBookRecordGroup);
                // Assigned to the live record, so this snapshot and every later one point to the
                // same group.
                firearmInventory.BoundBookRecordGroup = boundBookRecordGroup;
            }

            // Create an inventory record and mark to be inactive.
            FirearmInventory newFirearmInventory = new FirearmInventory
            {
                CompanyID = firearmInventory.CompanyID,
                StoreID = firearmInventory.StoreID,
                Manufacturer = firearmInventory.Manufacturer,
                Model = firearmInventory.Model,
                SerialNumber = firearmInventory.SerialNumber,
                BarrelLength = firearmInventory.BarrelLength,
                GaugeCaliber = firearmInventory.GaugeCaliber,
                TypeOfAction = firearmInventory.TypeOfAction,
                Description = firearmInventory.Description,
                Condition = firearmInventory.Condition,
                Status = firearmInventory.Status,
                Location = firearmInventory.Location,
                PublicDisplay = firearmInventory.PublicDisplay,
                Antique = firearmInventory.Antique,
                HideRetail = firearmInventory.HideRetail,
                Importer = firearmInventory.Importer,
                ProductID = firearmInventory.ProductID,
                UPC = firearmInventory.UPC,
                ManufacturerNbr = firearmInventory.ManufacturerNbr,
                InvNbr = firearmInventory.InvNbr,
                NewUsed = firearmInventory.NewUsed,
                Active = false,
                LastScanDateTime = firearmInventory.LastScanDateTime,
                FFLID = firearmInventory.FFLID,
                BoundBookNumber = firearmInventory.BoundBookNumber,
                RevisionNumber = firearmInventory.RevisionNumber,
                IsLatestRevision = false,
                BoundBookRecordGroup = firearmInventory.BoundBookRecordGroup,
                AdditionalInformation = firearmInventory.AdditionalInformation,
                IsForm331012Firearm = firearmInventory.IsForm331012Firearm
            };
            // The inventory copy gets its update fields from this call, while the inbound,
            // outbound, address and transaction copies below carry over the source's UpdateUserID,
            // UpdateDateTime and UpdateMachineName as they were.
            HelperFunctions.UpdateCommonFields(newFirearmInventory);

            // Only tracked as an insert; the row is written when the caller saves the context.
            context.FirearmInventories.Add(newFirearmInventory);

            // An inactive or missing inbound item is not copied. In that case acqAdd and inFaTrans
            // are ignored, because they are only used inside this block.
            if (inFa != null && inFa.Active)
            {
                // Create an inbound and mark to be inactive.
                InboundFirearm newInboundFirearm = new InboundFirearm
                {
                    CompanyID = inFa.CompanyID,
                    StoreID = inFa.StoreID,
                    FirearmInventory = newFirearmInventory,
                    Cost = inFa.Cost,
                    MarketValue = inFa.MarketValue,
                    InStore = inFa.InStore,
                    Active = false,
                    ReturnAmount = inFa.ReturnAmount,
                    AcquisitionDate = inFa.AcquisitionDate,
                    OriginalCost = inFa.OriginalCost,
                    UpdateUserID = inFa.UpdateUserID,
                    UpdateDateTime = inFa.UpdateDateTime,
                    UpdateMachineName = inFa.UpdateMachineName
                };
                // The copy is linked to the new inactive inventory record, not the live one, so
                // the snapshot forms its own set of rows.
                context.InboundFirearms.Add(newInboundFirearm);

                // Unlike the gunsmith overload, the address's own Active flag is not checked here;
                // the inbound item's flag decides.
                if (acqAdd != null)
                {
                    // Copy the acquisition address and mark to be inactive.
                    AcquisitionAddress newAcquisitionAddress = new AcquisitionAddress
                    {
                        CompanyID = acqAdd.CompanyID,
                        StoreID = acqAdd.StoreID,
                        ADDRESS = acqAdd.ADDRESS,
                        CITY = acqAdd.CITY,
                        STATE = acqAdd.STATE,
                        ZIP = acqAdd.ZIP,
                        PHONE = acqAdd.PHONE,
                        FFL = acqAdd.FFL,
                        PrimaryIDNumber = acqAdd.PrimaryIDNumber,
                        PrimaryIDSource = acqAdd.PrimaryIDSource,
                        PrimaryIDExpiration = acqAdd.PrimaryIDExpiration,
                        SecondaryIDNumber = acqAdd.SecondaryIDNumber,
                        SecondaryIDSource = acqAdd.SecondaryIDSource,
                        SecondaryIDExpiration = acqAdd.SecondaryIDExpiration,
                        TertiaryIDNumber = acqAdd.TertiaryIDNumber,
                        TertiaryIDSource = acqAdd.TertiaryIDSource,
                        TertiaryIDExpiration = acqAdd.TertiaryIDExpiration,
                        Prefix = acqAdd.Prefix,
                        LastName = acqAdd.LastName,
                        FirstName = acqAdd.FirstName,
                        MiddleName = acqAdd.MiddleName,
                        Suffix = acqAdd.Suffix,
                        DateOfBirth = acqAdd.DateOfBirth,
                        VendorName = acqAdd.VendorName,
                        Country = acqAdd.Country,
                        Active = false,
                        UpdateUserID = acqAdd.UpdateUserID,
                        UpdateDateTime = acqAdd.UpdateDateTime,
                        UpdateMachineName = acqAdd.UpdateMachineName
                    };
                    context.AcquisitionAddresses.Add(newAcquisitionAddress);
                    // Links the copied address to the copied inbound item, which leaves the live
                    // item's address untouched.
                    newInboundFirearm.AcquisitionAddress = newAcquisitionAddress;
                }

                // The cast to object forces a reference null check, bypassing any == operator
                // defined for the entity type.
                if ((object)inFaTrans != null)
                {
                    FirearmTransaction newInFaTransaction = new FirearmTransaction
                    {
                        CompanyID = inFaTrans.CompanyID,
                        StoreID = inFaTrans.StoreID,
                        TransactionDate = inFaTrans.TransactionDate,
                        CustomerID = inFaTrans.CustomerID,
                        VendorID = inFaTrans.VendorID,
                        EmployeeID = inFaTrans.EmployeeID,
                        TransactionType = inFaTrans.TransactionType,
                        TransferVendorID = inFaTrans.TransferVendorID,
                        TransactionStatus = inFaTrans.TransactionStatus,
                        TransactionID = inFaTrans.TransactionID,
                        PONumber = inFaTrans.PONumber,
                        Active = false,
                        UpdateUserID = inFaTrans.UpdateUserID,
                        UpdateDateTime = inFaTrans.UpdateDateTime,
                        UpdateMachineName = inFaTrans.UpdateMachineName
                    };
                    context.FirearmTransactions.Add(newInFaTransaction);
                    // The inbound snapshot points to a copy of the transaction rather than the
                    // live transaction row.
                    newInboundFirearm.FirearmTransaction = newInFaTransaction;
                }
            }

            // Mirrors the inbound block: a missing or inactive outbound skips dispAdd and
            // outFaTrans entirely.
            if (outFa != null && outFa.Active)
            {
                // Create an OUTbound and mark to be inactive.
                OutboundFirearm newOutboundFirearm = new OutboundFirearm
                {
                    CompanyID = outFa.CompanyID,
                    StoreID = outFa.StoreID,
                    FirearmInventory = newFirearmInventory,
                    Cost = outFa.Cost,
                    Price = outFa.Price,
                    COGSAmount = outFa.COGSAmount,
                    DispositionDate = outFa.DispositionDate,
                    Active = false,
                    Returned = outFa.Returned,
                    Voided = outFa.Voided,
                    E4473ID = outFa.E4473ID,
                    NICSApprovalCode = outFa.NICSApprovalCode,
                    TransactionSerialNumber = outFa.TransactionSerialNumber,
                    UpdateUserID = outFa.UpdateUserID,
                    UpdateDateTime = outFa.UpdateDateTime,
                    UpdateMachineName = outFa.UpdateMachineName
                };
                // Linked to the new inactive inventory record, like the inbound copy.
                context.OutboundFirearms.Add(newOutboundFirearm);

                // PrivateTransfer is copied for disposition addresses and not for acquisition
                // addresses.
                if (dispAdd != null)
                {
                    // Copy the disposition address and mark to be inactive.
                    DispositionAddress newDispositionAddress = new DispositionAddress
                    {
                        CompanyID = dispAdd.CompanyID,
                        StoreID = dispAdd.StoreID,
                        ADDRESS = dispAdd.ADDRESS,
                        CITY = dispAdd.CITY,
                        STATE = dispAdd.STATE,
                        ZIP = dispAdd.ZIP,
                        PHONE = dispAdd.PHONE,
                        FFL = dispAdd.FFL,
                        PrimaryIDNumber = dispAdd.PrimaryIDNumber,
                        PrimaryIDSource = dispAdd.PrimaryIDSource,
                        PrimaryIDExpiration = dispAdd.PrimaryIDExpiration,
                        SecondaryIDNumber = dispAdd.SecondaryIDNumber,
                        SecondaryIDSource = dispAdd.SecondaryIDSource,
                        SecondaryIDExpiration = dispAdd.SecondaryIDExpiration,
                        TertiaryIDNumber = dispAdd.TertiaryIDNumber,
                        TertiaryIDSource = dispAdd.TertiaryIDSource,
                        TertiaryIDExpiration = dispAdd.TertiaryIDExpiration,
                        Prefix = dispAdd.Prefix,
                        LastName = dispAdd.LastName,
                        FirstName = dispAdd.FirstName,
                        MiddleName = dispAdd.MiddleName,
                        Suffix = dispAdd.Suffix,
                        DateOfBirth = dispAdd.DateOfBirth,
                        VendorName = dispAdd.VendorName,
                        Country = dispAdd.Country,
                        Active = false,
                        UpdateUserID = dispAdd.UpdateUserID,
                        UpdateDateTime = dispAdd.UpdateDateTime,
                        UpdateMachineName = dispAdd.UpdateMachineName,
                        PrivateTransfer = dispAdd.PrivateTransfer
                    };
                    context.DispositionAddresses.Add(newDispositionAddress);
                    // The copied disposition address belongs only to the snapshot outbound item.
                    newOutboundFirearm.DispositionAddress = newDispositionAddress;
                }

                // Reference null check, as on the inbound side.
                if ((object)outFaTrans != null)
                {
                    FirearmTransaction newOutFaTransaction = new FirearmTransaction
                    {
                        CompanyID = outFaTrans.CompanyID,
                        StoreID = outFaTrans.StoreID,
                        TransactionDate = outFaTrans.TransactionDate,
                        CustomerID = outFaTrans.CustomerID,
                        VendorID = outFaTrans.VendorID,
                        EmployeeID = outFaTrans.EmployeeID,
                        TransactionType = outFaTrans.TransactionType,
                        TransferVendorID = outFaTrans.TransferVendorID,
                        TransactionStatus = outFaTrans.TransactionStatus,
                        TransactionID = outFaTrans.TransactionID,
                        PONumber = outFaTrans.PONumber,
                        Active = false,
                        UpdateUserID = outFaTrans.UpdateUserID,
                        UpdateDateTime = outFaTrans.UpdateDateTime,
                        UpdateMachineName = outFaTrans.UpdateMachineName
                    };
                    context.FirearmTransactions.Add(newOutFaTransaction);
                    // The outbound snapshot points to its own copy of the transaction.
                    newOutboundFirearm.FirearmTransaction = newOutFaTransaction;
                }
            }
        }

        /// <summary>
        /// Gunsmith variant: a single record holds both the acquisition and the disposition side,
        /// so the addresses and transactions hang off the inventory copy itself. There are no
        /// inbound or outbound rows, and the revision number is not incremented here.
        /// </summary>
        public static void CreateNewBoundBookRecord(TALLARIOEntities context,
            GunsmithFirearmInventory firearmInventory,
            AcquisitionAddress acqAdd, FirearmTransaction inFaTrans,
            DispositionAddress dispAdd, FirearmTransaction outFaTrans)
        {
            // Same lazy group creation as the retail overload, shared by the live gunsmith record
            // and its snapshots.
            if (firearmInventory.BoundBookRecordGroup == null)
            {
                BoundBookRecordGroup boundBookRecordGroup = new BoundBookRecordGroup();
                HelperFunctions.SetCommonFields(boundBookRecordGroup);
                context.BoundBookRecordGroups.Add(boundBookRecordGroup);
                firearmInventory.BoundBookRecordGroup = boundBookRecordGroup;
            }

            // Create an Gunsmith inventory record and mark to be inactive.
            GunsmithFirearmInventory newGsmthFirearmInventory = new GunsmithFirearmInventory
            {
                CompanyID = firearmInventory.CompanyID,
                StoreID = firearmInventory.StoreID,
                CustomerID = firearmInventory.CustomerID,
                VendorID = firearmInventory.VendorID,
                Manufacturer = firearmInventory.Manufacturer,
                Model = firearmInventory.Model,
                SerialNumber = firearmInventory.SerialNumber,
                GaugeCaliber = firearmInventory.GaugeCaliber,
                TypeOfAction = firearmInventory.TypeOfAction,
                Status = firearmInventory.Status,
                DateIn = firearmInventory.DateIn,
                DateOut = firearmInventory.DateOut,
                CustomerOutID = firearmInventory.CustomerOutID,
                VendorOutID = firearmInventory.VendorOutID,
                Active = false,
                Importer = firearmInventory.Importer,
                LastScanDateTime = firearmInventory.LastScanDateTime,
                FFLID = firearmInventory.FFLID,
                E4473ID = firearmInventory.E4473ID,
                NICSApprovalCode = firearmInventory.NICSApprovalCode,
                TransactionSerialNumber = firearmInventory.TransactionSerialNumber,
                LogNumber = firearmInventory.LogNumber,
                BoundBookNumber = firearmInventory.BoundBookNumber,
                RevisionNumber = firearmInventory.RevisionNumber,
                IsLatestRevision = false,
                BoundBookRecordGroup = firearmInventory.BoundBookRecordGroup,
                AdditionalInformation = firearmInventory.AdditionalInformation
            };
            // Update fields come from this call; the address and transaction copies below keep
            // their source values.
            HelperFunctions.UpdateCommonFields(newGsmthFirearmInventory);
            context.GunsmithFirearmInventories.Add(newGsmthFirearmInventory);

            // Here each address is copied only when the address itself is active.
            if (acqAdd != null && acqAdd.Active)
            {
                // Copy the acquisition address and mark to be inactive.
                AcquisitionAddress newAcquisitionAddress = new AcquisitionAddress
                {
                    CompanyID = acqAdd.CompanyID,
                    StoreID = acqAdd.StoreID,
                    ADDRESS = acqAdd.ADDRESS,
                    CITY = acqAdd.CITY,
                    STATE = acqAdd.STATE,
                    ZIP = acqAdd.ZIP,
                    PHONE = acqAdd.PHONE,
                    FFL = acqAdd.FFL,
                    PrimaryIDNumber = acqAdd.PrimaryIDNumber,
                    PrimaryIDSource = acqAdd.PrimaryIDSource,
                    PrimaryIDExpiration = acqAdd.PrimaryIDExpiration,
                    SecondaryIDNumber = acqAdd.SecondaryIDNumber,
                    SecondaryIDSource = acqAdd.SecondaryIDSource,
                    SecondaryIDExpiration = acqAdd.SecondaryIDExpiration,
                    TertiaryIDNumber = acqAdd.TertiaryIDNumber,
                    TertiaryIDSource = acqAdd.TertiaryIDSource,
                    TertiaryIDExpiration = acqAdd.TertiaryIDExpiration,
                    Prefix = acqAdd.Prefix,
                    LastName = acqAdd.LastName,
                    FirstName = acqAdd.FirstName,
                    MiddleName = acqAdd.MiddleName,
                    Suffix = acqAdd.Suffix,
                    DateOfBirth = acqAdd.DateOfBirth,
                    VendorName = acqAdd.VendorName,
                    Country = acqAdd.Country,
                    Active = false,
                    UpdateUserID = acqAdd.UpdateUserID,
                    UpdateDateTime = acqAdd.UpdateDateTime,
                    UpdateMachineName = acqAdd.UpdateMachineName
                };
                context.AcquisitionAddresses.Add(newAcquisitionAddress);
                // The address copy is attached directly to the gunsmith snapshot.
                newGsmthFirearmInventory.AcquisitionAddress = newAcquisitionAddress;
            }

            // The inbound transaction is copied whenever it is non-null, whatever its Active flag.
            if ((object)inFaTrans != null)
            {
                FirearmTransaction newInFaTransaction = new FirearmTransaction
                {
                    CompanyID = inFaTrans.CompanyID,
                    StoreID = inFaTrans.StoreID,
                    TransactionDate = inFaTrans.TransactionDate,
                    CustomerID = inFaTrans.CustomerID,
                    VendorID = inFaTrans.VendorID,
                    EmployeeID = inFaTrans.EmployeeID,
                    TransactionType = inFaTrans.TransactionType,
                    TransferVendorID = inFaTrans.TransferVendorID,
                    TransactionStatus = inFaTrans.TransactionStatus,
                    TransactionID = inFaTrans.TransactionID,
                    PONumber = inFaTrans.PONumber,
                    Active = false,
                    UpdateUserID = inFaTrans.UpdateUserID,
                    UpdateDateTime = inFaTrans.UpdateDateTime,
                    UpdateMachineName = inFaTrans.UpdateMachineName
                };
                context.FirearmTransactions.Add(newInFaTransaction);
                newGsmthFirearmInventory.FirearmTransaction = newInFaTransaction;
            }

            // Copied only when present and active; PrivateTransfer is carried over as well.
            if (dispAdd != null && dispAdd.Active)
            {
                // Copy the disposition address and mark to be inactive.
                DispositionAddress newDispositionAddress = new DispositionAddress
                {
                    CompanyID = dispAdd.CompanyID,
                    StoreID = dispAdd.StoreID,
                    ADDRESS = dispAdd.ADDRESS,
                    CITY = dispAdd.CITY,
                    STATE = dispAdd.STATE,
                    ZIP = dispAdd.ZIP,
                    PHONE = dispAdd.PHONE,
                    FFL = dispAdd.FFL,
                    PrimaryIDNumber = dispAdd.PrimaryIDNumber,
                    PrimaryIDSource = dispAdd.PrimaryIDSource,
                    PrimaryIDExpiration = dispAdd.PrimaryIDExpiration,
                    SecondaryIDNumber = dispAdd.SecondaryIDNumber,
                    SecondaryIDSource = dispAdd.SecondaryIDSource,
                    SecondaryIDExpiration = dispAdd.SecondaryIDExpiration,
                    TertiaryIDNumber = dispAdd.TertiaryIDNumber,
                    TertiaryIDSource = dispAdd.TertiaryIDSource,
                    TertiaryIDExpiration = dispAdd.TertiaryIDExpiration,
                    Prefix = dispAdd.Prefix,
                    LastName = dispAdd.LastName,
                    FirstName = dispAdd.FirstName,
                    MiddleName = dispAdd.MiddleName,
                    Suffix = dispAdd.Suffix,
                    DateOfBirth = dispAdd.DateOfBirth,
                    VendorName = dispAdd.VendorName,
                    Country = dispAdd.Country,
                    Active = false,
                    UpdateUserID = dispAdd.UpdateUserID,
                    UpdateDateTime = dispAdd.UpdateDateTime,
                    UpdateMachineName = dispAdd.UpdateMachineName,
                    PrivateTransfer = dispAdd.PrivateTransfer
                };
                context.DispositionAddresses.Add(newDispositionAddress);
                newGsmthFirearmInventory.DispositionAddress = newDispositionAddress;
            }

            // Unlike the inbound transaction, the outbound one is copied only when it is active.
            if (outFaTrans != null && outFaTrans.Active)
            {
                FirearmTransaction newOutFaTransaction = new FirearmTransaction
                {
                    CompanyID = outFaTrans.CompanyID,
                    StoreID = outFaTrans.StoreID,
                    TransactionDate = outFaTrans.TransactionDate,
                    CustomerID = outFaTrans.CustomerID,
                    VendorID = outFaTrans.VendorID,
                    EmployeeID = outFaTrans.EmployeeID,
                    TransactionType = outFaTrans.TransactionType,
                    TransferVendorID = outFaTrans.TransferVendorID,
                    TransactionStatus = outFaTrans.TransactionStatus,
                    TransactionID = outFaTrans.TransactionID,
                    PONumber = outFaTrans.PONumber,
                    Active = false,
                    UpdateUserID = outFaTrans.UpdateUserID,
                    UpdateDateTime = outFaTrans.UpdateDateTime,
                    UpdateMachineName = outFaTrans.UpdateMachineName
                };
                context.FirearmTransactions.Add(newOutFaTransaction);
                newGsmthFirearmInventory.FirearmTransaction = newOutFaTransaction;
            }
        }

        #region Consignment

        /// <summary>
        /// When a sold item is on consignment, recomputes the outbound's Cost and COGSAmount from
        /// the consignment fee. It then records the payment, links the transaction and updates the
        /// item status. Nothing happens when outbound is null or no active consignment for the
        /// current company and store matches its InventoryNumber.
        /// </summary>
        public static void UpdateConsignment(OutboundFirearm outbound, FirearmTransaction outboundFirearmTransaction, TALLARIOEntities context)
        {
            if ((object)outbound != null)
            {
                // SingleOrDefault expects at most one active consignment per inventory number and
                // throws if several match.
                Consignment consigned = context.Consignments.SingleOrDefault(cn => (cn.Active &&
                    cn.CompanyID == _companyStoreSettings.CompanyId && cn.StoreID == _companyStoreSettings.StoreId &&
                    cn.InventoryNumber == outbound.InventoryNumber));

                if (consigned != null)
                {
                    // Type "F" treats FeePctAmt as a flat amount. For example, Price 500 with
                    // FeePctAmt 50 gives Cost and COGSAmount of 450. The comparison ignores
                    // surrounding spaces and case.
                    if (consigned.ConsignmentType.Trim().ToUpper().Equals("F"))
                    {
                        outbound.Cost = outbound.Price - consigned.FeePctAmt;
                        outbound.COGSAmount = outbound.Cost;
                    }
                    else if (consigned.ConsignmentType.Trim().ToUpper().Equals("P"))
                    {
                        // Type "P" treats FeePctAmt as a fraction of the price. For example, Price
                        // 199.99 with a FeePctAmt of 0.15 gives 29.9985.
                        decimal amount = outbound.Price * consigned.FeePctAmt;
                        // Decimal rounding to 2 places uses banker's rounding by default, so
                        // 29.9985 becomes 30.00 and Cost becomes 169.99.
                        amount = Math.Round(amount, 2);
                        outbound.Cost = outbound.Price - amount;
                        outbound.COGSAmount = outbound.Cost;

                    }
                    // Any other consignment type leaves Cost unchanged, but the steps below still
                    // run. An explicitly passed transaction takes precedence over the outbound's
                    // own.
                    consigned.OutboundFirearmTransaction = outboundFirearmTransaction ?? outbound.FirearmTransaction;
                    // The payment equals the Cost computed above, or the outbound's existing Cost
                    // for other types.
                    consigned.Payment = outbound.Cost;
                    // Set for every matched consignment, whatever its type.
                    consigned.ItemStatus = "S";
                }
            }
        }

        #endregion Consignment
    }
}
