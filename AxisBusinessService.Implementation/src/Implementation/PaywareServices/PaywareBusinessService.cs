/*
 * Builds a Payware admin ADDON request for one recurring membership member and sends it as XML to
 * a payment terminal. PushDataToPayware calls
 * GetPaywareCustomerInfoFromMembershipMemberRecurringId, which stores the command type in
 * _commandType before it builds the header and body. The private builders read that field, so they
 * rely on this order. The body header carries terminal credentials from the payment terminal
 * configuration. The record holds a customer, a contract or both, chosen by the command type.
 */
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces;
using AxisBusinessService.Interfaces.PaywareServices;
using AxisBusinessService.Interfaces.PaymentTerminalServices;
using AxisBusinessService.Model.DataModels;
using AxisCommonModel.Payware;
using AxisCommonModel.Payware.RequestObjects;
using AxisDataService.Interfaces.PaywareServices;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Interfaces;
using System.ComponentModel.Composition;
using Record = AxisCommonModel.Payware.RequestObjects.Record;

namespace AxisBusinessService.Implementation.PaywareServices
{
    [Export(typeof(IPaywareBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PaywareBusinessService : BusinessServiceBase, IPaywareBusinessService
    {
        /// <summary>
        /// Shared state between the public builder and the private Create methods. NonShared
        /// creation gives each importer its own instance, so the field belongs to one service
        /// object.
        /// </summary>
        private PaywareAddOnCommandType _commandType;

        #region Interface Implementation
        public bool PushDataToPayware(int membershipMemberRecurringId, string decryptedAccountNumber, PaywareAddOnCommandType paywareAddOnCommandType)
        {
            var adminRequest = GetPaywareCustomerInfoFromMembershipMemberRecurringId(membershipMemberRecurringId, paywareAddOnCommandType);
            // Only NewCustomerContract, AddContract and UpdateContract produce a contract. For
            // customer-only commands CONTRACT is null and the account number goes unused.
            if (adminRequest.AdminBody.DETAIL.RECORD.CONTRACT != null)
            {
                // Overwrites the encrypted account number taken from the data model with the
                // decrypted one passed in, before serialization.
                adminRequest.AdminBody.DETAIL.RECORD.CONTRACT.Pri_Account_Number = decryptedAccountNumber;
            }
            string requestString = XmlStringSerializer.Serialize<AdminRequest>(adminRequest);

            IPaywareTerminal paywareTerminal = ServiceLocator.GetInstance<IPaywareTerminal>();
            // The terminal is cleared after ProcessRequest returns, and the success flag it gave
            // is what this method returns.
            bool success = paywareTerminal.ProcessRequest(requestString, true);
            paywareTerminal.Clear();
            return success;
        }

        public AdminRequest GetPaywareCustomerInfoFromMembershipMemberRecurringId(int membershipMemberRecurringId, PaywareAddOnCommandType commandType)
        {
            // Must be set before the initializer below runs, because CreateAdminHeader and the
            // record and contract builders read it instead of taking a parameter.
            _commandType = commandType;
            var paywareDataService = DataServiceUnitOfWork.ResolveDataService<IPaywareDataService>();
            PaywareCustomerInfoModel model = paywareDataService.GetPaywareRequestInfoFromMembershipMemberRecurringID(membershipMemberRecurringId);
            return new AdminRequest()
            {
                AdminHeader = CreateAdminHeader(),
                AdminBody = CreateAdminBody(model)
            };
        }
        #endregion

        #region Private Methods
        private AdminHeader CreateAdminHeader()
        {
            return new AdminHeader()
            {
                RequestType = "IPCRB_ADMIN",
                FunctionType = "ADDON",
                CommandType = EnumUtilities<PaywareAddOnCommandType>.GetDisplayValue(_commandType)
            };
        }
        private AdminBody CreateAdminBody(PaywareCustomerInfoModel model)
        {
            return new AdminBody()
            {
                HEADER = CreateAdminBodyHeader(),
                DETAIL = CreateAdminBodyDetail(model)
            };
        }
        private AdminBodyHeader CreateAdminBodyHeader()
        {
            AdminBodyHeader header = new AdminBodyHeader();
            var paymentTerminalBusinessService = ResolveBusinessService<IPaymentTerminalBusinessService>(true);
            PaymentTerminalModel terminalConfiguration = paymentTerminalBusinessService.GetPaymentTerminalConfiguration();
            // When no terminal configuration is found, the header is still returned, with its
            // client, merchant and user fields left unset.
            if (terminalConfiguration != null)
            {
                header.Client_ID = terminalConfiguration.ClientID;
                header.MERCHANTKEY = terminalConfiguration.MerchantKey;
                header.USERID = terminalConfiguration.UserID;
                header.USERPWD = terminalConfiguration.UserPassword;
            }
            return header;
        }
        private Detail CreateAdminBodyDetail(PaywareCustomerInfoModel model)
        {
            return new Detail()
            {
                RECORD = CreateAdminBodyDetailRecord(model)
            };
        }

        private Record CreateAdminBodyDetailRecord(PaywareCustomerInfoModel model)
        {
            var record = new Record();
            // Example traces: NewCustomerContract fills CUSTOMER and CONTRACT. AddContract fills
            // only CONTRACT. UpdateCustomer fills only CUSTOMER. Any other value returns an empty
            // Record.
            switch (_commandType)
            {
                case PaywareAddOnCommandType.NewCustomerContract:
                    record.CUSTOMER = CreateCustomer(model);
                    record.CONTRACT = CreateContract(model);
                    break;
                case PaywareAddOnCommandType.AddContract:
                case PaywareAddOnCommandType.UpdateContract:
                    record.CONTRACT = CreateContract(model);
                    break;
                case PaywareAddOnCommandType.AddCustomer:
                case PaywareAddOnCommandType.UpdateCustomer:
                    record.CUSTOMER = CreateCustomer(model);
                    break;
            }
            return record;
        }

        private Customer CreateCustomer(PaywareCustomerInfoModel model)
        {
            return new Customer()
            {
                Merchant_Customer_ID = model.MerchantCustomerId,
                Company_Name = model.CompanyName,
                Salutation = model.Salutation,
                First_Name = model.FirstName,
                Last_Name = model.LastName,
                Middle_Initial = model.MiddleInitial,
                Address_1 = model.Address,
                City = model.City,
                State = model.State,
                Zip = model.Zip,
                Pri_Contact = model.PrimaryContact,
                Pri_Phone = model.PrimaryPhone,
                Pri_Email = model.EmailAddress
            };
        }

        private Contract CreateContract(PaywareCustomerInfoModel model)
        {
            var contract = new Contract()
            {
                Merchant_Contract_ID = model.MerchantContractId,
                Pri_Account_Number = model.EncryptedPrimaryAccountNumber,
                Pri_Exp_Month = model.PrimaryExpirationMonth,
                Pri_Exp_Year = model.PrimaryExpirationYear,
                fAlt_Payment = "false"
            };
            // With NewCustomerContract the customer goes in the same record, so the contract omits
            // Merchant_Customer_ID. AddContract and UpdateContract link to an existing customer
            // through that id.
            if (_commandType != PaywareAddOnCommandType.NewCustomerContract)
            {
                contract.Merchant_Customer_ID = model.MerchantCustomerId;
            }
            return contract;
        }
        #endregion
    }
}
