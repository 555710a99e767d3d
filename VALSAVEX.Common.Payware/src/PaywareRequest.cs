using System;
using System.ComponentModel.Composition;
using System.Linq;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Common.Logging;
using AxisBusinessService.Interfaces.PaymentTerminalServices;
using AxisBusinessService.Model.DataModels;
using VALSAVEX.Common.Payware.RequestObjects;
using Contract = AxisCommonModel.Payware.RequestObjects.Contract;
using Customer = AxisCommonModel.Payware.RequestObjects.Customer;
using VALSAVEX.Common.Payware.ResponseObjects;
using VALSAVEX.Services.Encryption.Client;
using Microsoft.Practices.ServiceLocation;
using SIM;
using Axis.Shared.Common.Enums.Payware;
using Axis.Shared.Interfaces;
using Axis.Shared.Interfaces.Enums;

namespace VALSAVEX.Common.Payware
{
    /// <summary>
    /// The PaywareRequest class is a wrapper object for the payware request.
    /// </summary>
    public class PaywareRequest
    {
        #region Properties
        /// <summary>
        /// The _adminRequest property is returned as a PaywareRequest.
        /// </summary>
        protected RequestObjects.AdminRequest _adminRequest = new RequestObjects.AdminRequest();
        #endregion

        #region Constructor
        /// <summary>
        /// The PaywareRequest constructor takes an AdminHeader object and an AdminBodyHeader object.
        /// </summary>
        /// <param name="adminHeader">The adminHeader parameter is the top AdminHeader object.</param>
        /// <param name="adminBodyHeader">The adminBodyHeader parameter is the middle object within the body object that holds login information.</param>
        public PaywareRequest(AdminHeader adminHeader, AdminBodyHeader adminBodyHeader)
        {
            // The header is set before the body header; both only replace parts of the request
            // built by the field initializer, so a null passed in is stored as is.
            PopulateAdminHeader(adminHeader);
            PopulateAdminBodyHeader(adminBodyHeader);
        }
        #endregion


        #region Methods
        /// <summary>
        /// The Adminrequest has a property called AdminHeader. This property is populated from the adminHeader parameter.
        /// </summary>
        /// <param name="adminHeader">Object type is an AdminHeader</param>
        private void PopulateAdminHeader(AdminHeader adminHeader)
        {
            // Replaces the default AdminHeader created by AdminRequest, so any values set on that
            // default are lost.
            this._adminRequest.AdminHeader = adminHeader;
        }

        /// <summary>
        /// The AdminRequest AdminBody class has a property called HEADER. This property is populated from the adminBodyHeader parameter.
        /// </summary>
        /// <param name="adminBodyHeader">Object type is an AdminBodyHeader</param>
        private void PopulateAdminBodyHeader(AdminBodyHeader adminBodyHeader)
        {
            // This dereferences AdminBody, which AdminRequest always creates, so it cannot throw
            // unless AdminBody was set to null elsewhere.
            this._adminRequest.AdminBody.HEADER = adminBodyHeader;
        }

        /// <summary>
        /// The PopulateCustomerInformation method populates the CUSTOMER object. This customer is the payer.
        /// </summary>
        /// <param name="customer">Customer object type.</param>
        public void PopulateCustomerInformation(Customer customer)
        {
            // DETAIL and RECORD are dereferenced without checks; a null DETAIL or RECORD throws
            // NullReferenceException here.
            this._adminRequest.AdminBody.DETAIL.RECORD.CUSTOMER = customer;
        }

        /// <summary>
        /// The PopulateContractInformation method populates the CONTRACT object.
        /// </summary>
        /// <param name="contract">Contract object type.</param>
        public void PopulateContractInformation(Contract contract)
        {
            // Same chain as the customer step; calling this twice keeps only the last contract.
            this._adminRequest.AdminBody.DETAIL.RECORD.CONTRACT = contract;
        }
        #endregion
    }
}
