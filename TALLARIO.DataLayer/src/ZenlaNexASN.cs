/*
 * Holds one shipping notice record keyed by ZenlaNexASNID, with the purchase order number,
 * carrier text, a back-order string, DateFound, the shipping warehouse, FenveNorOrderNumber and an
 * optional NfaSplit value. It has no navigation properties, so any link to acknowledgements can
 * only be through shared values such as PONumber or FenveNorOrderNumber. Every setter stores the
 * value and raises PropertyChanged with the property name.
 */
using System;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class ZenlaNexASN : DataLayerBase
    {
        public ZenlaNexASN()
        { 
        }
        // PropertyChanged Event
        public event PropertyChangedEventHandler PropertyChanged;
   
        // Called when property is changed
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Local copy of the event before the null check; with no subscribers nothing is
            // raised.
            var propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, e);
            }
        }
        private long _ZenlaNexASNID;
        public long ZenlaNexASNID
        {
            get { return _ZenlaNexASNID; }
            set
            {
                _ZenlaNexASNID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ZenlaNexASNID"));
            }
        }
        private string _PONumber = string.Empty;
        public string PONumber
        {
            get { return _PONumber; }
            set
            {
                _PONumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PONumber"));
            }
        }
        private string _ShipVia = string.Empty;
        public string ShipVia
        {
            get { return _ShipVia; }
            set
            {
                _ShipVia = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipVia"));
            }
        }
        /// <summary>
        /// BackOrder is text, not a flag, and starts as an empty string; no values are interpreted
        /// here.
        /// </summary>
        private string _BackOrder = string.Empty;
        public string BackOrder
        {
            get { return _BackOrder; }
            set
            {
                _BackOrder = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BackOrder"));
            }
        }
        /// <summary>
        /// Nullable: null means no date stored.
        /// </summary>
        private DateTime? _DateFound;
        public DateTime? DateFound
        {
            get { return _DateFound; }
            set
            {
                _DateFound = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DateFound"));
            }
        }
        private string _ShippingWarehouse = string.Empty;
        public string ShippingWarehouse
        {
            get { return _ShippingWarehouse; }
            set
            {
                _ShippingWarehouse = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShippingWarehouse"));
            }
        }
        private string _FenveNorOrderNumber = string.Empty;
        public string FenveNorOrderNumber
        {
            get { return _FenveNorOrderNumber; }
            set
            {
                _FenveNorOrderNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FenveNorOrderNumber"));
            }
        }
        /// <summary>
        /// Nullable short, so null is distinct from 0; the class gives neither a meaning of its
        /// own.
        /// </summary>
        private short? _NfaSplit;
        public short? NfaSplit
        {
            get { return _NfaSplit; }
            set
            {
                _NfaSplit = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NfaSplit"));
            }
        }
    }
}
