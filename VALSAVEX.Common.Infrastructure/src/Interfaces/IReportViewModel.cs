/*
 * View model contract that exposes a Telerik report and its data, with PrepareReport to build it
 * and change notification for binding.
 */
using System.Collections;
using System.ComponentModel;
using Telerik.Reporting;

namespace VALSAVEX.Common.Infrastructure.Interfaces
{
    public interface IReportViewModel : INotifyPropertyChanged
    {
        void PrepareReport();

        Report Report { get; }

        IEnumerable ReportData { get; }
    }
}
