namespace Axis.Shared.Interfaces
{
    /// <summary>
    /// App-wide settings of the running program: the current employee, company and store, and the
    /// switches that decide whether saves run their pre-save steps and send sync messages.
    /// </summary>
    public interface IApplicationSettingsHelper
    {
        int GetEmployeeId();

        int GetCompanyId();

        int GetStoreId();

        bool GetMultiStore();

        void SetSharedPath(string value);

        void SetMultiStore(bool value);

        void SetPremiumCustomer(bool value);

        void SetIsApiEnabled(bool value);

        void SetAutoOrderStatus(int value);

        /// <summary>
        /// When false, saves skip the pre-save operations (audit stamps and the like).
        /// </summary>
        bool ExecutePreSaveOperations { get; set; }

        int BatchSize { get; set; }

        /// <summary>
        /// True when data-sync messages are to be sent on save (multi-store on).
        /// </summary>
        bool SendSyncMessages { get; }

        /// <summary>
        /// True when API sync messages are to be sent on save (API enabled).
        /// </summary>
        bool SendApiSyncMessages { get; }
    }
}
