/*
 * Keeps a local copy of portal bulletins and reports which of them a user has not yet seen.
 * CheckForBulletinUpdates uses the newest stored LastUpdated as a watermark, asks the remote
 * portal service for bulletins changed since then, and upserts the reply by PortalBulletinID.
 * GetBulletins returns the bulletins active right now, newest first. CheckForNewUpdatesForUser
 * compares bulletin LastUpdated values with the employee's previous Register login. Each method
 * opens and disposes its own TALLARIOEntities context, so no tracked entities are shared between
 * calls.
 */
using System;
using System.Linq;
using System.ComponentModel.Composition;
using FenveNor.Services.Core.Configuration;
using AxisBusinessService.Interfaces.Common;
using System.Collections.Generic;
using System.Data.Entity;
using Axis.Shared.Common.Helpers;
using TALLARIO.DataLayer;
using AxisBusinessService.Model.Common;

namespace AxisBusinessService.Implementation.Common
{
    [Export(typeof(IPortalBusinessService))]
    public class PortalBusinessService : IPortalBusinessService
    {
        private readonly IEmployeeSettings _employeeSettings;
        private readonly IEmployeeSettings _companyStoreSettings;

        [ImportingConstructor]
        public PortalBusinessService(IEmployeeSettings employeeSettings, IEmployeeSettings companyStoreSettings)
        {
            _employeeSettings = employeeSettings;
            _companyStoreSettings = companyStoreSettings;
        }

        public bool CheckForNewUpdatesForUser()
        {
            using (var context = new TALLARIOEntities())
            {
                int employee = _employeeSettings.EmployeeId;
                // The code orders this employee's Register logins newest first, skips the newest
                // one and takes the one before it. For example, logins at 08:00 and 13:00 give a
                // cutoff of 08:00. With zero or one such login the cutoff is DateTime.MinValue, so
                // every active bulletin counts as new.
                DateTime lastUserLoginTime = context.LoginTracking.Where(x => x.EmployeeID == employee && x.LoggedInTime != null && x.ApplicationType == (int)AxisConstantLibrary.Enums.ApplicationEnum.Register).OrderByDescending(x => x.LoggedInTime).Skip(1).FirstOrDefault()?.LoggedInTime ?? DateTime.MinValue;
                // A bulletin is active when now lies inside StartDate..EndDate, with both ends
                // included, and it counts as new when LastUpdated is at or after the cutoff.
                return context.Bulletins.Any(x => x.StartDate <= DateTime.Now && x.EndDate >= DateTime.Now && x.LastUpdated >= lastUserLoginTime);
            }
        }

        public IEnumerable<Bulletin> GetBulletins()
        {
            using (var context = new TALLARIOEntities())
            {
                // ToList runs the query before the context is disposed, so callers get loaded
                // objects rather than a query against a closed context.
                return context.Bulletins.Where(x => x.StartDate <= DateTime.Now && x.EndDate >= DateTime.Now).OrderByDescending(x => x.LastUpdated).ToList();
            }
        }

        public void CheckForBulletinUpdates()
        {
            // The watermark is read outside the try, so a database error here reaches the caller
            // instead of being logged and swallowed. It is null when no bulletins are stored yet.
            var lastUpdated = GetLastUpdatedDateTime();
            try
            {
                using (var client = new POSAdminServiceClient.AxisPortalService.AxisPortalServiceClient())
                {
                    // CheckForBulletins (Checks for new bulletins)
                    var response = client.CheckForBulletins(new POSAdminServiceClient.AxisPortalService.CheckForBulletinsRequest
                    {
                        LastUpdated = lastUpdated
                    });

                    // Save new bulletins
                    if (response != null && response.Bulletins.Any())
                    {
                        using (var context = new TALLARIOEntities())
                        {
                            foreach (var posBulletin in response.Bulletins)
                            {
                                // The upsert is keyed on PortalBulletinID. An unknown ID creates
                                // and adds a new row. A known ID has every field below overwritten
                                // with the portal's values.
                                var bulletin = context.Bulletins.FirstOrDefault(bull => bull.PortalBulletinID == posBulletin.PortalBulletinID);
                                if (bulletin == null)
                                {
                                    bulletin = new Bulletin { PortalBulletinID = posBulletin.PortalBulletinID };
                                    context.Bulletins.Add(bulletin);
                                }
                                bulletin.Title = posBulletin.Title;
                                bulletin.Description = posBulletin.Description;
                                bulletin.StartDate = posBulletin.StartDate;
                                bulletin.EndDate = posBulletin.EndDate;
                                bulletin.IconFileName = posBulletin.IconFileName;
                                bulletin.IconImage = posBulletin.IconImage;
                                bulletin.URL = posBulletin.URL;
                                bulletin.URLText = posBulletin.URLText;
                                bulletin.LastUpdated = posBulletin.LastUpdated;
                            }
                            // One SaveChanges covers the whole batch, so the inserts and updates
                            // from this response are saved together.
                            context.SaveChanges();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // If something went wrong just ignore it
                Axis.Shared.Common.Logging.LogManager.WriteException(ex, $@"Error with the checking for Portal Updates. Exception: {ex} Stack Trace: {ex.StackTrace}");
            }
        }

        private DateTime? GetLastUpdatedDateTime()
        {
            using (var context = new TALLARIOEntities())
            {
                if (context.Bulletins.Any())
                {
                    // This returns the largest stored LastUpdated. The Any check above is needed
                    // because First throws on an empty table.
                    return context.Bulletins.Select(x => x.LastUpdated).OrderByDescending(x => x).First();
                }
                return null;
            }
        }
    }
}
