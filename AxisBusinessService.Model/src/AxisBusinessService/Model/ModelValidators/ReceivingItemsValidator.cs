/*
 * Column-by-column validation for receiving item rows. GetError clears the caller's error and
 * warning lists. It runs the cost and price checks, then the quantity checks, and joins the
 * strings they return. Each check adds every message to errors or warnings but returns only the
 * last message it assigned. The returned text can therefore be a warning even when an error was
 * also recorded.
 */
namespace AxisBusinessService.Model.ModelValidators
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using AxisBusinessService.Model;

    public class ReceivingItemsValidator
    {
        /// <summary>
        /// Validate ReceivingItem or all derivatives
        /// </summary>
        /// <param name="columnName">name of the property to check the value of</param>
        /// <param name="item">ReceivingItem object to get the value from</param>
        public static string GetError(string columnName, object item, List<string> errors, List<string> warnings)
        {
            // Both lists are cleared first, so they hold only the findings for this column. The
            // caller owns them, and they must not be null.
            errors.Clear();
            warnings.Clear();
            var errorData = new StringBuilder();
            // A non-matching item becomes null here. GetCostError reads item members for cost and
            // price columns without a null check, so those columns need an
            // IValidatableReceivingItem.
            errorData.Append(GetCostError(columnName, item as IValidatableReceivingItem, errors, warnings));
            errorData.Append(GetQtyError(columnName, item as IValidatableReceivingItem, errors, warnings));
            // StringBuilder.Append ignores a null string, so the result is empty when neither
            // check produced a message.
            return errorData.ToString();
        }

        private static string GetQtyError(string columnName, IValidatableReceivingItem item, List<string> errors, List<string> warnings)
        {
            string error = null;

            // The "as" test limits this check to items that also implement
            // IValidatableInvoicedItem. Example: 12 invoiced against 10 received is an error.
            if (columnName == "QtyInvoiced" && item as IValidatableInvoicedItem != null)
            {
                var invoicedItem = item as IValidatableInvoicedItem;
                if (invoicedItem.QtyInvoiced > invoicedItem.QtyReceived)
                {
                    error = @"Qty Invoiced can not be greater than Qty Received.";
                    errors.Add(error);
                }
            }

            if (columnName == "QtyReceived" && item as IValidatableReceivedItem != null)
            {
                var receivedItem = item as IValidatableReceivedItem;
                // Zero and negative received quantities are both errors. Example: QtyReceived 0
                // fails.
                if (receivedItem.QtyReceived < 1)
                {
                    error = @"Qty Received can not be 0 or less.";
                    errors.Add(error);
                }
            }

            // Only the last message is returned, and null means no message.
            return error;
        }

        private static string GetCostError(string columnName, IValidatableReceivingItem item, List<string> errors, List<string> warnings)
        {
            string error = null;

            // Check for errors
            if ((columnName == "ReceivedCost" || columnName == "InvoiceCost") && (item.Cost < 0))
            {
                error = @"Enter a valid value for Unit Cost.";
                errors.Add(error);
            }

            // Check for warnings
            if (columnName == "ReceivedCost" || columnName == "InvoiceCost")
            {
                if (item.Cost == 0)
                {
                    error = @"Unit Cost is 0";
                    warnings.Add(error);
                }

                // Example: LastCost 2.00 with Cost 2.50 adds a warning.
                if (item.LastCost < item.Cost)
                {
                    error = @"Unit Cost is greater than Last Cost";
                    warnings.Add(error);
                }
            }
            else if (columnName == "Price")
            {
                // A negative price is an error, and the price-versus-cost warning below is checked
                // as well.
                if (item.Price < 0m)
                {
                    error = @"Enter a valid value for Price.";
                    errors.Add(error);
                }

                // Example: Price -1 with Cost 0 records one error and one warning, and the
                // returned text is the warning.
                if (item.Price < item.Cost)
                {
                    error = "Price is less than Unit cost.";
                    warnings.Add(error);
                }
            }

            // The return value is whichever message was assigned last, so a warning can replace an
            // error here while the error stays in the errors list.
            return error;
        }
    }
}
