/*
 * Two report data providers for receiving, exported under separate contract names and created per
 * request. Each constructor reads the current user context. Initialization then takes the report
 * parameters and uses a ready ReceivingReportModel if one was passed; otherwise it treats an
 * integer parameter as a session ID and loads the invoice or purchase order report through the
 * receiving report service. The purchase order provider also derives column and grid visibility
 * flags that the report reads after Initialization.
 */
using System.ComponentModel.Composition;
using AxisReports.RequestProcessorService.Interfaces;
using System.Linq;
using AxisCommonModel;
using Microsoft.Practices.ServiceLocation;
using AxisReports.Interfaces;
using AxisReports.Model.GeneralParameters;
using AxisReports.Model.Receiving;

namespace AxisReports.DataProvider.Receiving
{
	/// <summary>
	/// 
    /// Data provider for Invoice Report for Receiving module
	/// 
	/// </summary>
	
	[Export(ReportDataProviderType.INVOICE_DATAPROVIDER, typeof(IAxisReportDataProvider))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class InvoiceReportDataProvider : BaseReportDataProvider, IAxisReportDataProvider
	{
		

		public InvoiceReportDataProvider()
		{
			var userContext = Microsoft.Practices.ServiceLocation.ServiceLocator
				.Current.GetInstance<IUserContext>();
			// Cost columns follow the current user's IsProductCost setting.
			this.IsProductCostVisible = userContext.IsProductCost;
		}

        public ReceivingReportModel ReceivingReportModel { get; set; }
		public int UserId { get; set; }
		public string LastName { get; set; }

		public void Initialization(params IAxisReportParameter[] parameters)
		{
			ReceivingReportModel = this.GetParameter<ReceivingReportModel>(parameters);
			// With neither a model nor an integer parameter, ReceivingReportModel stays null.
			if (ReceivingReportModel == null) {
				var parameterExpression = GetParameter<IntegerReportParameter>(parameters);
				if (parameterExpression != null) {
					var receivingSessionID = parameterExpression.Value;
					var service = ServiceLocator.Current.GetInstance<IReceivingReportProcessorService>();
					ReceivingReportModel = service.GetInvoiceReport(receivingSessionID);
				}
			}
		}

		public bool IsProductCostVisible { get; set; }
	}

	[Export(ReportDataProviderType.PURCHASE_ORDER_DATAPROVIDER, typeof(IAxisReportDataProvider))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class PurchaseOrderReportDataProvider : BaseReportDataProvider, IAxisReportDataProvider
	{
		public PurchaseOrderReportDataProvider()
		{
			var userContext = Microsoft.Practices.ServiceLocation.ServiceLocator
				.Current.GetInstance<IUserContext>();
			// Unlike the invoice provider, this one records the current employee's ID and last
			// name.
			this.UserId = userContext.EmployeeID;
			this.LastName = userContext.LastName;
			this.IsProductCostVisible = userContext.IsProductCost;
		}

        public ReceivingReportModel ReceivingReportModel { get; set; }
		public int UserId { get; set; }
		public string LastName { get; set; }

		public void Initialization(params IAxisReportParameter[] parameters)
		{
			ReceivingReportModel = this.GetParameter<ReceivingReportModel>(parameters);
			if (ReceivingReportModel == null) {
				var parameterExpression = GetParameter<IntegerReportParameter>(parameters);
				if (parameterExpression != null) {
					var poSessionID = parameterExpression.Value;
					var service = ServiceLocator.Current.GetInstance<IReceivingReportProcessorService>();
					ReceivingReportModel = service.GetPurchaseOrderReport(poSessionID);
				}
			}

			var visibilityColumnParameter = this.GetParameter<QoHVisibilityColumnParameter>(parameters);

			// The QoH column defaults to visible when no visibility parameter is supplied.
			if (visibilityColumnParameter == null) {
				this.IsQoHVisible = true;
			} else {
				this.IsQoHVisible = visibilityColumnParameter.Value;
			}

			// Each grid is shown only when its list is non-null and has at least one row.
			this.IsFirearmGridVisible = ReceivingReportModel.Firearms != null && ReceivingReportModel.Firearms.Any();
			this.IsSerializedNonFirearmGridVisible = ReceivingReportModel.SerializedNonFirearms != null && ReceivingReportModel.SerializedNonFirearms.Any();
		}

		public bool IsProductCostVisible { get; set; }
		public bool IsFirearmGridVisible { get; set; }
		public bool IsSerializedNonFirearmGridVisible { get; set; }
		public bool IsQoHVisible { get; set; }
	}
}
