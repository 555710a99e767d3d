/*
 * Extends the model's context with construction, connection-string loading, a custom save pipeline
 * and a few metadata and server helpers. The parameterless and bool constructors get their
 * connection string from GetConnectionString. That method reads the config entry once, decrypts it
 * unless it already starts with "metadata", and caches the result. SaveChanges writes entity
 * changes first without accepting them, then collects audit records and, when settings allow,
 * data-sync messages from the still-pending tracker state. It then accepts the changes, sends each
 * message, and saves PCIAudit rows in a second save. Static fields hold the timeout, the sync flag
 * and the message transporter for all instances.
 */
namespace TALLARIO.DataLayer
{
    using global::DradaRex.Common.AxisMessages.Contract;
    using global::DradaRex.Store.StoreMessageTransporter;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data.Entity;
    using System.ComponentModel.Composition;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.SqlServer;
    using System.Runtime.Caching;
    using System.Configuration;
    using VALSAVEX.Services.Encryption.Client;
    using System.Text.RegularExpressions;

    using Axis.Shared.Interfaces;
    using Microsoft.Practices.ServiceLocation;
    using Axis.Shared.Common.Logging;

    using AxisBaseDataLayer;
    using System.Data.Entity.Core.Metadata.Edm;
    using Axis.Enterprise.DIContainer;
    using Axis.Enterprise.DIContainer.Types;
    using Microsoft.Practices.Unity;
    using global::DradaRex.Common.AxisMessagingProcessor.Contract;

    public partial class TALLARIOEntities : BaseDBContext, IDbContext
    {
        #region Constructors

        /// <summary>
        /// Runs once per application domain, before the first instance or static member is used, so
        /// both dependency-injection setups are in place before any context is built.
        /// </summary>
        static TALLARIOEntities()
        {
            // Touching the SQL Server provider singleton makes this assembly reference and load
            // the Entity Framework SQL Server provider before any context exists.
            var sqlProviderServices = SqlProviderServices.Instance;
            AxisDataLayerDiInitialize.Instance.InitializeComponent();
            StoreMessageTransportorDiInitialize.Instance.InitializeComponent();
        }

        private static bool _isTimeoutInitialized = false;

        /// <summary>
        /// Unity picks this constructor when it resolves the context, and it always applies the
        /// 30-second timeout.
        /// </summary>
        [InjectionConstructor]
        public TALLARIOEntities()
            : base(GetConnectionString())
        {
            SetCommandTimeout();
        }

        /// <summary>
        /// With false, Database.CommandTimeout is not set on this instance, so the provider's
        /// default timeout applies to its commands.
        /// </summary>
        public TALLARIOEntities(bool isSetTimeOut)
            : base(GetConnectionString())
        {
            if (isSetTimeOut)
            {
                SetCommandTimeout();
            }
        }

        /// <summary>
        /// Shared by every instance. Once any instance runs SetCommandTimeout it holds 30, even
        /// while other instances were built with isSetTimeOut false.
        /// </summary>
        protected static int? _commandTimeoutInSeconds = null;

        private static bool? _sendSyncMessages = null;

        /// <summary>
        /// Resolved lazily and cached in the static field. If no settings helper can be resolved,
        /// the field stays null, so every later read tries again and returns false. Once a value is
        /// cached it does not change for the rest of the process.
        /// </summary>
        private bool SendSyncMessages
        {
            get
            {
                if (!_sendSyncMessages.HasValue)
                {
                    var settings = ResolveApplicationSettingsHelper();
                    if (settings != null)
                    {
                        // Either setting being true turns syncing on; for example,
                        // SendSyncMessages false and SendApiSyncMessages true caches true.
                        _sendSyncMessages = settings.SendSyncMessages || settings.SendApiSyncMessages;
                    }
                }
                return _sendSyncMessages.HasValue ? _sendSyncMessages.Value : false;
            }
        }

        private void SetCommandTimeout()
        {
            _commandTimeoutInSeconds = 30;
            this.Database.CommandTimeout = _commandTimeoutInSeconds;
        }

        /// <summary>
        /// Any resolution exception is logged and becomes null, so a resolution failure only leaves
        /// syncing off rather than failing the save that asked.
        /// </summary>
        private IApplicationSettingsHelper ResolveApplicationSettingsHelper()
        {
            try
            {
                return ServiceLocator.Current.TryResolve<IApplicationSettingsHelper>();
            }
            catch (Exception ex)
            {
                LogManager.WriteException(ex, "Exception Occurred:");
                return null;
            }
        }

