/*
 * Holds one stored customer photo and raises PropertyChanged from every setter so bound screens
 * refresh. Validation goes through IDataErrorInfo: Error walks the public properties and asks the
 * indexer about each one. Only a null Image produces a message, so IsValid is false exactly while
 * no photo bytes are set. SetPreferredInCollection keeps at most one preferred photo among the
 * sibling images it is handed, and it has to be called after Preferred is set to true.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;


namespace TALLARIO.DataLayer
{
    public class CustomerImage : DataLayerBase, INotifyPropertyChanged, IDataErrorInfo
    {
        private int _CustomerImageID;
        private int _CustomerID;
        /// <summary>
        /// Starts null, so a newly constructed image is invalid until bytes are assigned; an empty
        /// array counts as present because only null is checked.
        /// </summary>
        private byte[] _Image;
        private bool _Preferred;
        private DateTime _CaptureDateTime;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = String.Empty;
        private bool _Active;
        private Customer _Customer;

        public CustomerImage()
        {
        }

        /** PropertyChanged Delegate **/
        public event PropertyChangedEventHandler PropertyChanged;

        /** OnPropertyChanged Method **/
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)        // If the delegate has been assigned.....
            {
                PropertyChanged(this, e);        // Raise the event
            }
        }

        public int CustomerImageID
        {
            get { return _CustomerImageID; }
            // Every setter raises PropertyChanged even when the new value equals the old one, so
            // listeners see each assignment.
            set
            { _CustomerImageID = value; OnPropertyChanged(new PropertyChangedEventArgs("CustomerImageID")); }
        }
        public int CustomerID
        {
            get { return _CustomerID; }
            set
            { _CustomerID = value; OnPropertyChanged(new PropertyChangedEventArgs("CustomerID")); }
        }
        public byte[] Image
        {
            get { return _Image; }
            set
            { _Image = value; OnPropertyChanged(new PropertyChangedEventArgs("Image")); }
        }
        public bool Preferred
        {
            get { return _Preferred; }
            set
            { _Preferred = value; OnPropertyChanged(new PropertyChangedEventArgs("Preferred")); }
        }
        public DateTime CaptureDateTime
        {
            get { return _CaptureDateTime; }
            set
            { _CaptureDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("CaptureDateTime")); }
        }
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
        }
        public bool Active
        {
            get { return _Active; }
            set
            { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
        public virtual Customer Customer
        {
            get { return _Customer; }
            set
            { _Customer = value; OnPropertyChanged(new PropertyChangedEventArgs("Customer")); }
        }

        public string Error
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // Only the property names are passed to the indexer and property values are never
                // read here, so Error and IsValid appearing in this list cause no recursion and
                // simply yield no message.
                foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(this))
                {
                    string err = this[pd.Name];
                    // Messages are joined with ", "; with Image null the result is "Image must be
                    // specified", otherwise it is an empty string.
                    if (!string.IsNullOrEmpty(err))
                        sb.Append((sb.Length != 0 ? ", " : "") + err);
                }
                return sb.ToString();
            }
        }

        public string this[string propertyName]
        {
            get
            {
                // Any other name, including an unknown one, returns null, meaning no error for
                // that property.
                if (propertyName == "Image")
                {
                    if (this.Image == null)
                        return "Image must be specified";
                }
                return null;

            }
        }

        public bool IsValid
        {
            get { return String.IsNullOrEmpty(Error); }
        }

        public void SetPreferredInCollection(IEnumerable<CustomerImage> collection)
        {
            // When this image is not preferred nothing changes, so the collection can be left with
            // no preferred image at all.
            if (this.Preferred == true)
            {
                // only one preferred per collection so reset all items
                foreach (CustomerImage item in collection)
                {
                    // Compared by reference, so this instance keeps its flag; if it is not in the
                    // collection, every preferred item there is cleared. Each reset raises
                    // PropertyChanged on that item, and a null entry would throw here.
                    if ((item != this) && (item.Preferred == true))
                        item.Preferred = false;
                }
            }
        }

    }
}
