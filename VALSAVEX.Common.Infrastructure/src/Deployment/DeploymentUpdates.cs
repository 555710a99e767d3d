using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using Dortador.Common.Deployer.Database;
using Dortador.Common.Deployer.Database.Common;
using Dortador.Common.Deployer.Database.Script;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Common.Logging;
using Axis.Shared.Interfaces;
using Axis.WPF.Common.Helpers;
using VALSAVEX.Common.Infrastructure.Properties;
using POSAdminServiceClient.POSAdminServiceReference;

namespace VALSAVEX.Common.Infrastructure.Deployment
{
    /// <summary>
    /// Runs change scripts against the store database, loads the installed store's settings into
    /// the application settings, and then, only on a new deployment, runs the data cleanup and
    /// template copy methods.
    /// </summary>
    public class DeploymentUpdates
    {
        private readonly IApplicationSettingsHelper _applicationSettings;
        public const string CompanyStoreSql = "select CompanyID, CompanyStoreID, DbVersion, BasePath, IsMultistoreEnabled, IsApiEnabled from CompanyStore where IsInstalledStore=1";
        private static readonly AxisSplashScreen.ISplashScreen _splashScreen = SplashScreenFactory.GetSplashScreen();
        private bool _isMultistoreEnabled;
        private bool _isApiEnabled;
        
		private readonly List<DeploymentMethod<Action<DbContext>>> _contextMethods;
		private readonly List<DeploymentMethod<Action>> _nonContextMethods;
        private string _connectionString;
        private string ConnectionString
        {
            get
            {
                // Built once from a fresh entity context and then reused, so every later step
                // talks to the same database.
                if (_connectionString == null)
                {
                    using (var context = new TALLARIOEntities(false))
                    {
                        _connectionString = context.Database.Connection.ConnectionString;
                    }
                }
                return _connectionString;
            }
        }

        public DeploymentUpdates()
        {
            _applicationSettings = Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<IApplicationSettingsHelper>();
			//Add methods that would require additional data setup 
			//The dbcontext will be provided already
			_contextMethods = new List<DeploymentMethod<Action<DbContext>>>()
			    {
					new DeploymentMethod<Action<DbContext>>() {Method = EliminateAttributeDuplicates},
					new DeploymentMethod<Action<DbContext>>() {Method = EliminatePadDuplicateAttributesPerProduct},
			    };

		    //Add methods that do not require dbcontext
			_nonContextMethods = new List<DeploymentMethod<Action>>()
			    {
                    new DeploymentMethod<Action>(){Method = CopyFirearmReceiptTemplateToSharedPath}
			    };
        }

        private void AddApplicationVariables(CompanyStore companyStore)
        {
            _splashScreen.SetStatus("Configuring application variables");
            _applicationSettings.SetPremiumCustomer(false);
            _applicationSettings.SetSharedPath(companyStore.BasePath);
            _applicationSettings.SetMultiStore(_isMultistoreEnabled);
            _applicationSettings.SetIsApiEnabled(_isApiEnabled);

            // Without this key the existing BatchSize is left unchanged. With the key present but
            // unparsable, the value from the TryParse call is assigned anyway.
            if (System.Configuration.ConfigurationManager.AppSettings.AllKeys.Contains(ApplicationSetting.BATCH_SIZE))
            {
                int batchSize;
                System.Configuration.ConfigurationManager.AppSettings[ApplicationSetting.BATCH_SIZE].TryParse(out batchSize);
                _applicationSettings.BatchSize = batchSize;
            }

            SetExchangeParticipantSetting(companyStore);
        }

        /// <summary>
        /// The call is asynchronous, so the status is set later by the completion handler. A
        /// synchronous failure, such as client construction, sets it to -1 right away.
        /// </summary>
        private void SetExchangeParticipantSetting(CompanyStore companyStore)
        {
            try
            {
                // The client stays open until the completion handler runs, which then closes it.
                var client = new Service1Client();
                client.GetAutoOrderStatusCompleted += ClientOnGetAutoOrderStatusCompleted;
                client.GetAutoOrderStatusAsync(companyStore.CompanyID, companyStore.CompanyStoreID);
            }
            catch (System.Exception ex)
            {
                LogManager.WriteException(ex, "Exception Occurred:");
                _applicationSettings.SetAutoOrderStatus(-1);
            }
        }

