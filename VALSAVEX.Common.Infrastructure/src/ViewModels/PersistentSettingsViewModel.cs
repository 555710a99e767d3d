/*
 * A view model for named grid layouts, stored as serialized settings strings under a persistence
 * key. The list shown always offers a "(Default Grid Layout)" entry that cannot be deleted.
 * Setting PersistenceKey, or changing IsDefaultLayoutStored, reloads the list from the database.
 * Save adds or updates a row by key and trimmed description, then reloads the list and selects
 * that row again. Delete asks for confirmation, then removes both the row and its list entry. MEF
 * creates a separate instance for each import.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Windows.Input;
using TALLARIO.DataLayer;
using AxisCommonModel.InventoryManagement;
using Axis.Shared.Common.Helpers;
using Axis.WPF.Common.Interfaces.ViewModels;
using VALSAVEX.Common.Infrastructure.MVVMSupport;
using VALSAVEX.Common.Infrastructure.Resources;

namespace VALSAVEX.Common.Infrastructure.ViewModels
{
	[Export(typeof (IPersistentSettingsViewModel)), PartCreationPolicy(CreationPolicy.NonShared)]
	public class PersistentSettingsViewModel : ViewModelBase, IPersistentSettingsViewModel
	{
		#region Fields

		private string _persistenceKey;

		/// <summary>
		/// When true, the default layout may itself be saved as a stored row instead of appearing
		/// only as a placeholder.
		/// </summary>
		private bool _isDefaultLayoutStored;

		private string _selectedDescription;

		private ICommand _saveCommand;

		private ICommand _deleteCommand;

		private ObservableCollection<PersistentSettingsModel> _persistentSettings;

		#endregion

		#region Properties

		public string DefaultDescription
		{
			get { return "(Default Grid Layout)"; }
		}

		/// <summary>
		/// Every assignment runs a database query, even when the value is the same.
		/// </summary>
		public string PersistenceKey
		{
			get { return _persistenceKey; }
			set
			{
				_persistenceKey = value;
				QueryData();
			}
		}

		public bool IsDefaultLayoutStored
		{
			get { return _isDefaultLayoutStored; }
			set
			{
				if (value != _isDefaultLayoutStored)
				{
					_isDefaultLayoutStored = value;
					QueryData();
				}
			}
		}

		public string SelectedDescription
		{
			get { return _selectedDescription; }
			set
			{
				// Null is ignored, so a binding that clears the selection keeps the last
				// description; an empty string is accepted and disables saving.
				if (value == null) return;
				_selectedDescription = value;
				OnPropertyChanged(() => SelectedDescription);
				OnPropertyChanged(() => CanSave);
			}
		}

		public bool CanSave
		{
			get
			{
				// Whitespace-only descriptions never save. The default name saves only when
				// IsDefaultLayoutStored is true; for example, "(Default Grid Layout) " trims to
				// the default name and is rejected otherwise.
				return !string.IsNullOrWhiteSpace(_selectedDescription) &&
				       (IsDefaultLayoutStored || _selectedDescription.Trim() != DefaultDescription);
			}
		}

		public ICommand SaveCommand
		{
			// The command parameter is the serialized layout to store; the can-execute check
			// ignores it.
			get { return _saveCommand ?? (_saveCommand = new DelegateCommand<string>(Save, s => CanSave)); }
		}

		public ICommand DeleteCommand
		{
			// Rows named as the default have CanDelete set to false, so they cannot be deleted
			// through this command.
			get { return _deleteCommand ?? (_deleteCommand = new DelegateCommand<PersistentSettingsModel>(VerifyDelete, model => model != null && model.CanDelete)); }
		}

		public ObservableCollection<PersistentSettingsModel> PersistentSettings
		{
			get { return _persistentSettings; }
			set
			{
				_persistentSettings = value;
				OnPropertyChanged(() => PersistentSettings);
			}
		}

		#endregion

		public PersistentSettingsViewModel()
		{
			// The description is set before any key exists, so no query runs during construction.
			SelectedDescription = DefaultDescription;
		}

		#region Methods

		private void QueryData()
		{
			using (var context = new TALLARIOEntities())
			{
				QueryData(context);
			}
		}

		private void QueryData(TALLARIOEntities context)
		{
			var results =
				context.PersistentSettings.Where(setting => setting.PersistenceKey == PersistenceKey && setting.Active)
					.Select(
						x =>
							new PersistentSettingsModel
							{
								PersistentSettingsID = x.PersistentSettingsID,
								PersistenceKey = x.PersistenceKey,
								SerializedSettings = x.SerializedSettings,
								Description = x.Description,
								CanDelete = x.Description != DefaultDescription
							}).ToObservableCollection();

			// The placeholder is put at index 0 unless default storing is on and a stored row
			// already uses the default name. It has no ID and no settings.
			if (!IsDefaultLayoutStored || results.All(x => x.Description != DefaultDescription))
			{
				results.Insert(0, new PersistentSettingsModel { Description = DefaultDescription, CanDelete = false });
			}

			PersistentSettings = results;
		}

		private void Save(string serializedSettings)
		{
			using (var context = new TALLARIOEntities())
			{
				var description = SelectedDescription.Trim();
				// Matches the key and the trimmed description, so "Layout A " updates the existing
				// "Layout A" row rather than adding a second one.
				var storedPersistence = context.PersistentSettings.FirstOrDefault(x => x.PersistenceKey == PersistenceKey && x.Description == description);
				if (storedPersistence == null)
				{
					storedPersistence = new PersistentSetting{PersistenceKey = PersistenceKey, Description = SelectedDescription.Trim(), Active = true};
					context.PersistentSettings.Add(storedPersistence);
				}

				storedPersistence.SerializedSettings = serializedSettings;
				HelperFunctions.UpdateCommonFields(storedPersistence);
				context.SaveChanges();
				// QueryData opens its own context, and it sees the row because the row was already
				// saved.
				QueryData();
				SelectedDescription = storedPersistence.Description;
			}
		}

		private void VerifyDelete(PersistentSettingsModel model)
		{
			if (model == null) return;

			// The cancel action does nothing, so declining leaves the row and the list unchanged.
			BaseDialogService.ShowConfirmationDialog("Are you sure you want to delete " + model.Description.Trim() + "?",
				() => { Delete(model); }, () => { });
		}

		private void Delete(PersistentSettingsModel model)
		{
			using (var context = new TALLARIOEntities())
			{
				var storedPersistence = context.PersistentSettings.FirstOrDefault(x => x.PersistentSettingsID == model.PersistentSettingsID);
				if (storedPersistence != null)
				{
					context.PersistentSettings.Remove(storedPersistence);
					context.SaveChanges();
				}
				// The list entry is removed even when no row with that ID was found.
				RemoveFromList(model);
			}
		}

		private void RemoveFromList(PersistentSettingsModel model)
		{
			if (PersistentSettings.Contains(model))
			{
				PersistentSettings.Remove(model);
				OnPropertyChanged(() => PersistentSettings);
			}
			// Clearing to an empty string passes the null guard in the setter and turns CanSave
			// off.
			if (SelectedDescription == model.Description)
			{
				SelectedDescription = string.Empty;
			}
		}
		#endregion
	}
}
