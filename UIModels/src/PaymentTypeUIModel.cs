/*
 * A plain pair of a nullable payment type ID and its description.
 */
namespace UIModels
{
    public class PaymentTypeUIModel
    {
        public int? PaymentTypeID { get; set; }
        public string PaymentTypeDescription { get; set; }
    }
}
