/*
 * Holds one set of store, product and serial values behind plain get/set properties over private
 * fields, with every string starting as string.Empty and every value stored exactly as assigned.
 */
namespace TALLARIO.DataLayer
{
    using System;
    
    public partial class getSerialNumber_Result
    {
        private int _StoreID;
        public int StoreID
        {
            get => _StoreID;
            set => _StoreID = value;
        }

        private string _StoreName = string.Empty;
        public string StoreName
        {
            get => _StoreName;
            set => _StoreName = value;
        }

        /// <summary>
        /// DateIn is non-nullable and reads DateTime.MinValue until set; DateOut is nullable, so
        /// null marks an unset value, and DateOut - DateIn is a nullable TimeSpan that is null in
        /// that case.
        /// </summary>
        private DateTime _DateIn;
        public DateTime DateIn
        {
            get => _DateIn;
            set => _DateIn = value;
        }

        private string _ProductUPC = string.Empty;
        public string ProductUPC
        {
            get => _ProductUPC;
            set => _ProductUPC = value;
        }

        private string _ProductDescription = string.Empty;
        public string ProductDescription
        {
            get => _ProductDescription;
            set => _ProductDescription = value;
        }

        private string _Manufacturer = string.Empty;
        public string Manufacturer
        {
            get => _Manufacturer;
            set => _Manufacturer = value;
        }

        private string _Department = string.Empty;
        public string Department
        {
            get => _Department;
            set => _Department = value;
        }

        /// <summary>
        /// SerialNumber is kept exactly as assigned, with no trimming or case change, so lookups
        /// comparing it with == treat "ABC123" and "abc123" as different.
        /// </summary>
        private string _SerialNumber = string.Empty;
        public string SerialNumber
        {
            get => _SerialNumber;
            set => _SerialNumber = value;
        }

        private string _VendorName = string.Empty;
        public string VendorName
        {
            get => _VendorName;
            set => _VendorName = value;
        }

        private string _CustomerName = string.Empty;
        public string CustomerName
        {
            get => _CustomerName;
            set => _CustomerName = value;
        }

        private System.Nullable<DateTime> _DateOut;
        public Nullable<DateTime> DateOut
        {
            get => _DateOut;
            set => _DateOut = value;
        }
    }
}