        /// <summary>
        /// MEF exports this method as a Func&lt;string&gt;, so parts importing that contract get
        /// the same cached connection string.
        /// </summary>
        [Export(typeof(Func<string>))]
        public static string GetConnectionString()
        {
            ObjectCache cache = MemoryCache.Default;

            // MemoryCache.Default is shared by the whole process, so the config read and
            // decryption normally happen once; the value is read again only if the entry is no
            // longer in the cache.
            if (cache.Contains("connectionString"))
            {
                return cache["connectionString"] as string;
            }

            // Throws NullReferenceException when no "TALLARIOEntities" entry exists in the config
            // file.
            string connectionString = ConfigurationManager.ConnectionStrings["TALLARIOEntities"].ConnectionString;

            // A value already in plain Entity Framework form, starting with "metadata", is cached
            // and returned as is; any other value is treated as encrypted.
            if (connectionString.StartsWith("metadata"))
            {
                cache["connectionString"] = connectionString;
                return connectionString;
            }

            var encryptionClient = new EncryptionClient();

            // Only the decrypted text is cached, so later calls skip the encryption client; if
            // Decrypt throws, nothing is cached and the next call tries again.
            string decryptedConnectionString = encryptionClient.Decrypt(connectionString);

            cache["connectionString"] = decryptedConnectionString;

            return decryptedConnectionString;
        }

        /// <summary>
        /// Uses the given string as is, with no cache lookup, no decryption and no command timeout.
        /// </summary>
        public TALLARIOEntities(string connectionSting)
            : base(connectionSting)
        { }

        /// <summary>
        /// StoreWins overwrites the entity's current values with the database row, dropping unsaved
        /// edits to its scalar properties. LoadProperty then fills the AccountingSplitEntries
        /// navigation by name. The entity must be tracked by this context for both calls.
        /// </summary>
        public void LoadSplitEntries(AccountingEntry ace)
        {
            ((IObjectContextAdapter)this).ObjectContext.Refresh(RefreshMode.StoreWins, ace);
            ((IObjectContextAdapter)this).ObjectContext.LoadProperty(ace, "AccountingSplitEntries");
        }

        #endregion Constructors

        #region Generic Entity handling

        public EntityState GetEntityState<TEntity>(TEntity entity) where TEntity : class
        {
            return this.Entry(entity).State;
        }

        public void SetEntityState<TEntity>(TEntity entity, EntityState state) where TEntity : class
        {
            this.Entry(entity).State = state;
        }

        public IDbSet<TEntity> GetDbSet<TEntity>() where TEntity : class
        {
            return this.Set<TEntity>();
        }

        /// <summary>
        /// Builds an ObjectSet only to read its EntitySet metadata; no query is sent.
        /// </summary>
        public EntitySet GetEntitySet<TEntity>() where TEntity : class
        {
            return ((IObjectContextAdapter)this).ObjectContext.CreateObjectSet<TEntity>().EntitySet;
        }

        /// <summary>
        /// Captures the text between "FROM " and the last " AS" on a line of the SELECT generated
        /// for the whole set. For FROM [dbo].[Accounts] AS [Extent1] it returns [dbo].[Accounts],
        /// schema and brackets included. With no match it returns an empty string.
        /// </summary>
        public string GetTableName<TEntity>() where TEntity : class
        {
            string sql = ((IObjectContextAdapter)this).ObjectContext.CreateObjectSet<TEntity>().ToTraceString();
            Regex regex = new Regex("FROM (?<table>.*) AS");
            Match match = regex.Match(sql);

            return match.Groups["table"].Value;
        }

        public DateTime GetCurrentServerDateTime()
        {
            // One round trip asks the server for its clock, so the time follows the server's clock
            // and time zone rather than the client's.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteStoreQuery<DateTime>("Select GetDate()").First();
        }

        #endregion Generic Entity handling

        private IMessageTransporter MessageTransporter
        {
            get
            {
                // Resolved on the first access from any instance and kept in a static field, so
                // all contexts then send through one transporter of type POS_DESKTOP_STORE_SERVER.
                return _messageTransporter ?? (_messageTransporter = DorveTroLocator.GetInstance<IMessageTransporter>(MessageTransporterType.POS_DESKTOP_STORE_SERVER));
            }
        }

        private static IMessageTransporter _messageTransporter;

        /// <summary>
        /// Sets the flag for the length of one save so that save skips its default updates. The
        /// flag is reset even if SaveChanges throws, so later saves on this instance are not
        /// affected.
        /// </summary>
        public int SaveChangesWithoutUpdates()
        {
            IsSaveWithoutDefaultUpdates = true;
            try
            {
                return SaveChanges();
            }
            finally
            {
                IsSaveWithoutDefaultUpdates = false;
            }
        }

        /// <summary>
        /// In this class it is raised only by SaveChangesWithoutUpdates and lowered again in that
        /// method's finally block.
        /// </summary>
        public bool IsSaveWithoutDefaultUpdates = false;

