/*
 * Gives every UI model an Id, an Active flag, change notification through Prism's BindableBase and
 * IDataErrorInfo validation. Validation is driven by RequiredProperties: the indexer checks one
 * named property and returns an "is required" message when its value is null or empty text. Error
 * walks all properties through that indexer and joins their messages, and IsValid is true only
 * when that joined text is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using Prism.Mvvm;

namespace UIModels
{
    public class BaseUIModel<T> : BindableBase, IUIModel<T>, IDataErrorInfo, INotifyPropertyChanged
    {
        [Display(AutoGenerateField = false)]
        public bool IsNewItem
        {
            get
            {
                // With a long Id, 0 means the item has not been saved yet.
                return Id.Equals(default(T));
            }
        }

        private bool _active;

        [Display(AutoGenerateField = false)]
        public T Id { get; set; }

        [Display(AutoGenerateField = false)]
        public virtual bool Active
        {
            get { return _active; }
            set
            {
                SetProperty(ref _active, value);
            }
        }

        /// <summary>
        /// Each array's first element is a property name, and its last element is the label used in
        /// the message; a one-element array serves as both.
        /// </summary>
        public List<string[]> RequiredProperties;

        /// <summary>
        /// Raises the PropertyChanged event inherited from BindableBase, the same one SetProperty
        /// raises, so listeners hear every change.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
        }

        public void OnPropertyChanged<TT>(Expression<Func<TT>> propertyExpression)
        {
            var propertyName = PropertySupport.ExtractPropertyName(propertyExpression);
            OnPropertyChanged(propertyName);
        }

        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }


        [Display(AutoGenerateField = false)]
        public virtual string Error
        {
            get
            {
                var error = new StringBuilder();

                var descriptors = TypeDescriptor.GetProperties(this);
                foreach (PropertyDescriptor prop in descriptors)
                {
                    // Properties not listed in RequiredProperties return null here, so only listed
                    // ones add text. Two missing fields give "First Name is required, Last Name is
                    // required".
                    var propError = this[prop.Name];
                    if (!string.IsNullOrEmpty(propError))
                        error.Append((error.Length != 0 ? ", " : "") + propError);
                }

                return error.ToString();
            }
        }

        [Display(AutoGenerateField = false)]
        public virtual bool IsValid
        {
            get { return (string.IsNullOrEmpty(Error)); }
        }


        public virtual string this[string columnName]
        {
            get
            {
                // A null list means no property is required.
                if (RequiredProperties == null || RequiredProperties.All(rp => rp[0] != columnName))
                    return null;
                // When a name appears more than once, only its first entry's label is used.
                var propName = RequiredProperties.First(rp => rp[0] == columnName).Last();
                // Inserts spaces at case changes: "FirstName" becomes "First Name", and "IDNumber"
                // becomes "ID Number".
                propName = Regex.Replace(propName, @"([a-z](?=[A-Z])|[A-Z](?=[A-Z][a-z]))", "$1 ");
                var prop = GetType().GetProperty(columnName);
                if (prop == null)
                    return null;
                // Numbers and bools always format to non-empty text, so only null values or empty
                // strings fail here.
                if (string.IsNullOrEmpty(prop.GetValue(this)?.ToString()))
                    return string.Format("{0} is required", propName);

                return null;
            }
        }
    }
}
