/*
 * Receiving-line interfaces: a shared base gives price, a get-only cost and a nullable last cost.
 * Invoiced lines add an optional received quantity, and received lines add a required one.
 */
namespace AxisBusinessService.Model.ModelValidators
{
    public interface IValidatableReceivingItem
    {
        decimal Price { get; set; }
        decimal Cost { get; }
        decimal? LastCost { get; set; }
    }

    public interface IValidatableInvoicedItem : IValidatableReceivingItem
    {
        int QtyInvoiced { get; set; }

        int? QtyReceived { get; set; }
    }

    public interface IValidatableReceivedItem : IValidatableReceivingItem
    {
        int QtyReceived { get; set; }
    }
}
