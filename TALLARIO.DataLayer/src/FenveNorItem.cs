/*
 * Holds one catalogue item row keyed by RECORDNO, with ITEMNO, VENDORITEM, manufacturer, importer,
 * brand, model, caliber or gauge, action type, description, an image file name and a UPC. Every
 * descriptive field is a string that starts empty, and each setter stores its value and raises
 * PropertyChanged with the property name even if unchanged. The class has no navigation
 * properties, so any tie to shipments or acknowledgement lines can only be through values such as
 * ITEMNO or UPC.
 */
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class FenveNorItem : DataLayerBase
    {
        public FenveNorItem()
        { 
        }
        // PropertyChanged Event
        public event PropertyChangedEventHandler PropertyChanged;
   
        // Called when property is changed
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Local copy of the event before the null check, so a handler removed in between is
            // never invoked as null.
            var propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, e);
            }
        }
        /// <summary>
        /// RECORDNO is the numeric key; ITEMNO and VENDORITEM are separate strings, neither derived
        /// from the other.
        /// </summary>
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
        private string _VENDORITEM = string.Empty;
        public string VENDORITEM
        {
            get { return _VENDORITEM; }
            set
            {
                _VENDORITEM = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VENDORITEM"));
            }
        }
        private string _MANUFACTURER = string.Empty;
        public string MANUFACTURER
        {
            get { return _MANUFACTURER; }
            set
            {
                _MANUFACTURER = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MANUFACTURER"));
            }
        }
        private string _IMPORTER = string.Empty;
        public string IMPORTER
        {
            get { return _IMPORTER; }
            set
            {
                _IMPORTER = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IMPORTER"));
            }
        }
        private string _BRAND = string.Empty;
        public string BRAND
        {
            get { return _BRAND; }
            set
            {
                _BRAND = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BRAND"));
            }
        }
        private string _MODEL = string.Empty;
        public string MODEL
        {
            get { return _MODEL; }
            set
            {
                _MODEL = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MODEL"));
            }
        }
        private string _CALIBERGAUGE = string.Empty;
        public string CALIBERGAUGE
        {
            get { return _CALIBERGAUGE; }
            set
            {
                _CALIBERGAUGE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CALIBERGAUGE"));
            }
        }
        private string _ACTIONTYPE = string.Empty;
        public string ACTIONTYPE
        {
            get { return _ACTIONTYPE; }
            set
            {
                _ACTIONTYPE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ACTIONTYPE"));
            }
        }
        private string _DESCRIPTION = string.Empty;
        public string DESCRIPTION
        {
            get { return _DESCRIPTION; }
            set
            {
                _DESCRIPTION = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DESCRIPTION"));
            }
        }
        /// <summary>
        /// Only a file name is stored; no path is built and no check is made that the file exists.
        /// </summary>
        private string _IMAGEFILENAME = string.Empty;
        public string IMAGEFILENAME
        {
            get { return _IMAGEFILENAME; }
            set
            {
                _IMAGEFILENAME = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IMAGEFILENAME"));
            }
        }
        /// <summary>
        /// UPC is kept as text, so leading zeros survive; no length or check-digit validation is
        /// done here.
        /// </summary>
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
    }
}