        /// <summary>
        /// Auto-order status is -1 whenever the service call failed; otherwise it is the service's
        /// result.
        /// </summary>
        private void ClientOnGetAutoOrderStatusCompleted(object sender, GetAutoOrderStatusCompletedEventArgs args)
        {
            var client = sender as Service1Client;
            if (args.Error == null)
            {
                _applicationSettings.SetAutoOrderStatus(args.Result);
                if (client != null) client.Close();
            }
            else
            {
                _applicationSettings.SetAutoOrderStatus(-1);
                LogManager.WriteException(args.Error, "Exception Occurred:");
                if (client != null) client.Abort();
            }
        }

        /// <summary>
        /// Copy the Firearm Receipt Template document from its resource to the shared path if it doesn't exist already.
        /// </summary>
        public static void CopyFirearmReceiptTemplateToSharedPath()
        {
            // Returns quietly when no shared path has been published into the application
            // properties, as a non-string value also yields null here.
            var sharedPath = Application.Current.Properties["SharedPath"] as string;
            if (sharedPath == null) return;

            try
            {
                var subFolder = FirearmReceiptDocument.SubFolder;
                var filename = FirearmReceiptDocument.FilenameTemplate;

                var destPath = Path.Combine(sharedPath, subFolder);
                if (!Directory.Exists(destPath))
                {
                    // Create the directory if it doesn't exist.
                    Directory.CreateDirectory(destPath);
                }

                var destFileName = Path.Combine(destPath, filename);
                // An existing file is never overwritten, so a customized template on the shared
                // path survives later runs.
                if (!File.Exists(destFileName))
                {
                    // Copy document from resource to file system if not exists
                    var bytes = Properties.Resources.TemplateFirearmReceipt;
                    File.WriteAllBytes(destFileName, bytes);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteException(ex, "Exception Occurred:");
            }
        }

        /// <summary>
        /// Eliminates any duplicate Pad Attributes per product. All but one of the active duplicates
        /// for a product and attribute are deactivated.
        /// </summary>
        /// <param name="dbContext"></param>
        public static void EliminatePadDuplicateAttributesPerProduct(DbContext dbContext)
        {
            // Only works against TALLARIOEntities; any other context is a no-op.
            var context = dbContext as TALLARIOEntities;
            if (context == null)
                return;

            //Get all duplicates... first and foremost;
            var duplicatesPerProduct = (from p in context.ProductAttributeDescriptors
                                        where p.Active
                                        group p by new
                                        {
                                            p.ProductID,
                                            p.AttributeID
                                        }
                                           into grp
                                           where grp.Count() > 1
                                           select
                                               new
                                               {
                                                   grp.Key.ProductID,
                                                   grp.Key.AttributeID
                                               }).ToList();

            
			foreach (var productAttributeInfo in duplicatesPerProduct)
            {
                var info = productAttributeInfo;
                // Newest first by UpdateDateTime. The loop below deactivates every row but the
                // last, so the oldest active row is kept. Example: with 3 rows, items 0 and 1 are
                // deactivated and item 2 stays.
                var items = (from p in context.ProductAttributeDescriptors
                             where
                                 p.Active && p.ProductID == info.ProductID && p.AttributeID == info.AttributeID
                             orderby p.UpdateDateTime descending
                             select p).ToList();

                if (items.Count > 1)
                {
                    for (var i = 0; i < items.Count - 1; i++)
                    {
                        items[i].Active = false;    
                    }
                }
                
            }
            // One save for all groups; if it fails, no deactivation is persisted.
            context.SaveChanges();
        }
        
        /// <summary>
        /// This function eliminates any duplicate attributes.  It will update the child records with the duplicate
        /// attribute used by the most active product attributes and deactivate the other duplicates.  The attributes
        /// will be trimmed and updated before any dedup operations are performed.
        /// </summary>
        /// <param name="dbContext">passing an instance of TALLARIOEntities</param>
        public static void EliminateAttributeDuplicates(DbContext dbContext)
        {
            
			var context = dbContext as TALLARIOEntities;
            if (context == null)
                return;

            //Trim all items and do all deduplication off of this...
            var attributes = context.Attributes.Where(n => n.Active).OrderBy(a => a.AttributeName).ToList();
            foreach (var attr in attributes)
                attr.AttributeName = attr.AttributeName.Trim();
            
            // Saved before deduplication, so the trimmed names are persisted even if a later step
            // fails.
            context.SaveChanges(); 
			
			foreach (var attr in attributes)
            {
                var duplicates =
                    attributes.Where(a => a.Active && a.AttributeName.Trim() == attr.AttributeName).ToList();
                if (duplicates.Count <= 1)
                    continue;

                
                // Keeps the duplicate with the most active product attribute descriptors. Ties go
                // to the first one found in name order. If no duplicate has any descriptors,
                // the first one is kept.
                var numberInUse = -1;
                var attrToUse = -1;
                foreach (var attribute in duplicates)
                {
                    var count =
                        context.ProductAttributeDescriptors.Count(pad => (pad.Active && pad.AttributeID == attribute.AttributeID));
                    if (count > numberInUse)
                    {
                        numberInUse = count;
                        attrToUse = attribute.AttributeID;
                    }
                }

                foreach (var attribute in duplicates)
                {
                    if (attribute.AttributeID == attrToUse || !attribute.Active) continue;
                    attribute.Active = false;
                    // Active descriptors on the deactivated attribute are repointed to the kept
                    // one, which can leave several active descriptors per product for the same
                    // attribute.
                    foreach (var cc in context.ProductAttributeDescriptors.Where(pad => (pad.Active && pad.AttributeID == attribute.AttributeID)).ToList())
                    {
                        cc.AttributeID = attrToUse;
                    }
                }
                
                // Saved per name group, so groups already handled stay committed if a later one
                // fails.
                context.SaveChanges();
            }
        }

        /// <summary>
        /// This executes a series of additional methods. Eventually will custom methods related to versioning will 
        /// be resigned to this file and rendered obsolete.  This isn't planned for short term. :(
        /// </summary>
        /// <param name="deploymentStatus"></param>
        private void ExecuteAdditionDeploymnetMethods(DacDeployStatus deploymentStatus)
        {
            //If we're ok, lets execute our context driven methods.
            using (var context = new TALLARIOEntities())
            {
                // Cleanup runs only when the deployer reports NewVersionDeployed; other statuses skip both lists,
                // although a context is still opened.
                if (deploymentStatus == DacDeployStatus.NewVersionDeployed)
                {
                    // Context methods run in list order, so attribute merging happens before the
                    // per-product duplicate cleanup it can produce.
                    _contextMethods.ForEach(dm => dm.Method(context));
                    _nonContextMethods.ForEach(dm => dm.Method());
                }
            }
        }
        
		public void RunDeploymentUpdate(out CompanyStore companyStore)
        {
            int DeployScriptsAttempted;
			//This will only work if the database file is an version 090 or greater.
			var scriptDeployer = new ChangeScriptDeployer(ConnectionString);
            var deploymentStatus = scriptDeployer.DeployScripts(out DeployScriptsAttempted);
            // Must come before the extra methods: the template copy reads the shared path, which
            // is expected to be published during application setup.
            PrepareApplication(out companyStore);
            ExecuteAdditionDeploymnetMethods(deploymentStatus);
        }


        /// <summary>
        /// Once the scripts have executed, query the installed company store and
        /// configure the application variables from it.
        /// </summary>
        public void PrepareApplication(out CompanyStore companyStore)
        {
            // If no row matches, the caller gets a default CompanyStore, and the multistore and
            // API flags keep their previous values.
            companyStore = new CompanyStore();
            using (var connection = new SqlConnection(ConnectionString))
            {
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                UpdateCompanyStore(connection, companyStore);
            }
            AddApplicationVariables(companyStore);
        }
        

        private void UpdateCompanyStore(SqlConnection connection, CompanyStore companyStore)
        {
            var companyStoreCommand = new SqlCommand(CompanyStoreSql, connection);
            using (var dr = companyStoreCommand.ExecuteReader())
            {
                // Every installed-store row overwrites the last one, so with several rows the last
                // row read wins.
                while (dr.Read())
                {
                    // Direct casts throw on a DBNull in these columns.
                    companyStore.CompanyID = (int)dr[0];
                    companyStore.CompanyStoreID = (int)dr[1];
                    companyStore.DbVersion = dr[2].ToString();
                    companyStore.BasePath = dr[3].ToString();
                    _isMultistoreEnabled = (bool)dr[4];
                    _isApiEnabled = (bool)dr[5];
                }
            }
        }
    }
}
