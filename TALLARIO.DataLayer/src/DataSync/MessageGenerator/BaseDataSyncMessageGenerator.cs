/*
 * Base for sync message generators. The constructor reads the company and store IDs from
 * application settings, and the employee name from the user context, once per instance.
 * SetCommonFields stamps these values onto each outgoing message together with the current UTC
 * time.
 */
using System;
using Axis.Shared.Interfaces;
using DradaRex.Common.AxisMessages.Contract;
using Microsoft.Practices.ServiceLocation;

namespace TALLARIO.DataLayer.DataSync.MessageGenerator
{
    public abstract class BaseDataSyncMessageGenerator
    {
        #region Members

        private int _companyID;
        private int _storeID;

        private string _userName = string.Empty;
        #endregion

        #region Constructor

        public BaseDataSyncMessageGenerator()
        {
            var applicationSettings = ServiceLocator.Current.GetInstance<IApplicationSettingsHelper>();
            _companyID = applicationSettings.GetCompanyId();
            _storeID = applicationSettings.GetStoreId();

            // When no user context resolves, the user name stays an empty string rather than null.
            var userContext = ServiceLocator.Current.TryResolve<AxisCommonModel.IUserContext>();

            if (userContext != null)
            {
                _userName = userContext.EmployeeName;
            }
        }
        #endregion

        #region Protected Methods
        protected void SetCommonFields(AxisStoreMessage message)
        {
            message.CompanyID = _companyID;
            message.CompanyStoreID = _storeID;
            message.UserName = _userName;
            message.Timestamp = DateTime.Now.ToUniversalTime();
        }
        #endregion
    }
}
