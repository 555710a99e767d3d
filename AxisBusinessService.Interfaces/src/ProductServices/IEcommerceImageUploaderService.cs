namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Uploads the store's new product images to its cloud storage.
    /// </summary>
    public interface IEcommerceImageUploaderService
    {
        /// <summary>
        /// Uploads the product images changed since the last run.
        /// </summary>
        void UploadImages();
    }
}
