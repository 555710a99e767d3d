/*
 * Converts sales orders and their detail lines into an upload-only SalesOrderBulkMessage for the
 * store manual-sync push. The static constructor registers two AutoMapper maps once: one for the
 * order header, which uses sync keys for the order and customer IDs, and one for detail lines,
 * which uses the product UPC. ConvertToStoreMessage maps each header, stamps it with company,
 * store, user and the current UTC time, then rebuilds its detail list from the entity's own
 * details.
 */
using System;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using AutoMapper;
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Store.StoreMessages.Contract.Messages;
using DradaRex.Store.StoreMessages.Contract.Messages.ManualSync;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.DataSync.Push;
using AxisDataService.Interfaces.EmployeeServices;
using AxisBaseBusinessService.Implementation;
using SalesOrder = TALLARIO.DataLayer.SalesOrder;

namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IEntityToStoreMessageConverter<TALLARIO.DataLayer.SalesOrder>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SalesOrderStoreMessageGenerator : BusinessServiceBase, IEntityToStoreMessageConverter<TALLARIO.DataLayer.SalesOrder>
    {
        private readonly IEmployeeDataService _employeeDataService;

        /// <summary>
        /// Default constructor for use by MEF
        /// </summary>
        /// <param name="employeeDataService"></param>
        [ImportingConstructor]
        public SalesOrderStoreMessageGenerator(IEmployeeDataService employeeDataService)
        {
            _employeeDataService = employeeDataService;
        }

        static SalesOrderStoreMessageGenerator()
        {
            // SalesOrder Mapping
            Mapper.CreateMap<SalesOrder, SalesOrderMessage>()
                .ForMember(dest => dest.SalesOrderId, opt => opt.MapFrom(src => src.DataSyncKey))
                .ForMember(dest => dest.SalesOrderDate, opt => opt.MapFrom(src => src.SalesOrderDate.ToUniversalTime()))
                .ForMember(dest => dest.CustomerId,      opt => opt.MapFrom(src => src.Customer.DataSyncKey))
                .ForMember(dest => dest.BillToCustomerId, opt => opt.MapFrom(src => src.BillToCustomer.DataSyncKey))
                .ForMember(dest => dest.ShipToCustomerId, opt => opt.MapFrom(src => src.ShipToCustomer.DataSyncKey));

            // SalesOrderDetail Mapping
            Mapper.CreateMap<TALLARIO.DataLayer.SalesOrderDetail, global::DradaRex.Store.StoreMessages.Contract.Messages.SalesOrderDetail>()
                .ForMember(dest => dest.ProductUpc, opt => opt.MapFrom(src => src.Product.ProductUPC));                
        }

        public AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<TALLARIO.DataLayer.SalesOrder> entityList, string userName = null)
        {
            if (string.IsNullOrEmpty(userName))
            {
                userName = _employeeDataService.GetEmployeeNameByID(ApplicationSettingsHelper.GetEmployeeId());
            }

            var salesOrderGroupMessage = new SalesOrderBulkMessage { IsUploadOnlySync = true };

            // The loop runs over the entities themselves rather than over mapped messages, so each
            // order's details can be read from its source entity.
            foreach (SalesOrder entity in entityList)
            {
                var salesOrder = Mapper.Map<SalesOrder, SalesOrderMessage>(entity);

                salesOrder.CompanyID = CompanyId;
                salesOrder.CompanyStoreID = StoreId;
                salesOrder.UserName = userName;
                salesOrder.Timestamp = DateTime.Now.ToUniversalTime();

                // Clearing first drops any details the header map may have placed in the list, so
                // each entity detail appears once and is mapped through the detail map. An order
                // with no details is sent with an empty list.
                salesOrder.SalesOrderDetails.Clear();
                foreach (var entityDetail in entity.SalesOrderDetails)
                {
                    var detail = Mapper.Map<TALLARIO.DataLayer.SalesOrderDetail, global::DradaRex.Store.StoreMessages.Contract.Messages.SalesOrderDetail>(entityDetail);
                    salesOrder.SalesOrderDetails.Add(detail);
                }


                salesOrderGroupMessage.SalesOrderMessageList.Add(salesOrder);
            }

            return salesOrderGroupMessage;
        }
    }
}
