/*
 * Declares a product-detail dialog view model seeded with a vendor and a product, either by UPC or
 * by id. Its outcome comes back through ProductVendorModelResult and IsCanceled. SetVendor takes
 * an int, although VendorID is exposed as a long.
 */
using VALSAVEX.Common.Infrastructure.Models;
using VALSAVEX.Common.Infrastructure.Services;

namespace VALSAVEX.Common.Infrastructure.Interfaces.InventoryManagement
{
  public interface IAddProductDetailViewModel : IDialogViewModel
  {
    long ProductID { get; }
    long VendorID { get; }
    void SetVendor(int vendorID);
    void SetProduct(string productUPC);
    void SetProduct(long productId, bool makeInactiveProductActive);
    IProductVendorModel ProductVendorModelResult { get; set; }
    bool IsCanceled { get; set; }
  }
}
