using DradaRex.Common.AxisMessages.Contract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DradaRex.Store.StoreMessages.Contract.Messages.ManualSync
{
    public class CustomerBulkMessage:AxisStoreManualSyncOutboundMessage
    {
        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // A null CustomerMessageList, possible through the public setter, makes the Count
            // access throw.
            var message = new StringBuilder();
            // Names only the first customer, and only when the list is non-empty, so indexing [0]
            // cannot throw on an empty list.
            if (CustomerMessageList.Count > 0)
            {
                message.Append("First customer in CustomerBulkMessage: ");
                message.Append(CustomerMessageList[0].FirstName);
                message.Append(",");
                message.Append(CustomerMessageList[0].LastName);
            }

            // The count is always appended; for an empty list the result is just this label
            // followed by 0.
            message.Append("  Customers in CustomerBulkMessage: ");
            message.Append(CustomerMessageList.Count);
            return message.ToString();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerBulkMessage"/> class.
        /// </summary>
        public CustomerBulkMessage()
        {
            // Starts empty so ToString works on a new message and callers can add customers
            // directly.
            this.CustomerMessageList = new List<CustomerMessage>();
        }

        /// <summary>
        /// Gets or sets the customer message list.
        /// </summary>
        /// <value>
        /// The customer message list.
        /// </value>
        public List<CustomerMessage> CustomerMessageList { get; set; }
    }
}
