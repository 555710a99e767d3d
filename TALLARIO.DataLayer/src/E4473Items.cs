/*
 * Describes one firearm listed on an E4473, scoped by company and store. It records inventory
 * number, manufacturer, importer, model, serial number, type, gauge or caliber, a pawn flag and a
 * form number. The descriptive fields are stored on this row, while navigation properties link to
 * the parent E4473 and to a FirearmInventory record. Each setter stores its value and raises
 * PropertyChanged. The computed FirearmInfo joins manufacturer, model and serial number for
 * display and raises no notification of its own.
 */
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Unlike the attachment and review classes it implements neither IDataErrorInfo nor
    /// IStandardFields, so it has no validation and no update user, time or machine properties.
    /// </summary>
    public class E4473Items : DataLayerBase, ICompanyStore
    {
        #region Constructors

        public E4473Items()
        {

        }

        #endregion

        #region Raise Property Changed

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Runs handlers only when some are subscribed; every setter calls it after assigning.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #endregion

        #region Database Mapped Public Properties

        private long _E4473ItemsID;
        /// <summary>
        /// E4473ItemsID - Key Field
        /// </summary>
        public long E4473ItemsID
        {
            get { return _E4473ItemsID; }
            set { _E4473ItemsID = value; OnPropertyChanged(new PropertyChangedEventArgs("E4473ItemsID")); }
        }

        private int _CompanyID;
        /// <summary>
        /// CompanyID - Key Field
        /// </summary>
        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }

        private int _StoreID;
        /// <summary>
        /// StoreID - Key Field
        /// </summary>
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }

        private long _E4473ID;
        /// <summary>
        /// E4473ID
        /// </summary>
        public long E4473ID
        {
            get { return _E4473ID; }
            set { _E4473ID = value; OnPropertyChanged(new PropertyChangedEventArgs("E4473ID")); }
        }

        /// <summary>
        /// An int inventory number stored alongside the FirearmInventory reference; nothing here
        /// keeps the two in step.
        /// </summary>
        private int _InventoryNumber;
        /// <summary>
        /// InventoryNumber
        /// </summary>
        public int InventoryNumber
        {
            get { return _InventoryNumber; }
            set { _InventoryNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("InventoryNumber")); }
        }

        private string _Manufacturer = string.Empty;
        /// <summary>
        /// Manufacturer - Unicode
        /// </summary>
        public string Manufacturer
        {
            get { return _Manufacturer; }
            set { _Manufacturer = value; OnPropertyChanged(new PropertyChangedEventArgs("Manufacturer")); }
        }

        private string _Importer = string.Empty;
        /// <summary>
        /// Importer - Unicode
        /// </summary>
        public string Importer
        {
            get { return _Importer; }
            set { _Importer = value; OnPropertyChanged(new PropertyChangedEventArgs("Importer")); }
        }

        private string _Model = string.Empty;
        /// <summary>
        /// Model - Unicode
        /// </summary>
        public string Model
        {
            get { return _Model; }
            set { _Model = value; OnPropertyChanged(new PropertyChangedEventArgs("Model")); }
        }

        private string _SerialNumber = string.Empty;
        /// <summary>
        /// SerialNumber - Unicode
        /// </summary>
        public string SerialNumber
        {
            get { return _SerialNumber; }
            set { _SerialNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("SerialNumber")); }
        }

        private string _ItemType = string.Empty;
        /// <summary>
        /// ItemType - Unicode
        /// </summary>
        public string ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; OnPropertyChanged(new PropertyChangedEventArgs("ItemType")); }
        }

        private string _GaCaliber = string.Empty;
        /// <summary>
        /// GaCaliber - Unicode
        /// </summary>
        public string GaCaliber
        {
            get { return _GaCaliber; }
            set { _GaCaliber = value; OnPropertyChanged(new PropertyChangedEventArgs("GaCaliber")); }
        }

        private bool _Pawn;
        /// <summary>
        /// Pawn
        /// </summary>
        public bool Pawn
        {
            get { return _Pawn; }
            set { _Pawn = value; OnPropertyChanged(new PropertyChangedEventArgs("Pawn")); }
        }

        /// <summary>
        /// A byte, so the form number is limited to 0 through 255.
        /// </summary>
        private byte _FormNumber;
        /// <summary>
        /// FormNumber
        /// </summary>
        public byte FormNumber
        {
            get { return _FormNumber; }
            set { _FormNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("FormNumber")); }
        }

        #endregion

        #region Reference Public Properties

        /// <summary>
        /// Parent form reference; virtual for Entity Framework lazy loading, and not synchronized
        /// with E4473ID here.
        /// </summary>
        private E4473 _E4473;
        /// <summary>
        /// E4473 - Reference to E4473
        /// </summary>
        public virtual E4473 E4473
        {
            get { return _E4473; }
            set { _E4473 = value; OnPropertyChanged(new PropertyChangedEventArgs("E4473")); }
        }

        /// <summary>
        /// Virtual so Entity Framework can lazy-load the related inventory record. It may be null
        /// when not loaded or not linked, and FirearmInfo does not use it.
        /// </summary>
        private FirearmInventory _FirearmInventory;
        /// <summary>
        /// FirearmInventory - Reference to FirearmInventory
        /// </summary>
        public virtual FirearmInventory FirearmInventory
        {
            get { return _FirearmInventory; }
            set { _FirearmInventory = value; OnPropertyChanged(new PropertyChangedEventArgs("FirearmInventory")); }
        }


        #endregion

        /// <summary>
        /// Built on every read from the three stored strings: "Maker", "M1" and "SN100" give "Maker
        /// M1 SN100". A null part concatenates as empty, and an empty part leaves a double space,
        /// such as "Maker  SN100" when Model is empty. Changing a part raises PropertyChanged for
        /// that part only, so bound views of FirearmInfo are not told to refresh.
        /// </summary>
        public string FirearmInfo
        {
            get { return Manufacturer + " " + Model + " " + SerialNumber; }
        }
    }
}
