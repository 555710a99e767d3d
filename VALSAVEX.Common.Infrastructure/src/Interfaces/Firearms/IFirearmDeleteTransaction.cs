/*
 * Declares deletion of firearm transactions by kind. The kinds are sales, purchase, trade, return,
 * consignment and outbound consignment with their returns, transfers in and out, transfer returns,
 * personal transfers, and gunsmith. Every kind has two overloads taking the same companyID,
 * storeID, trxNo and employeeID, and each returns a bool. One overload also takes an
 * TALLARIOEntities context and the other does not. Two Deactivate methods take the context first and
 * return nothing.
 */
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Models;

namespace VALSAVEX.Common.Infrastructure.Interfaces.Firearms
{
  public interface IFirearmDeleteTransaction
  {
    /// <summary>
    /// The overload that takes a context lets the deletion run against an TALLARIOEntities instance
    /// the caller already holds. That way it can be combined with other changes tracked by that
    /// same context.
    /// </summary>
    bool DeleteSalesTransaction(int companyID, int storeID, long trxNo, int employeeID, TALLARIOEntities context);
    /// <summary>
    /// The overload without a context leaves the choice of data context to the implementation. In
    /// every overload trxNo is a long, while the other ids are int.
    /// </summary>
    bool DeleteSalesTransaction(int companyID, int storeID, long trxNo, int employeeID);

    bool DeletePurchaseTransaction(int companyID, int storeID, long trxNo, int employeeID, TALLARIOEntities context);
    bool DeletePurchaseTransaction(int companyID, int storeID, long trxNo, int employeeID);

    bool DeleteTradeTransaction(int companyID, int storeID, long trxNo, int employeeID, TALLARIOEntities context);
    bool DeleteTradeTransaction(int companyID, int storeID, long trxNo, int employeeID);

    bool DeleteReturnTransaction(int companyID, int storeID, long trxNo, int employeeID, TALLARIOEntities context);
    bool DeleteReturnTransaction(int companyID, int storeID, long trxNo, int employeeID);

    bool DeleteConsignTransaction(int companyID, int storeID, long trxNo, int employeeID, TALLARIOEntities context);
    bool DeleteConsignTransaction(int companyID, int storeID, long trxNo, int employeeID);

    bool DeleteOutboundConsignTransaction(int companyID, int storeID, long trxNo, int employeeID, TALLARIOEntities context);
    bool DeleteOutboundConsignTransaction(int companyID, int storeID, long trxNo, int employeeID);

    bool DeleteTransferInTransaction(int companyID, int storeID, long trxNo, int employeeID, TALLARIOEntities context);
    bool DeleteTransferInTransaction(int companyID, int storeID, long trxNo, int employeeID);

    bool DeleteConsignReturnTransaction(int companyID, int storeID, long trxNo, int employeeID, TALLARIOEntities context);
    bool DeleteConsignReturnTransaction(int companyID, int storeID, long trxNo, int employeeID);

    bool DeleteOutboundConsignReturnTransaction(int companyID, int storeID, long trxNo, int employeeID, TALLARIOEntities context);
    bool DeleteOutboundConsignReturnTransaction(int companyID, int storeID, long trxNo, int employeeID);

    bool DeletePersonalTransferInTransaction(int companyID, int storeID, long trxNo, int employeeID, TALLARIOEntities context);
    bool DeletePersonalTransferInTransaction(int companyID, int storeID, long trxNo, int employeeID);

    bool DeleteTransferOutTransaction(int companyID, int storeID, long trxNo, int employeeID, TALLARIOEntities context);
    bool DeleteTransferOutTransaction(int companyID, int storeID, long trxNo, int employeeID);

    bool DeleteTransferReturnTransaction(int companyID, int storeID, long trxNo, int employeeID, TALLARIOEntities context);
    bool DeleteTransferReturnTransaction(int companyID, int storeID, long trxNo, int employeeID);

    bool DeletePersonalTransferToFFLTransaction(int companyID, int storeID, long trxNo, int employeeID, TALLARIOEntities context);
    bool DeletePersonalTransferToFFLTransaction(int companyID, int storeID, long trxNo, int employeeID);

    bool DeleteGunsmithTransaction(int companyID, int storeID, long trxNo, int employeeID, TALLARIOEntities context);
    bool DeleteGunsmithTransaction(int companyID, int storeID, long trxNo, int employeeID);

    /// <summary>
    /// DeactivateOutboundFirearm also takes the FirearmTransaction, while DeactivateInboundFirearm
    /// takes only the InboundFirearm. Both put the context first, unlike the Delete overloads,
    /// where it comes before the ids.
    /// </summary>
    void DeactivateOutboundFirearm(TALLARIOEntities context, OutboundFirearm obfa, FirearmTransaction ftrx, int companyID, int storeID, int employeeID);
    void DeactivateInboundFirearm(TALLARIOEntities context, InboundFirearm ibfa, int companyID, int storeID, int employeeID);

  }
}
