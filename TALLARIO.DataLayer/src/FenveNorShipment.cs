/*
 * Holds one shipped-item row keyed by RECORDNO: customer number, item number, invoice number,
 * shipment date, dealer cost, tracking number, serial number, and PROCESSED and CANCELLED markers.
 * Each setter stores the value and raises PropertyChanged with the property name. There are no
 * navigation properties, so the item behind ITEMNO is not loaded through this class.
 */
using System;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class FenveNorShipment : DataLayerBase
    {
        public FenveNorShipment()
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
        private long _RECORDNO;
        public long RECORDNO
        {
            get { return _RECORDNO; }
            set
            {
                _RECORDNO = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RECORDNO"));
            }
        }
        private string _CUSTOMERNO = string.Empty;
        public string CUSTOMERNO
        {
            get { return _CUSTOMERNO; }
            set
            {
                _CUSTOMERNO = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CUSTOMERNO"));
            }
        }
        private string _ITEMNO = string.Empty;
        public string ITEMNO
        {
            get { return _ITEMNO; }
            set
            {
                _ITEMNO = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ITEMNO"));
            }
        }
        private string _INVOICENO = string.Empty;
        public string INVOICENO
        {
            get { return _INVOICENO; }
            set
            {
                _INVOICENO = value;
                OnPropertyChanged(new PropertyChangedEventArgs("INVOICENO"));
            }
        }
        /// <summary>
        /// Not nullable: a row never given a date reports DateTime.MinValue.
        /// </summary>
        private DateTime _SHIPMENTDATE;
        public DateTime SHIPMENTDATE
        {
            get { return _SHIPMENTDATE; }
            set
            {
                _SHIPMENTDATE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SHIPMENTDATE"));
            }
        }
        /// <summary>
        /// A decimal that starts at 0 on a new instance; no currency handling or rounding is
        /// applied here.
        /// </summary>
        private decimal _DEALERCOST;
        public decimal DEALERCOST
        {
            get { return _DEALERCOST; }
            set
            {
                _DEALERCOST = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DEALERCOST"));
            }
        }
        private string _TRACKINGNO = string.Empty;
        public string TRACKINGNO
        {
            get { return _TRACKINGNO; }
            set
            {
                _TRACKINGNO = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TRACKINGNO"));
            }
        }
        /// <summary>
        /// Plain text that starts empty; it is not checked for format or uniqueness here.
        /// </summary>
        private string _SERIALNUMBER = string.Empty;
        public string SERIALNUMBER
        {
            get { return _SERIALNUMBER; }
            set
            {
                _SERIALNUMBER = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SERIALNUMBER"));
            }
        }
        /// <summary>
        /// PROCESSED is a plain bool that starts false.
        /// </summary>
        private bool _PROCESSED;
        public bool PROCESSED
        {
            get { return _PROCESSED; }
            set
            {
                _PROCESSED = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PROCESSED"));
            }
        }
        /// <summary>
        /// CANCELLED is nullable, so it has three states: null, false and true. Code testing it
        /// must decide how null counts; for example, CANCELLED == true treats null as not
        /// cancelled.
        /// </summary>
        private bool? _CANCELLED;
        public bool? CANCELLED
        {
            get { return _CANCELLED; }
            set
            {
                _CANCELLED = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CANCELLED"));
            }
        }
    }
}
