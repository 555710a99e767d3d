/*
 * Turns a purchase order into an order request and sends it through the injected
 * IGearfireOrderingBusinessService. Only active detail lines are included. Each line's product is
 * mapped to the vendor part number through the product vendor cross reference, and that part
 * number must parse as an integer. A line with no cross reference or a non-numeric part number
 * throws before anything is sent.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Collections.Generic;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.Interfaces.PurchaseOrderServices.Submit;
using AxisBusinessService.Model.GearfireApi;
using AxisDataService.Interfaces.Product;

namespace AxisBusinessService.Implementation.PurchaseOrderServices.Submit
{
    [Export(typeof(ISubmitPurchaseOrderViaGearfire))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SubmitPurchaseOrderViaGearfire : BusinessServiceBase, ISubmitPurchaseOrderViaGearfire
    {
            /// <summary>
            /// Supplied by MEF through the importing constructor.
            /// </summary>
            private readonly IGearfireOrderingBusinessService _service;

            [ImportingConstructor]
            public SubmitPurchaseOrderViaGearfire(IGearfireOrderingBusinessService service)
            {
                _service = service;
            }

            public GearfireSubmitOrderParseResponse SubmitPurchaseOrder(PurchaseOrder purchaseOrder)
            {
                var request = GetOutgoingData(purchaseOrder);
                // The request is fully built, and its data access handle disposed, before the
                // service is called.
                return _service.SubmitOrder(request);
            }

            private GearfireOrderRequestBody GetOutgoingData(PurchaseOrder purchaseOrder)
            {
                using (ServiceDataAccessHandle)
                {
                    var productVendorService = DataServiceUnitOfWork.ResolveDataService<IProductVendorDataService>();
                    var request = new GearfireOrderRequestBody
                    {
                        products = new List<GearfireOrderProduct>(),
                        po_number = purchaseOrder.PurchaseOrderNumber
                    };

                    // Inactive lines are left out of the request.
                    var productDetails = purchaseOrder.PurchaseOrderDetails.Where(x => x.Active);

                    foreach (var detail in productDetails)
                    {
                        var xref = productVendorService.GetProductVendorCrossReference(detail.ProductID,
                            purchaseOrder.VendorID);
                        if (xref == null)
                        {
                            throw new Exception(String.Format("Unable to locate a vendor part number for UPC: {0}",
                                detail.UPC));
                        }
                        int vendorPartNumber;
                        // Int32.TryParse accepts, for example, "00123" as 123, while "A123" fails
                        // and throws.
                        if (!Int32.TryParse(xref.VendorPartNumber, out vendorPartNumber))
                        {
                            throw new Exception(
                                String.Format("Vendor Part Number {0} does not match Gearfire's numeric only format.",
                                    xref.VendorPartNumber));
                        }
                        request.products.Add(new GearfireOrderProduct()
                        {
                            product_id = vendorPartNumber,
                            quantity = detail.QtyOrdered
                        });
                    }
                    return request;
                }
            }
        }
}