        /// <summary>
        /// Saves in two steps. The first writes entity changes with SaveOptions.None, so entries
        /// still show as added, modified or deleted while audits and sync items are gathered;
        /// AcceptAllChanges comes after. The return value is the count from that first save only.
        /// For example, 3 changed entities with 2 audited column changes return 3 and then add 2
        /// PCIAudit rows.
        /// </summary>
        public override int SaveChanges()
        {
            var auditChanges = new List<EntityFrameworkHelper.AuditableMods>();

            // Runs before anything is written, so any changes it makes to tracked entities go out
            // with the first save.
            EntityFrameworkHelper.PreSaveOperations(this);

            // add/update all entities
            var returnValue = ((IObjectContextAdapter)this).ObjectContext.SaveChanges(SaveOptions.None);

            // Read after the write but before AcceptAllChanges, while each entry still carries its
            // pending state and original values.
            auditChanges = EntityFrameworkHelper.GetEntityAudits(this);

            IList<AxisStoreMessage> dataSyncMessages = new List<AxisStoreMessage>();
            // With syncing off the message list stays empty and the send loop below does nothing.
            if (SendSyncMessages)
            {
                var dataSyncParser = new DataSync.DbContextParser();
                dataSyncMessages = dataSyncParser.GetDataSyncItems(this);
            }

            ((IObjectContextAdapter)this).ObjectContext.AcceptAllChanges();

            // Messages are sent only after the entity data has been written. A send failure is
            // logged, so the audit rows below are still written.
            foreach (var message in dataSyncMessages)
            {
                try
                {
                    MessageTransporter.SendMessage(message);
                }
                catch (Exception ex)
                {
                    LogManager.WriteException(ex, "Exception Occurred:");
                }
            }

            //write out audit logs here!!!
            if (auditChanges.Count > 0)
            {
                // Each audit record becomes one PCIAudit entity, with its fields copied across one
                // to one.
                auditChanges.ForEach(m =>
                {
                    this.PCIAudit.Add(new PCIAudit
                    {
                        AuditActionTypeId = m.ActionType,
                        ColumnName = m.ColumnName,
                        NewValue = m.NewValue,
                        OldValue = m.OldValue,
                        RecordID = m.RecordId,
                        StoreID = m.StoreId,
                        TableName = m.TableName,
                        UpdateDateTime = m.UpdateDateTime,
                        UpdateMachineName = m.UpdateMachineName,
                        UpdateUserID = m.UpdateUserId
                    });
                });
            }

            // Calling the base implementation rather than this override keeps the audit rows from
            // being audited again or turned into sync messages. It runs even when no audit rows
            // were added. If it fails, the first save has already completed.
            base.SaveChanges();

            return returnValue;
        }

        /// <summary>
        /// Loads the assembly holding TaxesPerAuthorityItem into the metadata workspace so result
        /// rows can map to that type, then runs the import TaxesPerAuthority. A null argument
        /// becomes a typed null parameter, so all four parameters are always sent. The returned
        /// ObjectResult can be enumerated only once.
        /// </summary>
        public virtual ObjectResult<TaxesPerAuthorityItem> TaxesPerAuthority(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, Nullable<int> companyID, Nullable<int> storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(TaxesPerAuthorityItem).Assembly);

            ObjectParameter startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(global::System.DateTime));

            ObjectParameter endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(global::System.DateTime));

            ObjectParameter companyIDParameter = companyID.HasValue ?
                new ObjectParameter("CompanyID", companyID) :
                new ObjectParameter("CompanyID", typeof(int));

            ObjectParameter storeIDParameter = storeID.HasValue ?
                new ObjectParameter("StoreID", storeID) :
                new ObjectParameter("StoreID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TaxesPerAuthorityItem>("TaxesPerAuthority", startDateParameter, endDateParameter, companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// Same pattern for the import DailyInfoReportItems. GetDailyInfoReportItems in the model
        /// part calls a differently named import with the same parameters and result type.
        /// </summary>
        public virtual ObjectResult<DailyInfoReportItem> DailyInfoReportItems(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, Nullable<int> companyID, Nullable<int> storeID)
        {
            ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace.LoadFromAssembly(typeof(DailyInfoReportItem).Assembly);

            ObjectParameter startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(global::System.DateTime));

            ObjectParameter endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(global::System.DateTime));

            ObjectParameter companyIDParameter = companyID.HasValue ?
                new ObjectParameter("CompanyID", companyID) :
                new ObjectParameter("CompanyID", typeof(int));

            ObjectParameter storeIDParameter = storeID.HasValue ?
                new ObjectParameter("StoreID", storeID) :
                new ObjectParameter("StoreID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<DailyInfoReportItem>("DailyInfoReportItems", startDateParameter, endDateParameter, companyIDParameter, storeIDParameter);
        }

        /// <summary>
        /// Inside LINQ to Entities the body never runs, because DbFunction maps the call to the
        /// model function ConvertToDecimal in TALLARIOModel and it is translated into the query.
        /// Calling it directly in memory throws.
        /// </summary>
        [DbFunction("TALLARIOModel", "ConvertToDecimal")]
        public static decimal ConvertToDecimal(string value)
        {
            throw new InvalidOperationException("Only valid when used as part of a LINQ query.");
        }

        #region IDbContext

        /// <summary>
        /// These explicit interface members forward to the base context, so code holding IDbContext
        /// sees the same state entries, configuration and database object as code holding the
        /// class.
        /// </summary>
        IList<ObjectStateEntry> IDbContext.GetObjectEntriesByState<T>(EntityState state)
        {
            return base.GetObjectEntriesByState<T>(state);
        }

        System.Data.Entity.Infrastructure.DbContextConfiguration IDbContext.Configuration
        {
            get { return base.Configuration; }
        }

        System.Data.Entity.Database IDbContext.Database
        {
            get { return base.Database; }
        }

        #endregion IDbContext
    }
}
