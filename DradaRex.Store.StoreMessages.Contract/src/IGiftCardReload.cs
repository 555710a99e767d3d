using System;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    /// <summary>
    /// Interface GiftCardReload
    /// </summary>
    public interface IGiftCardReload
    {
        /// <summary>
        /// Gets or sets the amount.
        /// </summary>
        /// <value>The amount.</value>
        Decimal Amount { get; set; }
        /// <summary>
        /// Gets or sets the transaction IDentifier.
        /// </summary>
        /// <value>The transaction IDentifier.</value>
        Int64 TransactionID { get; set; }
        /// <summary>
        /// Gets or sets the transaction date time.
        /// </summary>
        /// <value>The transaction date time.</value>
        DateTime TransactionDateTime { get; set; }
        /// <summary>
        /// Gets or sets the name of the customer first.
        /// </summary>
        /// <value>The name of the customer first.</value>
        string CustomerFirstName { get; set; }
        /// <summary>
        /// Gets or sets the name of the customer last.
        /// </summary>
        /// <value>The name of the customer last.</value>
        string CustomerLastName { get; set; }
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        string Identifier { get; set; }
        /// <summary>
        /// Gets or sets the company store identifier.
        /// </summary>
        /// <value>The company store identifier.</value>
        Int32 CompanyStoreID { get; set; }
        /// <summary>
        /// Gets or sets the company identifier.
        /// </summary>
        /// <value>The company identifier.</value>
        Int32 CompanyID { get; set; }
        /// <summary>
        /// Gets or sets the timestamp.
        /// </summary>
        /// <value>The timestamp.</value>
        DateTime Timestamp { get; set; }
        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        String UserName { get; set; }
    }
}
