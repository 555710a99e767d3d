/*
 * Base for grid view models that also feed a Telerik report of a fixed type. The constructor
 * resolves the company and store details through the service locator and creates the report
 * instance. PrepareReport then copies those details and the current user into report parameters.
 * Setting Data raises a change notification for ReportData, so anything bound to the report source
 * sees the new rows.
 */
using System.Collections;
using Axis.WPF.Common;
using Axis.WPF.Common.Helpers;
using AxisBusinessService.Interfaces.ReportServices;
using AxisCommonModel;
using AxisCommonModel.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using VALSAVEX.Common.Infrastructure.Interfaces;
using Microsoft.Practices.ServiceLocation;
using UIRequestProcessorService.Interfaces;
using Telerik.Reporting;

namespace VALSAVEX.Common.Infrastructure
{
    public abstract class ReportViewModel<TReportModel, TReportType> : GridViewModel<TReportModel>, IReportViewModel
        where TReportModel : class
        where TReportType : Report, new()
    {
        private Report _report;
        private IReportBusinessService _reportBusinessService;

        public Report Report
        {
            get { return _report; }
            set { SetProperty(ref _report, value); }
        }

        protected CompanyStoreModel CompanyStoreModel { get; set; }

        public override ObservableCollection<TReportModel> Data
        {
            get { return _data; }
            protected set
            {
                _data = value;
                // Notifies ReportData rather than Data, so subclasses that override ReportData are
                // still refreshed when the rows change.
                OnPropertyChanged(() => ReportData);
            }
        }

        public virtual IEnumerable ReportData
        {
            get { return _data; }
        }

        /// <summary>
        /// Using a property proxy because ServiceLocator.Current is null at constructor time.
        /// </summary>
        public IReportBusinessService ReportBusinessService
        {
            // Resolved on first access and reused on every later access.
            get { return _reportBusinessService ?? (_reportBusinessService = ServiceLocator.Current.GetInstance<IReportBusinessService>()); }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        protected ReportViewModel()
        {
            var compStore = ServiceLocator.Current.GetInstance<ICompanyStoreRequestProcessorService>();
            CompanyStoreModel = compStore.GetCompanyStoreDetails();
            // The new() constraint lets the base create the concrete report, and the Report setter
            // raises a property change for it.
            Report = new TReportType();
        }

        public virtual void PrepareReport()
        {
            SetParameter("CompanyName", CompanyStoreModel.CompanyName);
            SetParameter("StoreName", CompanyStoreModel.StoreName);
            SetParameter("UserID", UserContext.UserName);
            // Formats the name as last name, comma, first name, each part trimmed. A null part
            // becomes empty, so a missing last name gives ", " followed by the first name.
            SetParameter("Employee", $"{UserContext.LastName?.Trim()}, {UserContext.FirstName?.Trim()}");
        }

        protected void SetParameter(string parameterName, object value)
        {
            Report.SetParameter(parameterName, value);
        }
    }
}
