/*
 * Base for models that raise property-change notifications and report validation errors. Error
 * asks the indexer about every property and joins the non-empty messages with commas; IsValid is
 * true only when no message comes back.
 */
using Axis.Enterprise.Models;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using Axis.Shared.Interfaces;

namespace AxisCommonModel
{
    public abstract class BaseModel : IDataErrorInfo, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;
        void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Raising is skipped when no handler is subscribed.
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        public void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }


        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public virtual string Error
        {
            get
            {
                StringBuilder error = new StringBuilder();
                // Each read rescans all properties, so Error and IsValid cost one indexer call per
                // property.
                var validationResults = TypeDescriptor.GetProperties(this).Cast<PropertyDescriptor>().Select(prop => this[prop.Name]).Where(propertyError => !string.IsNullOrEmpty(propertyError));
                foreach (var validationResult in validationResults)
                {
                    // The separator is added only after the first message, so messages A and B
                    // give "A, B".
                    error.Append((error.Length != 0 ? ", " : "") + validationResult);
                }
                return error.ToString();
            }
        }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false)]
        public bool IsValid { get { return string.IsNullOrEmpty(Error); } }

        public virtual string this[string columnName]
        {
            // The base reports no error for any column; subclasses override this to return
            // messages.
            get { return null; }
        }
    }
}
