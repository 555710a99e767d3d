/*
 * Registers AutoMapper string conversions and type maps that turn Excel import rows, whose cells
 * arrive as strings, into business and UI models. InitializeTranslators writes to the static
 * Mapper configuration, so it must run before any Mapper.Map call for these type pairs. AutoMapper
 * applies the string converters to matching members while it maps these types.
 */
using System;
using AutoMapper;
using AxisBusinessService.Model.InventoryManagement;
using AxisCommonModel;
using Axis.Shared.Common.Helpers;
using AxisBusinessService.Model.PurchaseOrderModel;
using PurchaseOrderModel = AxisBusinessService.Model.PurchaseOrderModel;

namespace AxisBusinessService.Excel.Model
{
    public static class ModelTranslators
    {
        public static void InitializeTranslators()
        {
            // Convert.ToInt32 returns 0 for null and throws FormatException for non-numeric text.
            Mapper.CreateMap<string, int>().ConvertUsing(new Func<string, int>(Convert.ToInt32));
            Mapper.CreateMap<string, int?>().ConvertUsing(new NullableIntTypeConverter());
            Mapper.CreateMap<string, decimal?>().ConvertUsing(new NullableDecimalTypeConverter());
            // Two converters are registered for string to decimal; the second one removes "$" and
            // "," before parsing.
            Mapper.CreateMap<string, decimal>().ConvertUsing(new Func<string, decimal>(Convert.ToDecimal));
            Mapper.CreateMap<string, decimal>().ConvertUsing(ConvertMoneyStringToDecimal);
            // Only an exact "Y" maps to true; "y", "Yes" and a blank cell all map to false.
            Mapper.CreateMap<string, bool>().ConvertUsing(ConvertToBoolean);

            // Maps a PhysicalCount object into an InventoryGroupProductModel object
            Mapper.CreateMap<PhysicalCount, AxisBusinessService.InventoryManagement.Model.InventoryGroupProductModel>()
                  .ForMember(x => x.ValueOnHand, opt => opt.Ignore());

            // Maps a PhysicalCount object into an InventoryCountModel object
            Mapper.CreateMap<PhysicalCount, InventoryCountModel>();

            // Maps ProductImport object into UI object
            Mapper.CreateMap<ProductImport, UIModels.ProductImportUIModel>();
            // Maps VendorImport object into UI object
            Mapper.CreateMap<VendorImport, UIModels.VendorImportUIModel>();
            
            // Maps the Excel Customer Import Object to the CustomerBusinessModel
            Mapper.CreateMap<CustomerImport, Axis.Shared.Models.CustomerBusinessModel>();

            // Maps Firearm Import Object to the UIModels Firearm Object (UIModels.BoundBookImport)
            Mapper.CreateMap<FirearmImport, UIModels.BoundBookImport>();

            // Maps this UIModels to a business object
            Mapper.CreateMap<UIModels.BoundBookImport, AxisBusinessService.Model.Firearms.BoundBookItemModel>();

            // Maps the GiftCardImport to the UI model
            Mapper.CreateMap<GiftCardImport, UIModels.Reports.GiftCardListReportUIModel>();

            // A blank or non-integer Quantity leaves i at 0 instead of throwing; e.g. "12" gives
            // 12 and "abc" gives 0. A blank UnitCost gives null, and any other text goes through
            // GenericsHelper.ConvertTo.
            Mapper.CreateMap<ReceivingPurchaseOrderImport, CreatePurchaseOrderDetailInfo>()
                .ConvertUsing(a =>
                {
                    var i = 0;
                    int.TryParse(a.Quantity, out i);
                    var po = new CreatePurchaseOrderDetailInfo()
                    {
                        UPC = a.Upc,
                        QtyToOrder = i,
                        PurchaseOrderNumber = a.PurchaseOrderNumber,
                        UnitCost = string.IsNullOrEmpty(a.UnitCost)? null : GenericsHelper.ConvertTo<decimal?>(a.UnitCost)
                    };
                    return po;
                });

            // Purchasing PO Import
            Mapper.CreateMap<PurchasingPurchaseOrderImport, PurchaseOrderModel.PurchasingPOImportModel>().ConvertUsing(ppoi =>
                                                                                                 new PurchaseOrderModel.PurchasingPOImportModel()
                                                                                                     {
                                                                                                         UPC = ppoi.UPC,
                                                                                                         Quantity = Int32.Parse(ppoi.Quantity)
                                                                                                     }
                                                                                                     );
        }


        /// <summary>
        /// Removes every "$" and "," and then parses with Decimal.Parse; e.g. "$1,250.75" gives
        /// 1250.75. Any other symbol or text throws FormatException.
        /// </summary>
        private static decimal ConvertMoneyStringToDecimal(string value)
        {
            return Decimal.Parse(value.Replace("$", "").Replace(",", ""));
        }

        private static bool ConvertToBoolean(string value)
        {
            return value == "Y";
        }


        /// <summary>
        /// Maps a blank or whitespace-only cell to null and passes any other text to
        /// GenericsHelper.ConvertTo&lt;int&gt;.
        /// </summary>
        public class NullableIntTypeConverter : ITypeConverter<string, int?>
        {
            int? ITypeConverter<string, int?>.Convert(ResolutionContext context)
            {
                if (string.IsNullOrWhiteSpace(context.SourceValue.ToString()))
                    return null;

                return GenericsHelper.ConvertTo<int>(context.SourceValue.ToString());
            }
        }

        /// <summary>
        /// Works like NullableIntTypeConverter, but converts to decimal.
        /// </summary>
        public class NullableDecimalTypeConverter : ITypeConverter<string, decimal?>
        {
            decimal? ITypeConverter<string, decimal?>.Convert(ResolutionContext context)
            {
                if (string.IsNullOrWhiteSpace(context.SourceValue.ToString()))
                    return null;

                return GenericsHelper.ConvertTo<decimal>(context.SourceValue.ToString());
            }
        }

    }
}
