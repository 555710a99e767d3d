/*
 * Soft-deletes firearm transactions by type: it clears Active flags, sets inventory status to "I",
 * adjusts product PhysicalQoH and queues one firearm Audit row per change. Each delete has two
 * overloads. The one taking a TALLARIOEntities only stages changes on that context; the other
 * creates a context, calls it, and saves only on true. A staged delete finds the active
 * transaction by company, store and number. It returns false on a type mismatch before touching
 * anything and true when nothing matches. Otherwise it deactivates the transaction and, for most
 * types, its gun show row, note and firearm rows.
 */
using System;
using System.ComponentModel.Composition;
using System.Data;
using System.Linq;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using VALSAVEX.Common.Infrastructure.Interfaces.Firearms;
using VALSAVEX.Common.Infrastructure.Resources;

namespace VALSAVEX.Common.Infrastructure.Services
{
    /// <summary>
    /// Exported to MEF under IFirearmDeleteTransaction. NonShared gives each import its own
    /// instance, which costs nothing because the class keeps no fields and all state travels
    /// through the context argument.
    /// </summary>
    [Export(typeof(IFirearmDeleteTransaction))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class FirearmDeleteTransaction : IFirearmDeleteTransaction
    {
        /// <summary>
        /// Staged delete for sale-type transactions; the caller owns the context and must call
        /// SaveChanges itself. Result: false means the number belongs to a non-sale transaction and
        /// nothing was changed. True means either nothing active matched or the deactivation was
        /// fully staged.
        /// </summary>
        public bool DeleteSalesTransaction(int companyId, int storeId, long trxNo, int employeeId, TALLARIOEntities context)
        {
            // SingleOrDefault throws InvalidOperationException if two active rows share this
            // company, store and number. The exception leaves this method before any change is
            // staged.
            FirearmTransaction fTrx = context.FirearmTransactions
                                             .SingleOrDefault(fx => fx.Active &&
                                                                    fx.CompanyID == companyId &&
                                                                    fx.StoreID == storeId &&
                                                                    fx.TransactionNumber == trxNo);
            // All changes below hang off this branch. A missing transaction skips the gun show,
            // note and firearm steps entirely, even if such rows still exist for the number.
            if (fTrx != null)
            {
                // Three types count as a sale here: the literal "SALE" and the names of the SALOUT
                // and SPVREQ enum members, since enum ToString yields the member name. Any other
                // type, for example "PURCHASE", returns false with the context untouched.
                if (fTrx.TransactionType != "SALE" &&
                    fTrx.TransactionType != FirearmTransaction.TranType.SALOUT.ToString() &&
                    fTrx.TransactionType != FirearmTransaction.TranType.SPVREQ.ToString())
                {
                    return false;
                }

                // create new bound book log if this is a "saved" transaction
                FirearmHelpers.CreateNewBoundBookRecords(context, trxNo, GetType().FullName.GetHashCode());

                // Only the in-memory entity changes here; nothing reaches the database until the
                // caller saves the context.
                fTrx.Active = false;
                // For the transaction row, RecordID is the transaction number rather than a
                // surrogate ID, unlike the gun show, note and firearm audits further down.
                AddAuditRecord(context, companyId, storeId, "FirearmTransaction", "Active", fTrx.TransactionNumber,
                               "Active", "Inactive", employeeId);
            }
            else
            {
                // A missing or already inactive transaction is treated as already deleted, so
                // repeating a delete returns true and stages nothing.
                return true;
            }

            // Unlike the transaction lookup, this query does not filter on Active. It therefore
            // matches the row for this number whatever its flag, and throws if more than one
            // exists.
            FirearmTransactionGunShow gs = context.FirearmTransactionGunShows
                                                  .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                         gs.StoreID == storeId &&
                                                                         gs.TransactionNumber == trxNo);
            if (gs != null)
            {
                gs.Active = false;
                gs.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionGunShow", "Active",
                               gs.FirearmTransactionGunShowID, "Active", "Inactive", employeeId);
            }

            // Same shape as the gun show lookup: no Active filter, at most one row expected per
            // company, store and number.
            FirearmTransactionNote ns = context.FirearmTransactionNotes
                                               .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                      gs.StoreID == storeId &&
                                                                      gs.TransactionNumber == trxNo);
            if (ns != null)
            {
                ns.Active = false;
                ns.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionNote", "Active",
                               ns.FirearmTransactionNoteID, "Active", "Inactive", employeeId);
            }

            // Include loads FirearmInventory with each row so the helper can change its status
            // directly. ToList materializes the rows before the loop because the helper runs its
            // own Consignment and Deposit queries while iterating.
            foreach (OutboundFirearm obfa in context.OutboundFirearms.Include("FirearmInventory")
                                                                     .Where(ofa => ofa.Active &&
                                                                                   ofa.CompanyID == companyId &&
                                                                                   ofa.StoreID == storeId &&
                                                                                   ofa.TransactionNumber == trxNo)
                                                                     .ToList())
            {
                // fTrx is the entity found above and is non-null at this point; the helper uses it
                // to decide when the transaction status flips.
                DeactivateOutboundFirearm(context, obfa, fTrx, companyId, storeId, employeeId);
            }
            // True after staging even when no outbound rows matched; the wrapper overload then
            // saves whatever was staged.
            return true;
        }

        /// <summary>
        /// Reverses one outbound firearm: deactivates the row, and may mark the parent transaction
        /// "V" once no active outbound rows remain. It returns the inventory item to status "I" and
        /// cancels a linked consignment's deposit. It may put one unit back on the product's
        /// PhysicalQoH. Callers pass the owning transaction as ftrx and must call SaveChanges
        /// themselves.
        /// </summary>
        public void DeactivateOutboundFirearm(TALLARIOEntities context, OutboundFirearm obfa, FirearmTransaction ftrx, int companyId, int storeId, int employeeId)
        {
            // This must come before the Any check below. Because obfa is already inactive there,
            // deactivating the last active outbound row is what makes the check find none.
            obfa.Active = false;
            obfa.UpdateCommonFields();

            // Example: a transaction with two active outbound rows. The first call leaves one
            // active, so the status is unchanged; the second call leaves none, so
            // TransactionStatus becomes "V". The check reads ftrx's OutboundFirearms collection,
            // not a fresh query.
            if (ftrx.OutboundFirearms.Any(of => of.Active) == false)
                ftrx.TransactionStatus = "V";

            AddAuditRecord(context, companyId, storeId, "OutboundFirearm", "Active", obfa.OutboundFirearmID, "Active", "Inactive", employeeId);

            // Only Status changes on the inventory item; its Active flag is left as is, unlike the
            // inbound path, which also deactivates the inventory.
            obfa.FirearmInventory.Status = "I";
            obfa.FirearmInventory.UpdateCommonFields();
            // A consignment is matched by the firearm's inventory number within the same company
            // and store. SingleOrDefault throws if two active consignments share that number.
            Consignment cons = context.Consignments.SingleOrDefault(cn => cn.Active &&
                                                                          cn.CompanyID == companyId &&
                                                                          cn.StoreID == storeId &&
                                                                          cn.InventoryNumber ==
                                                                          obfa.InventoryNumber);
            if (cons != null)
            {
                // Resets the consignment to item status "C" and paid status 0 before its deposit
                // link is dropped.
                cons.ItemStatus = "C";
                cons.PaidStatus = 0;
                // This lookup reads cons.DepositID, so it must run before DepositID is cleared
                // below; in the other order the deposit would never be found or deactivated.
                Deposits dep = context.Deposits.SingleOrDefault(d => d.DepositID == cons.DepositID && d.Active == true);
                if (dep != null)
                {
                    dep.Active = false;
                }
                // Clears the link whether or not an active deposit was found.
                cons.DepositID = null;
            }

            // Logged as a Status change from "O" to "I" using the inventory number as RecordID. It
            // is written after the consignment step, so audit rows for one firearm appear in this
            // order: outbound row, then inventory.
            AddAuditRecord(context, companyId, storeId, "FirearmInventory", "Status",
                           obfa.FirearmInventory.InventoryNumber, "O", "I", employeeId);

            // Quantity is only restored when the product exists and the firearm's own transaction
            // has a linked Transaction. Note this reads obfa.FirearmTransaction, not the ftrx
            // argument.
            Product prod = obfa.FirearmInventory.Product;
            if (prod != null && obfa.FirearmTransaction.Transaction != null)
            {
                // A TransactionID of 0 skips the increment even when a linked Transaction is
                // present.
                if (obfa.FirearmTransaction.TransactionID != 0)
                {
                    // check if still waiting
                    if (obfa.DispositionDate.HasValue == true)
                    {
                        // A unit goes back on the shelf only if the firearm has a DispositionDate
                        // and no active waiting-period detail ends in the future. Example: a
                        // detail ending tomorrow blocks the increment; one that ended yesterday
                        // lets PhysicalQoH go from 4 to 5. DateTime.Now is local time, so EndDate
                        // is compared as local time.
                        if (obfa.WaitingPeriodDetails.Any(x => x.Active == true && x.EndDate > DateTime.Now) == false)
                        {
                            // Adds exactly one unit per outbound firearm; several firearms of the
                            // same product each add one.
                            prod.PhysicalQoH++;
                            prod.UpdateCommonFields();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reverses one inbound firearm: deactivates the inbound row and its inventory item, sets
        /// the item's status to "I", and removes one unit from the product's PhysicalQoH. Used by
        /// the purchase delete; changes are only staged on the given context.
        /// </summary>
        public void DeactivateInboundFirearm(TALLARIOEntities context, InboundFirearm ibfa, int companyId, int storeId, int employeeId)
        {
            // remove inbound
            ibfa.Active = false;
            ibfa.UpdateCommonFields();
            AddAuditRecord(context, companyId, storeId, "InboundFirearm", "Active", ibfa.InboundFirearmID, "Active",
                           "Inactive", employeeId);

            // remove inventory
            ibfa.Active = false;
            // Inbound reversal removes the inventory item itself, so both Active and Status
            // change; outbound reversal changes Status only.
            ibfa.FirearmInventory.Active = false;
            ibfa.FirearmInventory.Status = "I";
            ibfa.FirearmInventory.UpdateCommonFields();
            AddAuditRecord(context, companyId, storeId, "FirearmInventory", "Active",
                           ibfa.FirearmInventory.InventoryNumber, "Active", "Inactive", employeeId);

            // remove from physical qoh (never count the shelf quantity because
            // they first have to be moved from inbound to outbound to show on the shelf
            Product prod = ibfa.FirearmInventory.Product;
            // No product means no count to adjust; the two audit rows above are still queued.
            if (prod == null) return;
            // No NEW/used or linked-transaction test applies here, unlike the inline inbound loops
            // in trade, consign and transfer-in. Example: a purchase with two inbound firearms of
            // one product takes PhysicalQoH from 7 to 5. Nothing stops the count going below zero.
            prod.PhysicalQoH--;
            prod.UpdateCommonFields();
        }

        #region SALE

        /// <summary>
        /// Self-contained sale delete: opens its own context, stages through the overload above and
        /// saves only on true. A false result disposes the context unsaved, and an exception thrown
        /// by a query or by SaveChanges propagates after disposal.
        /// </summary>
        public bool DeleteSalesTransaction(int companyId, int storeId, long trxNo, int employeeId)
        {
            bool success;
            // The context lives only for this call, so every staged change must be saved before
            // the using block ends or it is lost.
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                success = DeleteSalesTransaction(companyId, storeId, trxNo, employeeId, context);
                // SaveChanges also runs when the transaction was not found; nothing is pending
                // then, so no rows are written.
                if (success) context.SaveChanges();
            }
            return success;
        }

        #endregion SALE

        #region PURCHASE

        /// <summary>
        /// Staged delete for "PURCHASE" transactions; same lookup, return rules and header
        /// deactivation as the sale delete, but it reverses inbound rather than outbound firearms.
        /// </summary>
        public bool DeletePurchaseTransaction(int companyId, int storeId, long trxNo, int employeeId, TALLARIOEntities context)
        {
            FirearmTransaction fTrx = context.FirearmTransactions
                                             .SingleOrDefault(fx => fx.Active &&
                                                                    fx.CompanyID == companyId &&
                                                                    fx.StoreID == storeId &&
                                                                    fx.TransactionNumber == trxNo);

            if (fTrx != null)
            {
                // Only the exact string "PURCHASE" passes; a sale or trade number returns false
                // with nothing staged.
                if (fTrx.TransactionType != "PURCHASE")
                {
                    return false;
                }

                // create new bound book log if this is a "saved" transaction
                FirearmHelpers.CreateNewBoundBookRecords(context, trxNo, GetType().FullName.GetHashCode());

                fTrx.Active = false;
                AddAuditRecord(context, companyId, storeId, "FirearmTransaction", "Active", fTrx.TransactionNumber,
                               "Active", "Inactive", employeeId);
            }
            else
            {
                return true;
            }

            FirearmTransactionGunShow gs = context.FirearmTransactionGunShows
                                                  .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                         gs.StoreID == storeId &&
                                                                         gs.TransactionNumber == trxNo);
            if (gs != null)
            {
                gs.Active = false;
                gs.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionGunShow", "Active",
                               gs.FirearmTransactionGunShowID, "Active", "Inactive", employeeId);
            }

            FirearmTransactionNote ns = context.FirearmTransactionNotes
                                               .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                      gs.StoreID == storeId &&
                                                                      gs.TransactionNumber == trxNo);
            if (ns != null)
            {
                ns.Active = false;
                ns.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionNote", "Active",
                               ns.FirearmTransactionNoteID, "Active", "Inactive", employeeId);
            }

            // ToList materializes the inbound rows before the helper changes them; Include
            // supplies FirearmInventory, which the helper dereferences without a null check.
            foreach (InboundFirearm ibfa in context.InboundFirearms.Include("FirearmInventory")
                                                                   .Where(ifa => ifa.Active &&
                                                                                 ifa.CompanyID == companyId &&
                                                                                 ifa.StoreID == storeId &&
                                                                                 ifa.TransactionNumber == trxNo)
                                                                   .ToList())
            {
                // Each inbound firearm goes through the shared helper, so every one removes a unit
                // from its product regardless of new or used status.
                DeactivateInboundFirearm(context, ibfa, companyId, storeId, employeeId);
            }
            return true;
        }

        /// <summary>
        /// Self-contained purchase delete: creates a context, stages via the overload above, saves
        /// only when it returns true.
        /// </summary>
        public bool DeletePurchaseTransaction(int companyId, int storeId, long trxNo, int employeeId)
        {
            bool success;
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                success = DeletePurchaseTransaction(companyId, storeId, trxNo, employeeId, context);
                if (success) context.SaveChanges();
            }
            return success;
        }

        #endregion PURCHASE

        #region TRADE

        /// <summary>
        /// Staged delete for "TRADE" transactions, which carry both inbound and outbound firearms.
        /// It reverses both sets inline with its own quantity rules instead of calling the shared
        /// helpers.
        /// </summary>
        public bool DeleteTradeTransaction(int companyId, int storeId, long trxNo, int employeeId, TALLARIOEntities context)
        {
            FirearmTransaction fTrx = context.FirearmTransactions
                                             .SingleOrDefault(fx => fx.Active &&
                                                                    fx.CompanyID == companyId &&
                                                                    fx.StoreID == storeId &&
                                                                    fx.TransactionNumber == trxNo);

            if (fTrx != null)
            {
                if (fTrx.TransactionType != "TRADE")
                {
                    return false;
                }

                // create new bound book log if this is a "saved" transaction
                FirearmHelpers.CreateNewBoundBookRecords(context, trxNo, GetType().FullName.GetHashCode());

                fTrx.Active = false;
                AddAuditRecord(context, companyId, storeId, "FirearmTransaction", "Active", fTrx.TransactionNumber,
                               "Active", "Inactive", employeeId);
            }
            else
            {
                return true;
            }

            FirearmTransactionGunShow gs = context.FirearmTransactionGunShows
                                                  .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                         gs.StoreID == storeId &&
                                                                         gs.TransactionNumber == trxNo);
            if (gs != null)
            {
                gs.Active = false;
                gs.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionGunShow", "Active",
                               gs.FirearmTransactionGunShowID, "Active", "Inactive", employeeId);
            }

            FirearmTransactionNote ns = context.FirearmTransactionNotes
                                               .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                      gs.StoreID == storeId &&
                                                                      gs.TransactionNumber == trxNo);
            if (ns != null)
            {
                ns.Active = false;
                ns.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionNote", "Active",
                               ns.FirearmTransactionNoteID, "Active", "Inactive", employeeId);
            }

            // First pass: firearms taken in by the trade. Each one is deactivated with its
            // inventory item, and new items come off the product count.
            foreach (InboundFirearm ibfa in context.InboundFirearms.Include("FirearmInventory")
                                                                   .Where(ifa => ifa.Active &&
                                                                                 ifa.CompanyID == companyId &&
                                                                                 ifa.StoreID == storeId &&
                                                                                 ifa.TransactionNumber == trxNo)
                                                                   .ToList())
            {
                ibfa.Active = false;
                ibfa.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "InboundFirearm", "Active", ibfa.InboundFirearmID, "Active",
                               "Inactive", employeeId);

                ibfa.Active = false;
                ibfa.FirearmInventory.Active = false;
                ibfa.FirearmInventory.Status = "I";
                ibfa.FirearmInventory.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmInventory", "Active", ibfa.FirearmInventory.InventoryNumber,
                               "Active", "Inactive", employeeId);

                // Only NEW items affect PhysicalQoH here; a used item is deactivated and audited
                // but leaves the count alone.
                if (ibfa.FirearmInventory.NewUsed == AxisConstantLibrary.FirearmUsedStatus.NEW)
                {
                    Product prod = ibfa.FirearmInventory.Product;
                    // Besides a product, the decrement needs the firearm's transaction to have a
                    // linked Transaction. Example: a new trade-in whose product shows 3 drops to
                    // 2; with no linked Transaction it stays at 3.
                    if (prod != null && ibfa.FirearmTransaction.Transaction != null)
                    {
                        prod.PhysicalQoH--;
                        prod.UpdateCommonFields();
                    }
                }
            }

            // Second pass: firearms given out in the trade. These rows are reversed inline, so,
            // unlike the sale path, no consignment or deposit is touched and TransactionStatus is
            // not changed.
            foreach (OutboundFirearm obfa in context.OutboundFirearms.Include("FirearmInventory")
                                                                     .Where(ofa => ofa.Active &&
                                                                                   ofa.CompanyID == companyId &&
                                                                                   ofa.StoreID == storeId &&
                                                                                   ofa.TransactionNumber == trxNo)
                                                                     .ToList())
            {
                obfa.Active = false;
                obfa.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "OutboundFirearm", "Active", obfa.OutboundFirearmID, "Active",
                               "Inactive", employeeId);

                // The outbound inventory item stays active and only its status returns to "I"; the
                // audit records "O" to "I".
                obfa.FirearmInventory.Status = "I";
                obfa.FirearmInventory.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmInventory", "Status",
                               obfa.FirearmInventory.InventoryNumber, "O", "I", employeeId);

                // As with the inbound pass, only NEW items change the count.
                if (obfa.FirearmInventory.NewUsed == AxisConstantLibrary.FirearmUsedStatus.NEW)
                {
                    Product prod = obfa.FirearmInventory.Product;
                    if (prod != null)
                    {
                        // The increment is skipped while any active waiting-period detail has no
                        // DayOfSale. This differs from the sale path, which tests EndDate against
                        // the current time and also requires a DispositionDate.
                        if (obfa.WaitingPeriodDetails.Any(x => x.Active == true && x.DayOfSale == null) == false)
                        {
                            if (obfa.FirearmTransaction.Transaction != null)
                            {
                                // Example: a new outbound firearm with no open waiting detail and
                                // a linked Transaction takes PhysicalQoH from 2 to 3.
                                prod.PhysicalQoH++;
                                prod.UpdateCommonFields();
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Self-contained trade delete: own context, saved only when the staged overload returns
        /// true.
        /// </summary>
        public bool DeleteTradeTransaction(int companyId, int storeId, long trxNo, int employeeId)
        {
            bool success;
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                success = DeleteTradeTransaction(companyId, storeId, trxNo, employeeId, context);
                if (success) context.SaveChanges();
            }
            return success;
        }

        #endregion TRADE

        #region RETURN

        /// <summary>
        /// Staged delete for "RETURN" transactions. It reverses inbound firearms and their
        /// inventory but leaves product quantities unchanged.
        /// </summary>
        public bool DeleteReturnTransaction(int companyId, int storeId, long trxNo, int employeeId, TALLARIOEntities context)
        {
            FirearmTransaction fTrx = context.FirearmTransactions
                                             .SingleOrDefault(fx => fx.Active &&
                                                                    fx.CompanyID == companyId &&
                                                                    fx.StoreID == storeId &&
                                                                    fx.TransactionNumber == trxNo);

            if (fTrx != null)
            {
                if (fTrx.TransactionType != "RETURN")
                {
                    return false;
                }

                // create new bound book log if this is a "saved" transaction
                FirearmHelpers.CreateNewBoundBookRecords(context, trxNo, GetType().FullName.GetHashCode());

                fTrx.Active = false;
                AddAuditRecord(context, companyId, storeId, "FirearmTransaction", "Active", fTrx.TransactionNumber,
                               "Active", "Inactive", employeeId);
            }
            else
            {
                return true;
            }

            FirearmTransactionGunShow gs = context.FirearmTransactionGunShows
                                                  .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                         gs.StoreID == storeId &&
                                                                         gs.TransactionNumber == trxNo);
            if (gs != null)
            {
                gs.Active = false;
                gs.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionGunShow", "Active",
                               gs.FirearmTransactionGunShowID, "Active", "Inactive", employeeId);
            }

            FirearmTransactionNote ns = context.FirearmTransactionNotes
                                               .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                      gs.StoreID == storeId &&
                                                                      gs.TransactionNumber == trxNo);
            if (ns != null)
            {
                ns.Active = false;
                ns.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionNote", "Active",
                               ns.FirearmTransactionNoteID, "Active", "Inactive", employeeId);
            }

            // Each inbound firearm and its inventory item are deactivated; no Product lookup
            // happens in this loop.
            foreach (InboundFirearm ibfa in context.InboundFirearms.Include("FirearmInventory")
                                                                   .Where(ifa => ifa.Active &&
                                                                                 ifa.CompanyID == companyId &&
                                                                                 ifa.StoreID == storeId &&
                                                                                 ifa.TransactionNumber == trxNo)
                                                                   .ToList())
            {
                ibfa.Active = false;
                ibfa.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "InboundFirearm", "Active", ibfa.InboundFirearmID, "Active",
                               "Inactive", employeeId);

                ibfa.Active = false;
                // The inventory item loses its Active flag here as well as getting status "I".
                ibfa.FirearmInventory.Active = false;
                ibfa.FirearmInventory.Status = "I";
                ibfa.FirearmInventory.UpdateCommonFields();
                // This audit row names the Status column with "O" to "I", while the trade,
                // purchase and transfer-in loops log the inventory as Active to Inactive.
                AddAuditRecord(context, companyId, storeId, "FirearmInventory", "Status",
                               ibfa.FirearmInventory.InventoryNumber, "O", "I", employeeId);
            }
            // True even when the transaction had no inbound firearms.
            return true;
        }

        /// <summary>
        /// Self-contained return delete: own context, saved only on a true result.
        /// </summary>
        public bool DeleteReturnTransaction(int companyId, int storeId, long trxNo, int employeeId)
        {
            bool success;
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                success = DeleteReturnTransaction(companyId, storeId, trxNo, employeeId, context);
                if (success) context.SaveChanges();
            }
            return success;
        }

        #endregion RETURN

        #region CONSIGN

        /// <summary>
        /// Staged delete for "CONSIGN" transactions. It reverses inbound firearms, deactivating
        /// each with its inventory item and taking new items off the product count.
        /// </summary>
        public bool DeleteConsignTransaction(int companyId, int storeId, long trxNo, int employeeId, TALLARIOEntities context)
        {
            FirearmTransaction fTrx = context.FirearmTransactions
                                             .SingleOrDefault(fx => fx.Active &&
                                                                    fx.CompanyID == companyId &&
                                                                    fx.StoreID == storeId &&
                                                                    fx.TransactionNumber == trxNo);

            if (fTrx != null)
            {
                if (fTrx.TransactionType != "CONSIGN")
                {
                    return false;
                }

                // create new bound book log if this is a "saved" transaction
                FirearmHelpers.CreateNewBoundBookRecords(context, trxNo, GetType().FullName.GetHashCode());

                fTrx.Active = false;
                AddAuditRecord(context, companyId, storeId, "FirearmTransaction", "Active", fTrx.TransactionNumber,
                               "Active", "Inactive", employeeId);
            }
            else
            {
                return true;
            }

            FirearmTransactionGunShow gs = context.FirearmTransactionGunShows
                                                  .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                         gs.StoreID == storeId &&
                                                                         gs.TransactionNumber == trxNo);
            if (gs != null)
            {
                gs.Active = false;
                gs.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionGunShow", "Active",
                               gs.FirearmTransactionGunShowID, "Active", "Inactive", employeeId);
            }

            FirearmTransactionNote ns = context.FirearmTransactionNotes
                                               .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                      gs.StoreID == storeId &&
                                                                      gs.TransactionNumber == trxNo);
            if (ns != null)
            {
                ns.Active = false;
                ns.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionNote", "Active",
                               ns.FirearmTransactionNoteID, "Active", "Inactive", employeeId);
            }

            // Same inbound reversal as the other inline loops: the row and its inventory item are
            // deactivated and both changes are audited.
            foreach (InboundFirearm ibfa in context.InboundFirearms.Include("FirearmInventory")
                                                                   .Where(ifa => ifa.Active &&
                                                                                 ifa.CompanyID == companyId &&
                                                                                 ifa.StoreID == storeId &&
                                                                                 ifa.TransactionNumber == trxNo)
                                                                   .ToList())
            {
                ibfa.Active = false;
                ibfa.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "InboundFirearm", "Active", ibfa.InboundFirearmID, "Active",
                               "Inactive", employeeId);

                ibfa.Active = false;
                ibfa.FirearmInventory.Active = false;
                ibfa.FirearmInventory.Status = "I";
                ibfa.FirearmInventory.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmInventory", "Active", ibfa.FirearmInventory.InventoryNumber, "Active",
                               "Inactive", employeeId);

                // Used items leave PhysicalQoH unchanged.
                if (ibfa.FirearmInventory.NewUsed == AxisConstantLibrary.FirearmUsedStatus.NEW)
                {
                    Product prod = ibfa.FirearmInventory.Product;
                    if (prod != null)
                    {
                        // Unlike the trade pass, there is no linked-Transaction condition; any new
                        // item with a product removes one unit. Example: 6 becomes 5.
                        prod.PhysicalQoH--;
                        prod.UpdateCommonFields();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Self-contained consign delete: creates a context and saves only when the staged overload
        /// returns true.
        /// </summary>
        public bool DeleteConsignTransaction(int companyId, int storeId, long trxNo, int employeeId)
        {
            bool success;
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                success = DeleteConsignTransaction(companyId, storeId, trxNo, employeeId, context);
                if (success) context.SaveChanges();
            }
            return success;
        }

        /// <summary>
        /// Staged delete for "OCONSIGN" transactions. It reverses outbound firearms and puts new
        /// items back on the product count.
        /// </summary>
        public bool DeleteOutboundConsignTransaction(int companyId, int storeId, long trxNo, int employeeId, TALLARIOEntities context)
        {
            FirearmTransaction fTrx = context.FirearmTransactions
                                             .SingleOrDefault(fx => fx.Active &&
                                                                    fx.CompanyID == companyId &&
                                                                    fx.StoreID == storeId &&
                                                                    fx.TransactionNumber == trxNo);

            if (fTrx != null)
            {
                if (fTrx.TransactionType != "OCONSIGN")
                {
                    return false;
                }

                // create new bound book log if this is a "saved" transaction
                FirearmHelpers.CreateNewBoundBookRecords(context, trxNo, GetType().FullName.GetHashCode());

                fTrx.Active = false;
                AddAuditRecord(context, companyId, storeId, "FirearmTransaction", "Active", fTrx.TransactionNumber,
                               "Active", "Inactive", employeeId);
            }
            else
            {
                return true;
            }

            FirearmTransactionGunShow gs = context.FirearmTransactionGunShows
                                                  .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                         gs.StoreID == storeId &&
                                                                         gs.TransactionNumber == trxNo);
            if (gs != null)
            {
                gs.Active = false;
                gs.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionGunShow", "Active",
                               gs.FirearmTransactionGunShowID, "Active", "Inactive", employeeId);
            }

            FirearmTransactionNote ns = context.FirearmTransactionNotes
                                               .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                      gs.StoreID == storeId &&
                                                                      gs.TransactionNumber == trxNo);
            if (ns != null)
            {
                ns.Active = false;
                ns.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionNote", "Active",
                               ns.FirearmTransactionNoteID, "Active", "Inactive", employeeId);
            }

            // Outbound rows only. The inventory item stays active and gets status "I", and no
            // consignment record is touched in this loop.
            foreach (OutboundFirearm ofa in context.OutboundFirearms.Include("FirearmInventory")
                                                                    .Where(ofa => ofa.Active &&
                                                                                  ofa.CompanyID == companyId &&
                                                                                  ofa.StoreID == storeId &&
                                                                                  ofa.TransactionNumber == trxNo)
                                                                    .ToList())
            {
                ofa.Active = false;
                ofa.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "OutboundFirearm", "Active", ofa.OutboundFirearmID, "Active",
                               "Inactive", employeeId);

                ofa.FirearmInventory.Status = "I";
                ofa.FirearmInventory.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmInventory", "Status",
                               ofa.FirearmInventory.InventoryNumber, "O", "I", employeeId);

                // Only NEW items are counted back.
                if (ofa.FirearmInventory.NewUsed == AxisConstantLibrary.FirearmUsedStatus.NEW)
                {
                    Product prod = ofa.FirearmInventory.Product;
                    if (prod != null)
                    {
                        // No waiting-period or linked-Transaction test applies here. Each new item
                        // with a product adds one unit, so two such firearms take 1 to 3.
                        prod.PhysicalQoH++;
                        prod.UpdateCommonFields();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Self-contained outbound-consign delete: own context, saved only on true.
        /// </summary>
        public bool DeleteOutboundConsignTransaction(int companyId, int storeId, long trxNo, int employeeId)
        {
            bool success;
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                success = DeleteOutboundConsignTransaction(companyId, storeId, trxNo, employeeId, context);
                if (success) context.SaveChanges();
            }
            return success;
        }

        #endregion CONSIGN

        #region CONSIGN RETURN

        /// <summary>
        /// Staged delete for "CONSRTN" transactions. It reverses outbound firearms by status only,
        /// with no product quantity change.
        /// </summary>
        public bool DeleteConsignReturnTransaction(int companyId, int storeId, long trxNo, int employeeId, TALLARIOEntities context)
        {
            FirearmTransaction fTrx = context.FirearmTransactions
                                             .SingleOrDefault(fx => fx.Active &&
                                                                    fx.CompanyID == companyId &&
                                                                    fx.StoreID == storeId &&
                                                                    fx.TransactionNumber == trxNo);

            if (fTrx != null)
            {
                if (fTrx.TransactionType != "CONSRTN")
                {
                    return false;
                }

                // create new bound book log if this is a "saved" transaction
                FirearmHelpers.CreateNewBoundBookRecords(context, trxNo, GetType().FullName.GetHashCode());

                fTrx.Active = false;
                AddAuditRecord(context, companyId, storeId, "FirearmTransaction", "Active", fTrx.TransactionNumber,
                               "Active", "Inactive", employeeId);
            }
            else
            {
                return true;
            }

            FirearmTransactionGunShow gs = context.FirearmTransactionGunShows
                                                  .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                         gs.StoreID == storeId &&
                                                                         gs.TransactionNumber == trxNo);
            if (gs != null)
            {
                gs.Active = false;
                gs.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionGunShow", "Active",
                               gs.FirearmTransactionGunShowID, "Active", "Inactive", employeeId);
            }

            FirearmTransactionNote ns = context.FirearmTransactionNotes
                                               .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                      gs.StoreID == storeId &&
                                                                      gs.TransactionNumber == trxNo);
            if (ns != null)
            {
                ns.Active = false;
                ns.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionNote", "Active",
                               ns.FirearmTransactionNoteID, "Active", "Inactive", employeeId);
            }

            // Each outbound row is deactivated and its inventory item set back to "I". The item
            // stays active and no product or consignment is updated.
            foreach (OutboundFirearm ofa in context.OutboundFirearms.Include("FirearmInventory")
                                                                    .Where(ofa => ofa.Active &&
                                                                                  ofa.CompanyID == companyId &&
                                                                                  ofa.StoreID == storeId &&
                                                                                  ofa.TransactionNumber == trxNo)
                                                                    .ToList())
            {
                ofa.Active = false;
                ofa.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "OutboundFirearm", "Active", ofa.OutboundFirearmID, "Active",
                               "Inactive", employeeId);

                ofa.FirearmInventory.Status = "I";
                ofa.FirearmInventory.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmInventory", "Status",
                               ofa.FirearmInventory.InventoryNumber, "O", "I", employeeId);
            }
            // True after staging, including when no outbound rows matched.
            return true;
        }

        /// <summary>
        /// Self-contained consign-return delete: own context, saved only on true.
        /// </summary>
        public bool DeleteConsignReturnTransaction(int companyId, int storeId, long trxNo, int employeeId)
        {
            bool success;
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                success = DeleteConsignReturnTransaction(companyId, storeId, trxNo, employeeId, context);
                if (success) context.SaveChanges();
            }
            return success;
        }

        /// <summary>
        /// Staged delete for "OCONSRTN" transactions. It reverses inbound firearms and takes new
        /// items off the product count.
        /// </summary>
        public bool DeleteOutboundConsignReturnTransaction(int companyId, int storeId, long trxNo, int employeeId, TALLARIOEntities context)
        {
            FirearmTransaction fTrx = context.FirearmTransactions
                                             .SingleOrDefault(fx => fx.Active &&
                                                                    fx.CompanyID == companyId &&
                                                                    fx.StoreID == storeId &&
                                                                    fx.TransactionNumber == trxNo);

            if (fTrx != null)
            {
                if (fTrx.TransactionType != "OCONSRTN")
                {
                    return false;
                }

                // create new bound book log if this is a "saved" transaction
                FirearmHelpers.CreateNewBoundBookRecords(context, trxNo, GetType().FullName.GetHashCode());

                fTrx.Active = false;
                AddAuditRecord(context, companyId, storeId, "FirearmTransaction", "Active", fTrx.TransactionNumber,
                               "Active", "Inactive", employeeId);
            }
            else
            {
                return true;
            }

            FirearmTransactionGunShow gs = context.FirearmTransactionGunShows
                                                  .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                         gs.StoreID == storeId &&
                                                                         gs.TransactionNumber == trxNo);
            if (gs != null)
            {
                gs.Active = false;
                gs.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionGunShow", "Active",
                               gs.FirearmTransactionGunShowID, "Active", "Inactive", employeeId);
            }

            FirearmTransactionNote ns = context.FirearmTransactionNotes
                                               .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                      gs.StoreID == storeId &&
                                                                      gs.TransactionNumber == trxNo);
            if (ns != null)
            {
                ns.Active = false;
                ns.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionNote", "Active",
                               ns.FirearmTransactionNoteID, "Active", "Inactive", employeeId);
            }

            // Each inbound row and its inventory item are deactivated, with two audit rows per
            // firearm.
            foreach (InboundFirearm ifa in context.InboundFirearms.Include("FirearmInventory")
                                                                  .Where(ifa => ifa.Active &&
                                                                                ifa.CompanyID == companyId &&
                                                                                ifa.StoreID == storeId &&
                                                                                ifa.TransactionNumber == trxNo)
                                                                  .ToList())
            {
                ifa.Active = false;
                ifa.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "InboundFirearm", "Active", ifa.InboundFirearmID, "Active",
                               "Inactive", employeeId);

                ifa.Active = false;
                ifa.FirearmInventory.Active = false;
                ifa.FirearmInventory.Status = "I";
                ifa.FirearmInventory.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmInventory", "Active",
                               ifa.FirearmInventory.InventoryNumber, "Active", "Inactive", employeeId);

                // New items with a product lose one unit each; used items and items without a
                // product are only deactivated.
                if (ifa.FirearmInventory.NewUsed == AxisConstantLibrary.FirearmUsedStatus.NEW)
                {
                    Product prod = ifa.FirearmInventory.Product;
                    if (prod != null)
                    {
                        prod.PhysicalQoH--;
                        prod.UpdateCommonFields();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Self-contained outbound-consign-return delete: own context, saved only on true.
        /// </summary>
        public bool DeleteOutboundConsignReturnTransaction(int companyId, int storeId, long trxNo, int employeeId)
        {
            bool success;
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                success = DeleteOutboundConsignReturnTransaction(companyId, storeId, trxNo, employeeId, context);
                if (success) context.SaveChanges();
            }
            return success;
        }

        #endregion CONSIGN RETURN

        #region TRANSFER

        /// <summary>
        /// Staged delete for "XFERIN" transactions. It reverses inbound firearms the same way as
        /// the consign delete, including the NEW-only decrement.
        /// </summary>
        public bool DeleteTransferInTransaction(int companyId, int storeId, long trxNo, int employeeId, TALLARIOEntities context)
        {
            FirearmTransaction fTrx = context.FirearmTransactions
                                             .SingleOrDefault(fx => fx.Active &&
                                                                    fx.CompanyID == companyId &&
                                                                    fx.StoreID == storeId &&
                                                                    fx.TransactionNumber == trxNo);
            if (fTrx != null)
            {
                if (fTrx.TransactionType != "XFERIN")
                {
                    return false;
                }

                // create new bound book log if this is a "saved" transaction
                FirearmHelpers.CreateNewBoundBookRecords(context, trxNo, GetType().FullName.GetHashCode());

                fTrx.Active = false;
                AddAuditRecord(context, companyId, storeId, "FirearmTransaction", "Active", fTrx.TransactionNumber,
                               "Active", "Inactive", employeeId);
            }
            else
            {
                return true;
            }

            FirearmTransactionGunShow gs = context.FirearmTransactionGunShows
                                                  .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                         gs.StoreID == storeId &&
                                                                         gs.TransactionNumber == trxNo);
            if (gs != null)
            {
                gs.Active = false;
                gs.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionGunShow", "Active",
                               gs.FirearmTransactionGunShowID, "Active", "Inactive", employeeId);
            }

            FirearmTransactionNote ns = context.FirearmTransactionNotes
                                               .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                      gs.StoreID == storeId &&
                                                                      gs.TransactionNumber == trxNo);
            if (ns != null)
            {
                ns.Active = false;
                ns.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionNote", "Active",
                               ns.FirearmTransactionNoteID, "Active", "Inactive", employeeId);
            }

            // Materialized with ToList and Include before the loop, like every firearm loop in
            // this class.
            foreach (InboundFirearm ibfa in context.InboundFirearms.Include("FirearmInventory")
                                                                   .Where(ifa => ifa.Active &&
                                                                                 ifa.CompanyID == companyId &&
                                                                                 ifa.StoreID == storeId &&
                                                                                 ifa.TransactionNumber == trxNo)
                                                                   .ToList())
            {
                ibfa.Active = false;
                ibfa.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "InboundFirearm", "Active", ibfa.InboundFirearmID, "Active",
                               "Inactive", employeeId);

                ibfa.Active = false;
                ibfa.FirearmInventory.Active = false;
                ibfa.FirearmInventory.Status = "I";
                ibfa.FirearmInventory.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmInventory", "Active",
                               ibfa.FirearmInventory.InventoryNumber, "Active", "Inactive", employeeId);

                // Example: two new items of one product arrive in the transfer; deleting it takes
                // PhysicalQoH from 4 to 2. Used items are not counted.
                if (ibfa.FirearmInventory.NewUsed == AxisConstantLibrary.FirearmUsedStatus.NEW)
                {
                    Product prod = ibfa.FirearmInventory.Product;
                    if (prod != null)
                    {
                        prod.PhysicalQoH--;
                        prod.UpdateCommonFields();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Self-contained transfer-in delete: own context, saved only on true.
        /// </summary>
        public bool DeleteTransferInTransaction(int companyId, int storeId, long trxNo, int employeeId)
        {
            bool success;
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                success = DeleteTransferInTransaction(companyId, storeId, trxNo, employeeId, context);
                if (success) context.SaveChanges();
            }
            return success;
        }

        /// <summary>
        /// Staged delete for "PERSTRX" transactions. Its body matches the transfer-in delete apart
        /// from the accepted type.
        /// </summary>
        public bool DeletePersonalTransferInTransaction(int companyId, int storeId, long trxNo, int employeeId, TALLARIOEntities context)
        {
            FirearmTransaction fTrx = context.FirearmTransactions
                                             .SingleOrDefault(fx => fx.Active &&
                                                                    fx.CompanyID == companyId &&
                                                                    fx.StoreID == storeId &&
                                                                    fx.TransactionNumber == trxNo);
            if (fTrx != null)
            {
                if (fTrx.TransactionType != "PERSTRX")
                {
                    return false;
                }

                // create new bound book log if this is a "saved" transaction
                FirearmHelpers.CreateNewBoundBookRecords(context, trxNo, GetType().FullName.GetHashCode());

                fTrx.Active = false;
                AddAuditRecord(context, companyId, storeId, "FirearmTransaction", "Active", fTrx.TransactionNumber,
                               "Active", "Inactive", employeeId);
            }
            else
            {
                return true;
            }

            FirearmTransactionGunShow gs = context.FirearmTransactionGunShows
                                                  .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                         gs.StoreID == storeId &&
                                                                         gs.TransactionNumber == trxNo);
            if (gs != null)
            {
                gs.Active = false;
                gs.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionGunShow", "Active",
                               gs.FirearmTransactionGunShowID, "Active", "Inactive", employeeId);
            }

            FirearmTransactionNote ns = context.FirearmTransactionNotes
                                               .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                      gs.StoreID == storeId &&
                                                                      gs.TransactionNumber == trxNo);
            if (ns != null)
            {
                ns.Active = false;
                ns.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionNote", "Active",
                               ns.FirearmTransactionNoteID, "Active", "Inactive", employeeId);
            }

            foreach (InboundFirearm ibfa in context.InboundFirearms.Include("FirearmInventory")
                                                                   .Where(ifa => ifa.Active &&
                                                                                 ifa.CompanyID == companyId &&
                                                                                 ifa.StoreID == storeId &&
                                                                                 ifa.TransactionNumber == trxNo)
                                                                   .ToList())
            {
                ibfa.Active = false;
                ibfa.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "InboundFirearm", "Active", ibfa.InboundFirearmID, "Active",
                               "Inactive", employeeId);

                ibfa.Active = false;
                ibfa.FirearmInventory.Active = false;
                ibfa.FirearmInventory.Status = "I";
                ibfa.FirearmInventory.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmInventory", "Active",
                               ibfa.FirearmInventory.InventoryNumber, "Active", "Inactive", employeeId);

                // Same NEW-only decrement as transfer-in, with no linked-Transaction check.
                if (ibfa.FirearmInventory.NewUsed == AxisConstantLibrary.FirearmUsedStatus.NEW)
                {
                    Product prod = ibfa.FirearmInventory.Product;
                    if (prod != null)
                    {
                        prod.PhysicalQoH--;
                        prod.UpdateCommonFields();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Self-contained delete for "PERSTRX": own context, saved only on true.
        /// </summary>
        public bool DeletePersonalTransferInTransaction(int companyId, int storeId, long trxNo, int employeeId)
        {
            bool success;
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                success = DeletePersonalTransferInTransaction(companyId, storeId, trxNo, employeeId, context);
                if (success) context.SaveChanges();
            }
            return success;
        }

        /// <summary>
        /// Staged delete for "XFEROUT" transactions. It reverses outbound firearms by status only
        /// and leaves product counts as they are.
        /// </summary>
        public bool DeleteTransferOutTransaction(int companyId, int storeId, long trxNo, int employeeId, TALLARIOEntities context)
        {
            FirearmTransaction fTrx = context.FirearmTransactions
                                             .SingleOrDefault(fx => fx.Active &&
                                                                    fx.CompanyID == companyId &&
                                                                    fx.StoreID == storeId &&
                                                                    fx.TransactionNumber == trxNo);
            if (fTrx != null)
            {
                if (fTrx.TransactionType != "XFEROUT")
                {
                    return false;
                }

                // create new bound book log if this is a "saved" transaction
                FirearmHelpers.CreateNewBoundBookRecords(context, trxNo, GetType().FullName.GetHashCode());

                fTrx.Active = false;
                AddAuditRecord(context, companyId, storeId, "FirearmTransaction", "Active", fTrx.TransactionNumber,
                               "Active", "Inactive", employeeId);
            }
            else
            {
                return true;
            }

            FirearmTransactionGunShow gs = context.FirearmTransactionGunShows
                                                  .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                         gs.StoreID == storeId &&
                                                                         gs.TransactionNumber == trxNo);
            if (gs != null)
            {
                gs.Active = false;
                gs.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionGunShow", "Active",
                               gs.FirearmTransactionGunShowID, "Active", "Inactive", employeeId);
            }

            FirearmTransactionNote ns = context.FirearmTransactionNotes
                                               .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                      gs.StoreID == storeId &&
                                                                      gs.TransactionNumber == trxNo);
            if (ns != null)
            {
                ns.Active = false;
                ns.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionNote", "Active",
                               ns.FirearmTransactionNoteID, "Active", "Inactive", employeeId);
            }

            // Each outbound row is deactivated and its inventory item returned to status "I" while
            // staying active.
            foreach (OutboundFirearm ofa in context.OutboundFirearms.Include("FirearmInventory")
                                                                    .Where(ofa => ofa.Active &&
                                                                                  ofa.CompanyID == companyId &&
                                                                                  ofa.StoreID == storeId &&
                                                                                  ofa.TransactionNumber == trxNo)
                                                                    .ToList())
            {
                ofa.Active = false;
                ofa.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "OutboundFirearm", "Active", ofa.OutboundFirearmID, "Active", "Inactive", employeeId);

                // No product quantity is restored here, unlike the sale and outbound-consign
                // paths.
                ofa.FirearmInventory.Status = "I";
                ofa.FirearmInventory.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmInventory", "Status", ofa.FirearmInventory.InventoryNumber, "O", "I", employeeId);
            }
            return true;
        }

        /// <summary>
        /// Self-contained transfer-out delete: own context, saved only on true.
        /// </summary>
        public bool DeleteTransferOutTransaction(int companyId, int storeId, long trxNo, int employeeId)
        {
            bool success;
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                success = DeleteTransferOutTransaction(companyId, storeId, trxNo, employeeId, context);
                if (success) context.SaveChanges();
            }
            return success;
        }

        /// <summary>
        /// Staged delete for "XFERRTN" transactions. Outbound firearms are reversed by status only,
        /// exactly as in the transfer-out delete.
        /// </summary>
        public bool DeleteTransferReturnTransaction(int companyId, int storeId, long trxNo, int employeeId, TALLARIOEntities context)
        {
            FirearmTransaction fTrx = context.FirearmTransactions
                                             .SingleOrDefault(fx => fx.Active &&
                                                                    fx.CompanyID == companyId &&
                                                                    fx.StoreID == storeId &&
                                                                    fx.TransactionNumber == trxNo);
            if (fTrx != null)
            {
                if (fTrx.TransactionType != "XFERRTN")
                {
                    return false;
                }

                // create new bound book log if this is a "saved" transaction
                FirearmHelpers.CreateNewBoundBookRecords(context, trxNo, GetType().FullName.GetHashCode());

                fTrx.Active = false;
                AddAuditRecord(context, companyId, storeId, "FirearmTransaction", "Active", fTrx.TransactionNumber,
                               "Active", "Inactive", employeeId);
            }
            else
            {
                return true;
            }

            FirearmTransactionGunShow gs = context.FirearmTransactionGunShows
                                                  .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                         gs.StoreID == storeId &&
                                                                         gs.TransactionNumber == trxNo);
            if (gs != null)
            {
                gs.Active = false;
                gs.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionGunShow", "Active",
                               gs.FirearmTransactionGunShowID, "Active", "Inactive", employeeId);
            }

            FirearmTransactionNote ns = context.FirearmTransactionNotes
                                               .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                      gs.StoreID == storeId &&
                                                                      gs.TransactionNumber == trxNo);
            if (ns != null)
            {
                ns.Active = false;
                ns.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionNote", "Active",
                               ns.FirearmTransactionNoteID, "Active", "Inactive", employeeId);
            }

            // Same outbound loop as transfer-out: row deactivated, inventory status set to "I",
            // two audit rows per firearm.
            foreach (OutboundFirearm ofa in context.OutboundFirearms.Include("FirearmInventory")
                                                                    .Where(ofa => ofa.Active &&
                                                                                  ofa.CompanyID == companyId &&
                                                                                  ofa.StoreID == storeId &&
                                                                                  ofa.TransactionNumber == trxNo)
                                                                    .ToList())
            {
                ofa.Active = false;
                ofa.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "OutboundFirearm", "Active", ofa.OutboundFirearmID, "Active", "Inactive", employeeId);

                ofa.FirearmInventory.Status = "I";
                ofa.FirearmInventory.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmInventory", "Status", ofa.FirearmInventory.InventoryNumber, "O", "I", employeeId);
            }
            return true;
        }

        /// <summary>
        /// Self-contained transfer-return delete: own context, saved only on true.
        /// </summary>
        public bool DeleteTransferReturnTransaction(int companyId, int storeId, long trxNo, int employeeId)
        {
            bool success;
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                success = DeleteTransferReturnTransaction(companyId, storeId, trxNo, employeeId, context);
                if (success) context.SaveChanges();
            }
            return success;
        }

        /// <summary>
        /// Staged delete for "PRSTFOUT" transactions. Outbound firearms are reversed by status
        /// only, with no quantity change.
        /// </summary>
        public bool DeletePersonalTransferToFFLTransaction(int companyId, int storeId, long trxNo, int employeeId, TALLARIOEntities context)
        {
            FirearmTransaction fTrx = context.FirearmTransactions
                                             .SingleOrDefault(fx => fx.Active &&
                                                                    fx.CompanyID == companyId &&
                                                                    fx.StoreID == storeId &&
                                                                    fx.TransactionNumber == trxNo);

            if (fTrx != null)
            {
                if (fTrx.TransactionType != "PRSTFOUT")
                {
                    return false;
                }

                // create new bound book log if this is a "saved" transaction
                FirearmHelpers.CreateNewBoundBookRecords(context, trxNo, GetType().FullName.GetHashCode());

                fTrx.Active = false;
                AddAuditRecord(context, companyId, storeId, "FirearmTransaction", "Active", fTrx.TransactionNumber,
                               "Active", "Inactive", employeeId);
            }
            else
            {
                return true;
            }

            FirearmTransactionGunShow gs = context.FirearmTransactionGunShows
                                                  .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                         gs.StoreID == storeId &&
                                                                         gs.TransactionNumber == trxNo);
            if (gs != null)
            {
                gs.Active = false;
                gs.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionGunShow", "Active",
                               gs.FirearmTransactionGunShowID, "Active", "Inactive", employeeId);
            }

            FirearmTransactionNote ns = context.FirearmTransactionNotes
                                               .SingleOrDefault(gs => gs.CompanyID == companyId &&
                                                                      gs.StoreID == storeId &&
                                                                      gs.TransactionNumber == trxNo);
            if (ns != null)
            {
                ns.Active = false;
                ns.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmTransactionNote", "Active",
                               ns.FirearmTransactionNoteID, "Active", "Inactive", employeeId);
            }

            // Same outbound loop as transfer-out and transfer-return.
            foreach (OutboundFirearm ofa in context.OutboundFirearms.Include("FirearmInventory")
                                                                    .Where(ofa => ofa.Active &&
                                                                                  ofa.CompanyID == companyId &&
                                                                                  ofa.StoreID == storeId &&
                                                                                  ofa.TransactionNumber == trxNo)
                                                                    .ToList())
            {
                ofa.Active = false;
                ofa.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "OutboundFirearm", "Active", ofa.OutboundFirearmID, "Active", "Inactive", employeeId);

                ofa.FirearmInventory.Status = "I";
                ofa.FirearmInventory.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "FirearmInventory", "Status", ofa.FirearmInventory.InventoryNumber, "O", "I", employeeId);
            }
            return true;
        }

        /// <summary>
        /// Self-contained delete for "PRSTFOUT": own context, saved only on true.
        /// </summary>
        public bool DeletePersonalTransferToFFLTransaction(int companyId, int storeId, long trxNo, int employeeId)
        {
            bool success;
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                success = DeletePersonalTransferToFFLTransaction(companyId, storeId, trxNo, employeeId, context);
                if (success) context.SaveChanges();
            }
            return success;
        }


        #endregion TRANSFER

        /// <summary>
        /// Staged delete for gunsmith intake transactions. It deactivates the transaction and one
        /// linked gunsmith inventory row. It does not call CreateNewBoundBookRecords or touch gun
        /// show, note, inbound or outbound rows.
        /// </summary>
        public bool DeleteGunsmithTransaction(int companyId, int storeId, long trxNo, int employeeId, TALLARIOEntities context)
        {
            FirearmTransaction fTrx = context.FirearmTransactions
                .SingleOrDefault(fx => fx.Active &&
                                       fx.CompanyID == companyId &&
                                       fx.StoreID == storeId &&
                                       fx.TransactionNumber == trxNo);

            if (fTrx != null)
            {
                // The accepted type is the GSINTAKE enum member's name; anything else returns
                // false with nothing staged.
                if (fTrx.TransactionType != FirearmTransaction.TranType.GSINTAKE.ToString())
                {
                    return false;
                }

                // Deactivation happens right after the type check, since this path has no bound
                // book step before it.
                fTrx.Active = false;
                AddAuditRecord(context, companyId, storeId, "FirearmTransaction", "Active", fTrx.TransactionNumber,
                    "Active", "Inactive", employeeId);
            }
            else
            {
                return true;
            }

            // FirstOrDefault takes one row from the transaction's GunsmithFirearmInventories
            // collection. If several are linked, only that one is deactivated; if none, only the
            // transaction changes.
            GunsmithFirearmInventory gfi = fTrx.GunsmithFirearmInventories.FirstOrDefault();
            if (gfi != null)
            {
                gfi.Active = false;
                gfi.UpdateCommonFields();
                AddAuditRecord(context, companyId, storeId, "GunsmithFirearmInventory", "Active",
                    gfi.GunsmithFirearmInventoryID, "Active", "Inactive", employeeId);
            }

            // True both when the gunsmith row was found and when it was absent.
            return true;
        }

        /// <summary>
        /// Self-contained gunsmith delete: own context, saved only on true.
        /// </summary>
        public bool DeleteGunsmithTransaction(int companyId, int storeId, long trxNo, int employeeId)
        {
            bool success;
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                success = DeleteGunsmithTransaction(companyId, storeId, trxNo, employeeId, context);
                if (success) context.SaveChanges();
            }
            return success;
        }


        /// <summary>
        /// Queues one firearm audit row on the given context. It is only written when that context
        /// is saved, so a false result or an exception in the wrapper discards it along with the
        /// data changes. The caller chooses RecordID: a transaction number, an inventory number or
        /// a row ID, depending on the table named.
        /// </summary>
        private void AddAuditRecord(TALLARIOEntities context, int companyId, int storeId, string tableName, string columnName, long recordId, string oldValue, string newValue, int employeeId)
        {
            // Each row records company, store, table, column, old and new values, the current
            // local time, this machine's name and the acting employee. It is flagged as a firearm
            // audit and created active.
            Audit audit =

                new Audit
                    {
                        CompanyID = companyId,
                        StoreID = storeId,
                        TableName = tableName,
                        ColumnName = columnName,
                        RecordID = recordId,
                        OldValue = oldValue,
                        NewValue = newValue,
                        UpdateDateTime = DateTime.Now,
                        UpdateMachineName = Environment.MachineName,
                        UpdateUserID = employeeId,
                        IsFirearmAudit = true,
                        Active = true
                    };

            // Add only attaches the row to the context; nothing is written to the database at this
            // point.
            context.Audits.Add(audit);
        }
    }
}
