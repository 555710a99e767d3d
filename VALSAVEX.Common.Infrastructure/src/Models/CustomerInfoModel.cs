namespace VALSAVEX.Common.Infrastructure.Models
{
    /// <summary>
    /// Customer details that replace the stored customer's in the firearm customer-info dialog.
    /// </summary>
    public class CustomerInfoModel
    {
    }
}
