/*
 * Stores CompanyID, StoreID and URLID alongside URL and CompanyStore references; every property is
 * a direct read or write of its private field, so no value is checked or normalized.
 */
namespace TALLARIO.DataLayer
{
public class CompanyStoreXURL : DataLayerBase, TALLARIO.DataLayer.Interfaces.ICompanyStore
{
    private int _CompanyID;

    private int _StoreID;

    /// <summary>
    /// Defaults to 0 until assigned; setting 0 here does not clear the URL reference, nor does a
    /// null URL reset this number.
    /// </summary>
    private int _URLID;

    private URL _URL;

    private CompanyStore _CompanyStore;

    public int CompanyID
    {
        get
        {
            return this._CompanyID;
        }
        set
        {
            this._CompanyID = value;
        }
    }

    public int StoreID
    {
        get
        {
            return this._StoreID;
        }
        set
        {
            this._StoreID = value;
        }
    }

    public int URLID
    {
        get
        {
            return this._URLID;
        }
        set
        {
            this._URLID = value;
        }
    }

    public virtual URL URL
    {
        get
        {
            return this._URL;
        }
        set
        {
            this._URL = value;
        }
    }

    public virtual CompanyStore CompanyStore
    {
        get
        {
            return this._CompanyStore;
        }
        set
        {
            this._CompanyStore = value;
        }
    }
}

}
