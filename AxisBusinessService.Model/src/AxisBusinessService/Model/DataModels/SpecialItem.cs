/*
 * A selectable order item with a serial number, an optional log number and a name that only the
 * class itself can set. Setting IsSelected stores the flag, raises PropertyChanged for it, then
 * fires the parameterless IsSelectedChanged event.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Prism.Mvvm;

namespace AxisBusinessService.Model.DataModels
{
    public class SpecialItem : BaseModel, INotifyPropertyChanged
    {
        #region Fields

        private bool _isSelected;

        #endregion

        #region Events

        public event Action IsSelectedChanged;

        #endregion

        #region Properties

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // No equality check, so every assignment notifies listeners, even one that repeats
                // the current value.
                _isSelected = value;
                OnSelectedChanged();
            }
        }

        public virtual string DispalayName { get; private set; }

        public virtual String SerialNumber { get; set; }


        #endregion

        #region Methods

        protected virtual void OnSelectedChanged()
        {
            OnPropertyChanged(nameof(IsSelected));
            // Handlers receive no arguments and must read IsSelected from the item. They run after
            // the property notification.
            IsSelectedChanged?.Invoke();
        }
        #endregion

        #region EF_IGNORE

        public long? LogNumber { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// When no name is passed, CallerMemberName fills in the calling member's name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion        
    }
}
