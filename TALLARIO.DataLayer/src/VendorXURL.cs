namespace TALLARIO.DataLayer
{
    using TALLARIO.DataLayer.Interfaces;

    /// <summary>
    /// Links one vendor to one web address within a company and store. The four IDs are plain
    /// ints, so an unset key stays zero rather than null.
    /// </summary>
    public class VendorXURL : DataLayerBase, ICompanyStore
    {
        private int _CompanyID;
        public int CompanyID
        {
            get { return this._CompanyID; }
            set { this._CompanyID = value;}
        }

        private int _StoreID;
        public int StoreID
        {
            get { return this._StoreID; }
            set { this._StoreID = value;}
        }

        private int _VendorID;
        public int VendorID
        {
            get { return this._VendorID; }
            set { this._VendorID = value;}
        }

        private int _URLID;
        public int URLID
        {
            get { return this._URLID; }
            set { this._URLID = value;}
        }

        private URL _URL;
        /// <summary>
        /// VendorXURLs on URL is the other side of this reference.
        /// </summary>
        public virtual URL URL
        {
            get { return this._URL; }
            set { this._URL = value; }
        }

        private Vendor _Vendor;
        /// <summary>
        /// VendorXURLs on Vendor is the other side of this reference.
        /// </summary>
        public virtual Vendor Vendor
        {
            get { return this._Vendor; }
            set { this._Vendor = value; }
        }
    }
}
