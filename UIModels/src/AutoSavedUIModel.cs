/*
 * Wraps the base UI model's change notification so that each tracked property change first raises
 * AutoSavedPropertyHasChanged and then PropertyChanged. InvokeAutoSave raises the save event
 * alone, with no property notification.
 */
using System;
using System.Linq.Expressions;
using Prism.Mvvm;

namespace UIModels
{
    public abstract class AutoSavedUIModel<T> : BaseUIModel<T>
    {
        public event Action AutoSavedPropertyHasChanged;

        protected void AutosavedPropertyChanged(string property)
        {
            // Listeners to the save event run before PropertyChanged listeners hear the change.
            AutoSave();
            OnPropertyChanged(property);
        }

        public void AutosavedPropertyChanged<TU>(Expression<Func<TU>> propertyExpression)
        {
            var propertyName = PropertySupport.ExtractPropertyName(propertyExpression);
            AutosavedPropertyChanged(propertyName);
        }

        protected void AutoSave()
        {
            if (AutoSavedPropertyHasChanged != null) AutoSavedPropertyHasChanged();
        }

        public void InvokeAutoSave()
        {
            AutoSave();
        }
    }


}
