/*
 * Base for report data providers: the constructor resolves the company report service to copy
 * company and store names and stamps the generation date and time, and GetParameter picks a typed
 * parameter out of the array a report passes in.
 */
using System;
using AxisReports.RequestProcessorService.Interfaces;
using System.Linq;
using Microsoft.Practices.ServiceLocation;
using AxisReports.Interfaces;

namespace AxisReports.DataProvider
{
    public class BaseReportDataProvider
    {
		public string GeneratedReportDate { get; private set; }
		public string GeneratedReportTime { get; private set; }
		public string CompanyName { get; set; }
		public string StoreName { get; set; }
        public BaseReportDataProvider()
        {
			// Resolved through the global ServiceLocator, so the locator must be configured before
			// any provider is constructed.
			var service = ServiceLocator.Current.GetInstance<ICompanyReportProcessorService>();
			var model= service.GetCompanyDetails();

			this.CompanyName = model.CompanyName;
			this.StoreName = model.StoreName;
			// One timestamp feeds both the date and time strings so they agree.
			var currentTime = DateTime.Now;

			this.GeneratedReportDate = Axis.Shared.Common.Helpers.DateUtilities.FormatDateMMDDYYYY(currentTime);
			this.GeneratedReportTime= Axis.Shared.Common.Helpers.DateUtilities.FormatTime(currentTime);
		}

		/// <summary>
		/// General method which encapsulates the logic of finding the specified report parameter input by consumer.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="parameters"></param>
		/// <returns></returns>
		public T GetParameter<T>(IAxisReportParameter[] parameters)
		{
			if (parameters != null && parameters.Any())
			{
				// Matches the exact runtime type only, so a subclass of T or an interface T is
				// never found; the first match wins.
				var parameter = parameters.FirstOrDefault(x => x.GetType() == typeof(T));


                if (parameter != null)
                {
                    return (T)(object)parameter;
                }
			}

            // Null for reference types when the array is null, empty or has no match.
            return default(T);
		}
	}
}
