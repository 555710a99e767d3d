/*
 * Extends a received serial item with vendor, customer, date-in and date-out fields, each raising
 * a change notification, plus its own SerialTrackId, which decides whether the record can be
 * edited.
 */
using AxisBusinessService.Model.Enums;
using System;

namespace UIModels
{
    public class SerialTrack : ReceivedSerialItem
    {
        public long SerialTrackId { get; set; }

        private int _vendorId;
        public int VendorID
        {
            get { return _vendorId; }
            set
            {
                _vendorId = value;
                OnPropertyChanged("VendorID");
            }
        }

        private DateTime _dateIn;
        public DateTime DateIn
        {
            get { return _dateIn; }
            set
            {
                _dateIn = value;
                OnPropertyChanged("DateIn");
            }
        }

        private int? _customerId;
        public int? CustomerID
        {
            get { return _customerId; }
            set
            {
                _customerId = value;
                OnPropertyChanged("CustomerID");
            }
        }

        private DateTime? _dateOut;
        public DateTime? DateOut
        {
            get { return _dateOut; }
            set
            {
                _dateOut = value;
                OnPropertyChanged("DateOut");
            }
        }

        /// <summary>
        /// MemberwiseClone copies field values only, so reference fields such as the special-order
        /// lists are shared between the copy and the original.
        /// </summary>
        public SerialTrack ShallowCopy()
        {
            return (SerialTrack)this.MemberwiseClone();
        }

        /// <summary>
        /// True only while SerialTrackId is 0; any other id, such as 42, makes it false.
        /// </summary>
        public bool IsEditable => (SerialTrackId == 0);
    }
}
