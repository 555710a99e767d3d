/*
 * The grid layout dialog of a report's data grid: the user names a saved layout and chooses to
 * load it ("Select"), save the current one under that name ("Save") or go back to the grid's
 * default ("Clear"). The choice is left in order (null when the dialog was closed) and the name in
 * CustomName; InfragisticsViewModel.ReportCustomization acts on both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.MVVMSupport;
using VALSAVEX.Common.Infrastructure.Services;

namespace VALSAVEX.Common.Infrastructure.Dialogs
{
    public class DGUserCustomsViewModel : ViewModelBase, IDialogViewModel
    {
        public DGUserCustomsViewModel(string xamlName)
        {
            using (var context = new TALLARIOEntities())
            {
                CustomNames = context.CustomReports
                    .Where(cr => cr.Active && cr.XAMLName == xamlName && cr.EmployeeID == _employeeSettings.EmployeeId)
                    .Select(cr => cr.CustomName)
                    .ToList();
            }

            SelectCommand = new DelegateCommand(() => Choose("Select"), () => CustomNames.Contains(CustomName));
            SaveCommand = new DelegateCommand(() => Choose("Save"), () => !string.IsNullOrWhiteSpace(CustomName));
            ClearCommand = new DelegateCommand(() => Choose("Clear"));
            CloseCommand = new DelegateCommand(() => Choose(null));
        }

        public event EventHandler Close;

        /// <summary>
        /// "Select", "Save", "Clear", or null when the dialog was closed without a choice.
        /// </summary>
        public string order { get; private set; }

        public string CustomName { get; set; }

        /// <summary>
        /// The names of the layouts the current employee saved for this grid.
        /// </summary>
        public List<string> CustomNames { get; }

        public ICommand SelectCommand { get; }
        public ICommand SaveCommand { get; }
        public ICommand ClearCommand { get; }
        public ICommand CloseCommand { get; }

        private void Choose(string choice)
        {
            order = choice;
            Close?.Invoke(this, EventArgs.Empty);
        }
    }
}
