/*
 * Reads and updates scheduled service rows as ScheduledServiceModel objects. Each public method
 * opens its own TALLARIOEntities context, and the read methods share the projection in
 * GetScheduledServiceModels, finishing their query before the context is disposed. The listing
 * hides the "MultistoreMessaging" job unless multi-store is enabled. An update that finds its job
 * saves the new active flag and cron schedule, then sends a SchedulerUpdateMessage naming that
 * job.
 */
using System.ComponentModel.Composition;
using System.Linq;
using Microsoft.Practices.ServiceLocation;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.SchedulerServices;
using TALLARIO.DataLayer;
using System.Collections.Generic;
using TALLARIO.DataLayer.Helpers;
using AxisBusinessService.Model.Setup;
using Axis.SignalR.Messages;
using Axis.SignalR.Client.Interfaces;
using System.Linq.Expressions;
using Axis.Shared.Interfaces;

namespace AxisBusinessService.Implementation.SchedulerServices
{
    [Export (typeof (ISchedulerBusinessService))]
    [PartCreationPolicy (CreationPolicy.NonShared)]
    public class SchedulerBusinessService : BusinessServiceBase, ISchedulerBusinessService
    {
        /// <summary>
        /// Read once when each instance is created, through the global service locator.
        /// </summary>
        readonly bool _isMultiStore = Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<IApplicationSettingsHelper>().GetMultiStore();

        /// <summary>
        /// Retrieves a schedule model by job key or null if job key is not found. 
        /// </summary>
        /// <param name="jobKey"></param>
        /// <returns></returns>
        public ScheduledServiceModel GetCronSchedule(string jobKey)
        {
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                // FirstOrDefault runs inside the using block, so the query executes before
                // disposal; an unknown key gives null, and this lookup does not apply the
                // multi-store filter.
                return GetScheduledServiceModels(context).FirstOrDefault(x => x.JobKey == jobKey);
            }
        }

        /// <summary>
        /// Retrieves a list of scheduled services from the datastore as a model.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ScheduledServiceModel> GetScheduledServices()
        {
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                // ToList runs the query before the context is disposed; with multi-store off, the
                // "MultistoreMessaging" job is left out and every other job is returned.
                return GetScheduledServiceModels(context).Where((x => _isMultiStore || x.JobKey != "MultistoreMessaging")).ToList();
            }
        }

        private IQueryable<ScheduledServiceModel> GetScheduledServiceModels(TALLARIOEntities context)
        {
            // The projection stays an IQueryable, so filters that callers add become part of the
            // database query.
            return context.ScheduledServices.Select(service => new ScheduledServiceModel
            {
                Active = service.Active,
                JobKey = service.JobKey,
                ServiceName = service.ServiceName,
                CronSchedule = service.CronSchedule,
                CanEdit = service.CanEdit,
                CanDeactivate = service.CanDeactivate,
                RecurrencePattern = service.RecurrencePattern
            });
        }

        /// <summary>
        /// Pushes a new CRON pattern onto the service identified by the model JobKey
        /// </summary>
        /// <param name="model"></param>
        public void UpdateScheduledService(ScheduledServiceModel model)
        {
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                ScheduledService scheduledService = context.ScheduledServices
                    .FirstOrDefault(service => service.JobKey == model.JobKey);
                // An unknown job key returns without saving and without sending a message.
                if (scheduledService == null)
                {
                    return;
                }
                scheduledService.Active = model.Active;
                scheduledService.CronSchedule = model.CronSchedule;
                // UpdateCommonFields is called before SaveChanges, so whatever it sets is saved
                // together with the new schedule.
                scheduledService.UpdateCommonFields();
                context.SaveChanges();
                // The message is sent only after SaveChanges returns; if the save throws, no
                // message goes out.
                var multiStoreMessageClient = ServiceLocator.GetInstance<INotificationMessageClient>();
                multiStoreMessageClient.SendMessage(
                    new SchedulerUpdateMessage {JobName = scheduledService.JobKey});
            }
        }
    }
}
