/*
 * Holds one country's reference row per company and store: its codes, name, unlabeled date and
 * code fields, and audit fields for the last update. Every setter stores its value and then calls
 * OnPropertyChanged, so listeners hear of each assignment, even one that leaves the value
 * unchanged. Nothing is compared or validated.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel;


    public class Country : DataLayerBase, Interfaces.IStandardFields, Interfaces.ICompanyStore
    {
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check skips raising when nothing has subscribed, because invoking an event with
        /// no delegate would throw NullReferenceException; with no listeners a setter simply stores
        /// the value.
        /// </summary>
        void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion
        #region Declarations
        private int _CountryID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// The two nullable dates start null, unlike UpdateDateTime, which holds DateTime.MinValue
        /// until assigned.
        /// </summary>
        private DateTime? _UnkDateA;
        /// <summary>
        /// String fields start as string.Empty, so a new record reads as empty text rather than
        /// null; a setter still accepts null.
        /// </summary>
        private string _UnkCodeB = string.Empty;
        private string _CountryCode2 = string.Empty;
        private string _CountryCode3 = string.Empty;
        private string _CountryName = string.Empty;
        private string _ATF_F = string.Empty;
        private DateTime? _UnkDateG;
        private string _ATF_H = string.Empty;

        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        /// <summary>
        /// Active defaults to false, so a newly constructed country is inactive until set.
        /// </summary>
        private bool _Active;

        #endregion //Declarations

        #region Public Properties

        public int CountryID
        {
            get { return _CountryID; }
            // Each event name string must match its property name exactly: renaming CountryID
            // without changing its literal would leave bound views listening for the old name and
            // never refreshing.
            set { _CountryID = value; OnPropertyChanged(new PropertyChangedEventArgs("CountryID")); }

        }

        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }

        }

        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }

        }

        public DateTime? UnkDateA
        {
            get { return _UnkDateA; }
            set { _UnkDateA = value; OnPropertyChanged(new PropertyChangedEventArgs("UnkDateA")); }

        }

        public string UnkCodeB
        {
            get { return _UnkCodeB; }
            set { _UnkCodeB = value; OnPropertyChanged(new PropertyChangedEventArgs("UnkCodeB")); }

        }

        /// <summary>
        /// CountryCode2 and CountryCode3 are plain strings, and their lengths are not checked here.
        /// </summary>
        public string CountryCode2
        {
            get { return _CountryCode2; }
            set { _CountryCode2 = value; OnPropertyChanged(new PropertyChangedEventArgs("CountryCode2")); }

        }

        public string CountryCode3
        {
            get { return _CountryCode3; }
            set { _CountryCode3 = value; OnPropertyChanged(new PropertyChangedEventArgs("CountryCode3")); }

        }

        public string CountryName
        {
            get { return _CountryName; }
            set { _CountryName = value; OnPropertyChanged(new PropertyChangedEventArgs("CountryName")); }

        }

        public string ATF_F
        {
            get { return _ATF_F; }
            set { _ATF_F = value; OnPropertyChanged(new PropertyChangedEventArgs("ATF_F")); }

        }

        public DateTime? UnkDateG
        {
            get { return _UnkDateG; }
            set { _UnkDateG = value; OnPropertyChanged(new PropertyChangedEventArgs("UnkDateG")); }

        }

        public string ATF_H
        {
            get { return _ATF_H; }
            set { _ATF_H = value; OnPropertyChanged(new PropertyChangedEventArgs("ATF_H")); }

        }

        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }

        }

        /// <summary>
        /// UpdateDateTime and UpdateUserID are only stored here; nothing in this class fills them
        /// when another property changes.
        /// </summary>
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }

        }

        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }

        }

        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }

        }
        #endregion //Public Properties
    }

}
