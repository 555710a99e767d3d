/*
 * Keeps app-wide settings as name/value pairs in the WPF Application.Current.Properties
 * dictionary, with typed get and set pairs for each ApplicationSetting key, while employee,
 * company and store IDs come from injected settings objects. Values are stored as plain objects
 * and read back by turning them into a string and parsing that to the requested type. A setting
 * written with one type can therefore be read as another that parses from the same text. As a
 * shared MEF part, one instance serves every importer in the container.
 */
using FenveNor.Services.Core.Configuration;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Interfaces;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Windows;

namespace Axis.WPF.Common.Helpers
{
    [Export(typeof(IApplicationSettingsHelper))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class ApplicationSettingsHelper : IApplicationSettingsHelper
    {
        #region Fields

        private readonly IEmployeeSettings _employeeSettings;
        private readonly ICompanyStoreSettings _companyStoreSettings;

        #endregion

        [ImportingConstructor]
        public ApplicationSettingsHelper(ICompanyStoreSettings companyStoreSettings, IEmployeeSettings employeeSettings)
        {
            _companyStoreSettings = companyStoreSettings;
            _employeeSettings = employeeSettings;
            // Pre-save operations run unless a caller turns them off; BatchSize starts at 0.
            ExecutePreSaveOperations = true;
        }

        [System.Obsolete("Inject IEmployeeSettings and use EmployeeId property")]
        public int GetEmployeeId()
        {
            return _employeeSettings.EmployeeId;
        }

        /// <summary>
        /// Get emnployee id of manager (supevisor). If not set - gets emploee Id of current employee.
        /// </summary>
        /// <returns>Supervisor or currentemployee Employee Id</returns>
        public int GetManagerId()
        {
            var managerId = this.GetApplicationSetting<int>(ApplicationSetting.MANAGER_ID);

            // A missing, unparsable or non-positive manager ID falls back to the current employee:
            // unset reads as 0, so the employee ID is returned.
            return managerId > 0 ? managerId : this._employeeSettings.EmployeeId;
        }

        [System.Obsolete("Inject ICompanyStoreSettings and use CompanyID property")]
        public int GetCompanyId()
        {
            return _companyStoreSettings.CompanyId;
        }

        [System.Obsolete("Inject ICompanyStoreSettings and use Store property")]
        public int GetStoreId()
        {
            return _companyStoreSettings.StoreId;
        }

        public string GetSharedPath()
        {
            return this.GetApplicationSetting<string>(ApplicationSetting.SHAREDPATH);
        }

        public bool GetPremiumCustomer()
        {
            return this.GetApplicationSetting<bool>(ApplicationSetting.PREMIUMCUSTOMER);
        }

        public bool GetMultiStore()
        {
            return this.GetApplicationSetting<bool>(ApplicationSetting.MULTISTORE);
        }

        public bool GetIsElevatedPermissions()
        {
            return this.GetApplicationSetting<bool>(ApplicationSetting.ISELEVATEDPERMISSIONS);
        }

        public void SetSharedPath(string value)
        {
            SetApplicationSetting(ApplicationSetting.SHAREDPATH, value);
        }

        public void SetMultiStore(bool value)
        {
            SetApplicationSetting(ApplicationSetting.MULTISTORE, value);
        }

        public void SetPremiumCustomer(bool value)
        {
            SetApplicationSetting(ApplicationSetting.PREMIUMCUSTOMER, value);
        }

        public void SetIsElevatedPermissions(bool value)
        {
            SetApplicationSetting(ApplicationSetting.ISELEVATEDPERMISSIONS, value);
        }

        public int? GetCommandTimeout()
        {
            // A nullable type, so an unset or unparsable timeout reads as null rather than 0.
            return this.GetApplicationSetting<int?>(ApplicationSetting.COMMAND_TIMEOUT_SECONDS);
        }

        public void SetCommandTimeout(int value)
        {
            SetApplicationSetting(ApplicationSetting.COMMAND_TIMEOUT_SECONDS, value);
        }

        private T GetApplicationSetting<T>(string settingName)
        {
            T setting;

            // Any missing piece (no running Application, absent key, null value, text that does
            // not parse) gives default(T): 0, false or null.
            if (Application.Current != null &&
                Application.Current.Properties.Contains(settingName) &&
                Application.Current.Properties[settingName] != null &&
                Application.Current.Properties[settingName].ToString().TryParse(out setting))
            {
                return setting;
            }

            return default(T);
        }

        private void SetApplicationSetting(string settingName, object value)
        {
            // The dictionary's Add rejects an existing key, so the old entry is removed first.
            // Unlike the getter, this assumes Application.Current exists.
            if (Application.Current.Properties.Contains(settingName))
            {
                Application.Current.Properties.Remove(settingName);
            }

            Application.Current.Properties.Add(settingName, value);
        }

        public int GetAutoOrderStatus()
        {
            return this.GetApplicationSetting<int>(ApplicationSetting.AUTOORDER_STATUS);
        }

        public void SetAutoOrderStatus(int value)
        {
            SetApplicationSetting(ApplicationSetting.AUTOORDER_STATUS, value);
        }

        public bool ExecutePreSaveOperations { get; set; }

        public int BatchSize { get; set; }

        /// <summary>
        /// Sync messages are sent exactly when the multi-store setting is on.
        /// </summary>
        public bool SendSyncMessages { get { return this.GetMultiStore(); } }

        #region Api scheduler

        public void SetIsApiEnabled(bool value)
        {
            SetApplicationSetting(ApplicationSetting.ISAPIENABLED, value);
        }

        public bool GetIsApiEnabled()
        {
            return GetApplicationSetting<bool>(ApplicationSetting.ISAPIENABLED);
        }

        /// <summary>
        /// API sync messages follow the API-enabled flag in the same way.
        /// </summary>
        public bool SendApiSyncMessages { get { return GetIsApiEnabled(); } }

        #endregion

        public string GetRootProductImageUrl
        {
            get
            {
                var rootUrl = GetApplicationSetting<string>(ApplicationSetting.ROOT_PRODUCT_IMAGE_URL);

                // Once cached in the application properties, the URL is returned without reading
                // the config again.
                if (rootUrl != null)
                {
                    return rootUrl;
                }

                // First use copies the config value under the same key into the properties; if the
                // config key is absent, null is stored and the config is read again on the next
                // call.
                rootUrl = ConfigurationManager.AppSettings[ApplicationSetting.ROOT_PRODUCT_IMAGE_URL];
            
                SetApplicationSetting(ApplicationSetting.ROOT_PRODUCT_IMAGE_URL, rootUrl);
            
                return rootUrl;
            }
        }
    }
}
