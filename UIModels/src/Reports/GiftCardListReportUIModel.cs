namespace UIModels.Reports
{
    /// <summary>
    /// One gift card row of the gift card list, as read from a gift card import sheet.
    /// </summary>
    public class GiftCardListReportUIModel
    {
        public string GiftCardNumber { get; set; }

        public string CurrentBalance { get; set; }
    }
}
