using System.ComponentModel;
using AxisBusinessService.Accounting.Interfaces;

namespace AxisBusinessService.Accounting.Model
{
    /// <summary>
    /// Id, name and active flag of an entity read from the accounting package, with change
    /// notification for the screens that bind to it.
    /// </summary>
    public abstract class BaseAccountingEntity : IBaseAccountingEntityFields, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string Id { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
