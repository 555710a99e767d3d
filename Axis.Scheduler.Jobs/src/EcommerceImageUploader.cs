/*
 * Each run resolves the e-commerce image upload service and calls its upload once. Any exception
 * it throws leaves ExecuteJob uncaught.
 */
using AxisBusinessService.Interfaces.ProductServices;
using Axis.Scheduler.Core;
using Microsoft.Practices.ServiceLocation;
using Quartz;

namespace Axis.Scheduler.Jobs.Jobs
{
    /// <summary>
    /// Quartz keeps runs of this job definition from overlapping.
    /// </summary>
    [DisallowConcurrentExecution]
    public class EcommerceImageUploader : JobBase
    {
        protected override string JobName
        {
            get { return "Ecommerce Image Uploader"; }
        }

        public override void ExecuteJob(IJobExecutionContext jobContext)
        {
            ServiceLocator.Current.GetInstance<IEcommerceImageUploaderService>().UploadImages();
        }
    }
}
