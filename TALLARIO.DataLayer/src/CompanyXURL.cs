namespace TALLARIO.DataLayer
{
/// <summary>
/// Keeps CompanyID, StoreID and URLID with Company and URL object references, each behind a
/// property that passes values straight to and from its field.
/// </summary>
public class CompanyXURL : DataLayerBase, TALLARIO.DataLayer.Interfaces.ICompanyStore
{
    private int _CompanyID;

    /// <summary>
    /// Has no matching object reference in this class and stays 0 unless assigned.
    /// </summary>
    private int _StoreID;

    /// <summary>
    /// Not synced with the URL reference: replacing or nulling URL leaves this value as it was, and
    /// the reverse holds too.
    /// </summary>
    private int _URLID;

    private Company _Company;

    private URL _URL;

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

    public virtual Company Company
    {
        get
        {
            return this._Company;
        }
        set
        {
            this._Company = value;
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
}
}
