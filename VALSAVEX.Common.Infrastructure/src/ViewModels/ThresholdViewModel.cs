/*
 * A dialog view model for editing the KPI thresholds of one ThresholdKeys value. Setting
 * ThresholdKey sets the header to the key's Display name and loads that key's thresholds from the
 * business service. Save writes every loaded threshold back and raises Close. Cancel raises Close
 * with IsCancelled set to true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using AxisBusinessService.Interfaces.KPIServices;
using Axis.Shared.Common.Enums;
using VALSAVEX.Common.Infrastructure.Dialogs;
using AxisCommonModel.Enums;
using VALSAVEX.Common.Infrastructure.MVVMSupport;
using VALSAVEX.Common.Infrastructure.Services;
using Prism.Mvvm;
using UIModels.Reports;

namespace VALSAVEX.Common.Infrastructure.ViewModels
{
	[Export]
	public class ThresholdViewModel : BindableBase, IDialogViewModel
	{
		private ThresholdKeys _thresholdKey;
		private string _headerText;
		private IEnumerable<ThresholdModel> _thresholds;
		private readonly IKPIThresholdBusinessService _thresholdBusinessService;

		public event EventHandler Close;

		public ThresholdKeys ThresholdKey
		{
			get { return _thresholdKey; }
			set
			{
				// Each assignment reloads the thresholds from the service, even when the key is
				// unchanged.
				_thresholdKey = value;
				HeaderText = EnumHelper.GetAttribute<DisplayAttribute>(ThresholdKey).Name;
				QueryThresholds();
			}
		}

		public string HeaderText
		{
			get { return _headerText; }
			private set { SetProperty(ref _headerText, value); }
		}

		public IEnumerable<ThresholdModel> Thresholds
		{
			get { return _thresholds; }
			private set { SetProperty(ref _thresholds, value); }
		}

		public System.Windows.Input.ICommand SaveCommand { get; }

		public System.Windows.Input.ICommand CancelCommand { get; }

		public bool IsCancelled { get; private set; }

		[ImportingConstructor]
		public ThresholdViewModel(IKPIThresholdBusinessService thresholdBusinessService)
		{
			_thresholdBusinessService = thresholdBusinessService;
			// Saving is allowed only when every threshold reports IsValid; this needs ThresholdKey
			// to be set first, because Thresholds stays null until then.
			SaveCommand = new DelegateCommand(Save, CanSave);
			CancelCommand = new DelegateCommand(Cancel);
		}

		public IEnumerable<ThresholdModel> GetThresholds(ThresholdKeys thresholdKey)
		{
			return _thresholdBusinessService.LoadThresholds(thresholdKey);
		}

		private void QueryThresholds()
		{
			Thresholds = GetThresholds(ThresholdKey);
		}

		private bool CanSave()
		{
			return Thresholds.All(threshold => threshold.IsValid);
		}

		private void Save()
		{
			// Every loaded threshold is sent, whether or not it was edited.
			_thresholdBusinessService.AddOrUpdate(Thresholds.ToArray());
			// IsCancelled is set before Close is raised, so Close handlers read the final value.
			IsCancelled = false;
			ExecuteClose();
		}

		private void Cancel()
		{
			IsCancelled = true;
			ExecuteClose();
		}

		private void ExecuteClose()
		{
			Close?.Invoke(this, EventArgs.Empty);
		}
	}
}
