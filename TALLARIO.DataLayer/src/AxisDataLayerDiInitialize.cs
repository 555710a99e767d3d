#region Using

using Axis.Enterprise.DIContainer;
using TALLARIO.DataLayer.DataSync.MessageGenerator;
using AxisBaseDataLayer;
#endregion
namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Initializes the DataLayer's Dependency Injection (Di) Container.
    /// Registers all dependency injection mappings for the DataLayer
    /// Uses singleton pattern to return an instance of this class.
    /// </summary>
    public class AxisDataLayerDiInitialize : BaseDiComponentInitialize
    {
        #region Constructor

        static IDiComponentInitialization _instance = null;
        /// <summary>
        /// Private so that the same instance is always used.
        /// </summary>
        private AxisDataLayerDiInitialize() { }

        /// <summary>
        /// Only allow our Di Component to be created with this property
        /// </summary>
        public static IDiComponentInitialization Instance
        {
            get
            {
                // The instance is built on first access only; every later call returns that same
                // object.
                if (_instance == null)
                {
                    _instance = new AxisDataLayerDiInitialize();
                }

                return _instance;
            }
        }
        #endregion

        protected override void RegisterTypes()
        {
            // This is the unnamed default mapping for the context provider.
            DorveTroLocator.RegisterType<IDbContextProvider, TallaRioEntitiesContextProvider>();

            // All three generators share one interface, so callers must resolve them by these
            // exact names: "Common", "StoreSpecific" or "MembershipMember".
            DorveTroLocator.RegisterType<IDataSyncMessageGenerator, CommonProductDataSyncMessageGenerator>("Common");
            DorveTroLocator.RegisterType<IDataSyncMessageGenerator, StoreSpecificProductDataSyncMessageGenerator>("StoreSpecific");
            DorveTroLocator.RegisterType<IDataSyncMessageGenerator, MembershipMemberDataSyncMessageGenerator>("MembershipMember");
        }
    }
}
