/*
 * Plain field-only carriers for transaction tax data: one input row per transaction with its rate,
 * tax and price, and two per-rate output totals, one of tax and one of transaction amount.
 */
namespace AxisBusinessService.Accounting.Implementation
{
    public class TransactionInputDTO
    {
        public long TransactionID;
        public int TaxRateID;
        public decimal TaxAmount;
        public decimal PriceCharged;
    }

    class TransactionOutputDTO
    {
        public int TaxRateID;
        public decimal TaxTotal;
    }

    class TransactionTotalOutputDTO
    {
        public int TaxRateID;
        public decimal TransactionTotalPerRate;
    }
}
