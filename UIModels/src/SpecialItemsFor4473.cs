using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using AxisBusinessService.Model.DataModels;

namespace UIModels
{
	/// <summary>
	/// This class is used to bind the special item's observable collection.
	/// 
	/// The difference between observable collection and this class will be to
	/// enable a checkbox as selection option.
	/// </summary>
	public class SpecialItemsFor4473 : ObservableCollection<SpecialItem>
	{
		/// <summary>
		/// Each item is subscribed so that toggling its checkbox raises SelectedItemsChanged. Items
		/// added later through Add are not subscribed here.
		/// </summary>
		public SpecialItemsFor4473(List<SpecialItem> specialItems)
		{
			foreach (var specialItem in specialItems)
			{
				specialItem.IsSelectedChanged += OnSelectedItemsChanged;
				Add(specialItem);
			}
		}

		public IEnumerable<SpecialItem> SelectedItems
		{
			get { return this.Where(i => i.IsSelected); }
		}

		public event Action SelectedItemsChanged;

		protected virtual void OnSelectedItemsChanged()
		{
			// SelectedItems is computed on each read, so bindings must be told to query it again.
			OnPropertyChanged(new PropertyChangedEventArgs("SelectedItems"));
			var handler = SelectedItemsChanged;
			if (handler != null)
			{
				handler();
			}
		}

		public void UnselectAll()
		{
			foreach (var i in this)
			{
				// The handler is detached while clearing, so resetting N items raises one
				// notification instead of N. It is reattached for each item.
				i.IsSelectedChanged -= OnSelectedItemsChanged;
				i.IsSelected = false;
				i.IsSelectedChanged += OnSelectedItemsChanged;
			}

			OnSelectedItemsChanged();
		}
	}
}
