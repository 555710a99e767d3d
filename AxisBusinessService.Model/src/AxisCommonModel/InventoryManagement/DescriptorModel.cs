/*
 * Represents one selectable value of an attribute together with the product numbers it applies to.
 * Setting IsSelected raises a change notification for bound screens, while AttributeModel reads
 * IsSelected and ProductIDs when narrowing visible descriptors.
 */
using System.Collections.Generic;
using System.ComponentModel;
using AxisCommonModel.Interfaces;

namespace AxisCommonModel.InventoryManagement
{
    public class DescriptorModel : IDescriptorModel, INotifyPropertyChanged
    {
        public DescriptorModel()
        {
        }
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // The notification fires even when the value does not change.
                _isSelected = value;
                NotifyPropertyChanged("IsSelected");
            }
        }

        public int DescriptorID { get; set; }
        public int AttributeID { get; set; }
        public string DescriptorValue { get; set; }
        public IEnumerable<long> ProductIDs { get; set; }

        public override string ToString()
        {
            return DescriptorValue;
        }
    }
}
