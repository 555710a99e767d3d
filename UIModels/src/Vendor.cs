/*
 * Holds a vendor's name, back-order flag and customer number for binding.
 */
namespace UIModels
{
    public class Vendor: BaseUIModel<int>
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            // Name notifies on every set, even the same value, while BackOrders and CustomerNumber
            // skip unchanged values.
            set { _name = value;  OnPropertyChanged("Name"); }
        }

        private bool _backOrders;
        public bool BackOrders
        {
            get { return _backOrders; }
            set
            {
                // Returning early on an unchanged value keeps bindings from receiving a
                // notification for nothing.
                if (value == _backOrders) return;
                _backOrders = value;
                OnPropertyChanged("BackOrders");
            }
        }

        private string _customerNumber;
        public string CustomerNumber
        {
            get { return _customerNumber; }
            set
            {
                if (value == _customerNumber) return;
                _customerNumber = value;
                OnPropertyChanged("CustomerNumber");
            }
        }


        
    }

}
