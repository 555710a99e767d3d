/*
 * Declares output generation keyed by transaction, distribution or waiver id. Receipts, packing
 * slips and pick tickets return nothing, while the waiver copy is returned as a Stream. Products
 * and firearms are passed as untyped ArrayLists, so their element types are not checked at compile
 * time.
 */
namespace VALSAVEX.Common.Infrastructure.Interfaces.CustomerAdmin
{
  public interface IReceiptGenerator
  {
    void GenerateReceiptForTransactionID(long transactionID);
    void GeneratePackingSlipForTransactionID(long transactionID, System.Collections.ArrayList products, System.Collections.ArrayList firearms, int storeID, int distID);
    void GeneratePickTicketForTransactionID(int distID, System.Collections.ArrayList products, int storeID);
    System.IO.Stream GenerateWaiverHardCopy(long rangeWaiverID);
  }
}
