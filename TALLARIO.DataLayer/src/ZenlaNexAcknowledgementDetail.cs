/*
 * Holds one line of an order acknowledgement: its own ZenlaNexAckDetailId, the owning
 * header's ZenlaNexAckId, item identity by ItemId, UPC and description, ordered and allocated
 * quantities, a status string, unit of measure, warehouse, ship method and unit price. Each setter
 * stores the value and raises PropertyChanged with the property name every time. The scalar
 * ZenlaNexAckId and the ZenlaNexAcknowledgement reference describe the same link but are
 * independent fields here, so setting one does not change the other.
 */
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class ZenlaNexAcknowledgementDetail : DataLayerBase
    {
        public ZenlaNexAcknowledgementDetail()
        { 
        }
        // PropertyChanged Event
        public event PropertyChangedEventHandler PropertyChanged;
   
        // Called when property is changed
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            var propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, e);
            }
        }
        private long _ZenlaNexAckDetailId;
        public long ZenlaNexAckDetailId
        {
            get { return _ZenlaNexAckDetailId; }
            set
            {
                _ZenlaNexAckDetailId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ZenlaNexAckDetailId"));
            }
        }
        /// <summary>
        /// Key of the owning header; it holds its own value and is neither read from nor written to
        /// ZenlaNexAcknowledgement by this class.
        /// </summary>
        private long _ZenlaNexAckId;
        public long ZenlaNexAckId
        {
            get { return _ZenlaNexAckId; }
            set
            {
                _ZenlaNexAckId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ZenlaNexAckId"));
            }
        }
        private string _UnitOfMeasure = string.Empty;
        public string UnitOfMeasure
        {
            get { return _UnitOfMeasure; }
            set
            {
                _UnitOfMeasure = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UnitOfMeasure"));
            }
        }
        private string _UPC = string.Empty;
        public string UPC
        {
            get { return _UPC; }
            set
            {
                _UPC = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UPC"));
            }
        }
        private string _ItemDescription = string.Empty;
        public string ItemDescription
        {
            get { return _ItemDescription; }
            set
            {
                _ItemDescription = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ItemDescription"));
            }
        }
        private string _ItemId = string.Empty;
        public string ItemId
        {
            get { return _ItemId; }
            set
            {
                _ItemId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ItemId"));
            }
        }
        /// <summary>
        /// AllocatedQuantity and OrderQuantity are separate ints with no check between them: a line
        /// ordered at 5 may hold an allocation of 0, 3, 5 or more, and negative values are accepted
        /// too.
        /// </summary>
        private int _AllocatedQuantity;
        public int AllocatedQuantity
        {
            get { return _AllocatedQuantity; }
            set
            {
                _AllocatedQuantity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AllocatedQuantity"));
            }
        }
        /// <summary>
        /// Free-text status; no set of allowed values is enforced here.
        /// </summary>
        private string _LineStatus = string.Empty;
        public string LineStatus
        {
            get { return _LineStatus; }
            set
            {
                _LineStatus = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LineStatus"));
            }
        }
        private int _OrderQuantity;
        public int OrderQuantity
        {
            get { return _OrderQuantity; }
            set
            {
                _OrderQuantity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OrderQuantity"));
            }
        }
        private string _ShipFromWarehouse = string.Empty;
        public string ShipFromWarehouse
        {
            get { return _ShipFromWarehouse; }
            set
            {
                _ShipFromWarehouse = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipFromWarehouse"));
            }
        }
        private string _ShipMethod = string.Empty;
        public string ShipMethod
        {
            get { return _ShipMethod; }
            set
            {
                _ShipMethod = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipMethod"));
            }
        }
        /// <summary>
        /// Price for one unit; a line total such as 3 at 12.50 giving 37.50 is neither stored nor
        /// computed by this class.
        /// </summary>
        private decimal _UnitPrice;
        public decimal UnitPrice
        {
            get { return _UnitPrice; }
            set
            {
                _UnitPrice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UnitPrice"));
            }
        }
        private ZenlaNexAcknowledgement _ZenlaNexAcknowledgement;
        /// <summary>
        /// Virtual so Entity Framework can replace it with a lazily loaded reference; it is null
        /// until assigned or loaded.
        /// </summary>
        public virtual ZenlaNexAcknowledgement ZenlaNexAcknowledgement
        {
            get { return _ZenlaNexAcknowledgement; }
            set
            {
                _ZenlaNexAcknowledgement = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ZenlaNexAcknowledgement"));
            }
        }
    }
}
