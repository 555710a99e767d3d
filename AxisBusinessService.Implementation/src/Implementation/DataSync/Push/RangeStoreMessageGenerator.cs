/*
 * Maps range records to range messages in one bulk message marked upload-only, adding reservation
 * prices from a reserved product. The static constructor registers the map once. The conversion
 * resolves a user name and looks up the weapon-reservation product once per call. It then copies
 * that product's price and web price onto every range, along with company, store, user and time.
 */
using AutoMapper;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.DataSync.Push;
using AxisConstantLibrary.Enums;
using AxisDataService.Interfaces.EmployeeServices;
using AxisDataService.Interfaces.Product;
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Store.StoreMessages.Contract.Messages;
using DradaRex.Store.StoreMessages.Contract.Messages.ManualSync;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IEntityToStoreMessageConverter<TALLARIO.DataLayer.Range>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class RangeStoreMessageGenerator : BusinessServiceBase, IEntityToStoreMessageConverter<TALLARIO.DataLayer.Range>
    {
        private readonly IEmployeeDataService _employeeDataService;

        [ImportingConstructor]
        public RangeStoreMessageGenerator(IEmployeeDataService employeeDataService)
        {
            _employeeDataService = employeeDataService;
        }

        static RangeStoreMessageGenerator()
        {
            // RangeAddress comes from RANGEADDR; other members map by matching name.
            Mapper.CreateMap<TALLARIO.DataLayer.Range, RangeMessage>()
                .ForMember(dest => dest.RangeAddress, opt => opt.MapFrom(src => src.RANGEADDR));
        }

        public AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<TALLARIO.DataLayer.Range> entityList, string userName = null)
        {
            if (string.IsNullOrEmpty(userName))
            {
                // Null or empty falls back to the configured employee's name, looked up once per
                // call.
                userName = _employeeDataService.GetEmployeeNameByID(ApplicationSettingsHelper.GetEmployeeId());
            }
            var message = new RangeBulkMessage { IsUploadOnlySync = true };

            // Each range gets zero when no reserved product is found.
            decimal reservationPrice = 0;
            decimal webPrice = 0;

            // One lookup serves the whole batch. With a reserved product priced 25.00 and
            // web-priced 20.00, each range message carries 25.00 and 20.00; with none, both stay
            // 0.
            var reservedProduct = ResolveDataService<IProductDataService>().GetReservedProduct(ReservedProductID.WeaponReservation);
            if (reservedProduct != null)
            {
                reservationPrice = reservedProduct.Price;
                webPrice = reservedProduct.WebPrice;
            }

            // Each record is mapped as the loop enumerates it, and then its prices and stamps are
            // overwritten.
            foreach (var rangeData in entityList.Select(Mapper.Map<TALLARIO.DataLayer.Range, RangeMessage>))
            {
                rangeData.ReservationPrice = reservationPrice;
                rangeData.WebPrice = webPrice;
                rangeData.CompanyID = CompanyId;
                rangeData.CompanyStoreID = StoreId;
                rangeData.UserName = userName;
                rangeData.Timestamp = DateTime.Now.ToUniversalTime(); 
                message.RangeMessageList.Add(rangeData);
            }

            return message;
        }
    }
}
