/*
 * Static helpers for Infragistics XamDataGrid screens. ExportEnded opens an exported file with the
 * program registered for it. ReportCustomization shows a dialog whose result clears the grid's
 * layout, saves it as a named custom report for the current employee, or loads a saved one back
 * into the grid. The settings services are resolved once, when the class is first used, and are
 * read on each call.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using Microsoft.Practices.ServiceLocation;
using TALLARIO.DataLayer;
using Infragistics.Windows.DataPresenter;
using Axis.Shared.Common.Logging;
using FenveNor.Services.Core.Configuration;
using VALSAVEX.Common.Infrastructure.Services;
using VALSAVEX.Common.Infrastructure.Dialogs;

namespace VALSAVEX.Common.Infrastructure.ViewModels
{
    /// <summary>
    /// Description: This class contains basic methods that execute corresponding Infragistic events.
    /// </summary>
    public static class InfragisticsViewModel
    {
        // Limiting is to a readonly property so that a dependency on it is not taken for each instance of this class
        private static readonly IEmployeeSettings _employeeSettings = ServiceLocator.Current.GetInstance<IEmployeeSettings>();
        private static readonly ICompanyStoreSettings _companyStoreSettings = ServiceLocator.Current.GetInstance<ICompanyStoreSettings>();

        #region "Methods"

		/// <summary>
		/// Only FileName is set, so the shell opens the file with its associated program. Any
		/// failure, such as a missing file, is logged and not rethrown.
		/// </summary>
		public static void ExportEnded(string excelFileName)
		{
			try
			{
				//It's better to use Microsoft excel, but user can change it as they need though
				var exportExcelObj = new System.Diagnostics.Process
					{
						StartInfo = { FileName = excelFileName }
					};

				exportExcelObj.Start();
			}
			catch (Exception except)
			{
				LogManager.WriteException(except, "Exception Occurred:");
			}
		}

		/// <summary>
		/// The callback runs after the dialog closes, and dialog.order selects the action; a null
		/// order does nothing.
		/// </summary>
		public static void ReportCustomization(XamDataGrid dataGrid, IDialogService dialogService, string xamlName)
		{
			var dialog = new DGUserCustomsViewModel(xamlName);

			dialogService.ShowModalDialog(dialog, () =>
			{
				if (dialog.order == null)
					return;

				// Each value is tested separately, but an order matches only one of "Clear",
				// "Save" and "Select".
				if (dialog.order.Equals("Clear"))
				{
					dataGrid.ClearCustomizations(CustomizationType.All);
				}

				if (dialog.order.Equals("Save"))
				{
					using (var context = new TALLARIOEntities())
					{
						// Reports are keyed by XAML name, custom name and employee among active
						// rows. SingleOrDefault throws if more than one row matches.
						var existingReport = context.CustomReports.SingleOrDefault(cr => cr.Active && cr.XAMLName == xamlName && cr.CustomName == dialog.CustomName && cr.EmployeeID == _employeeSettings.EmployeeId);

						if (existingReport != null)
						{
							existingReport.CustomXML = dataGrid.SaveCustomizations();
							existingReport.UpdateUserID = _employeeSettings.EmployeeId;
							// Update stamps use local machine time and the machine name, not
							// server time.
							existingReport.UpdateDateTime = DateTime.Now;
							existingReport.UpdateMachineName = Environment.MachineName;
						}
						else
						{
							var newReport = new CustomReport
							{
								CompanyID = _companyStoreSettings.CompanyId,
								StoreID = _companyStoreSettings.StoreId,
								EmployeeID = _employeeSettings.EmployeeId,
								XAMLName = xamlName,
								CustomName = dialog.CustomName,
								CustomXML = dataGrid.SaveCustomizations(),
								UpdateUserID = _employeeSettings.EmployeeId,
								UpdateDateTime = DateTime.Now,
								UpdateMachineName = Environment.MachineName,
								Active = true
							};

							context.CustomReports.Add(newReport);
						}

						context.SaveChanges();
					}
				}

				// A name that has no stored report leaves the grid unchanged.
				if (dialog.order.Equals("Select"))
				{
					using (var context = new TALLARIOEntities())
					{
						var selectedReport = context.CustomReports.SingleOrDefault(cr => cr.Active && cr.XAMLName == xamlName && cr.CustomName == dialog.CustomName && cr.EmployeeID == _employeeSettings.EmployeeId);

						if (selectedReport != null)
						{
							dataGrid.LoadCustomizations(selectedReport.CustomXML);
						}
					}
				}
			});
		}

        #endregion
    }
}
