namespace TALLARIO.DataLayer
{
/// <summary>
/// Holds CompanyID, StoreID and EmailID with Company and Email references via simple field-backed
/// properties; no setter rejects 0, negative numbers or null.
/// </summary>
public class CompanyXEmail : DataLayerBase, TALLARIO.DataLayer.Interfaces.ICompanyStore
{
    private int _CompanyID;

    /// <summary>
    /// No object reference in this class matches this key, so it is held only as an int and stays 0
    /// when unassigned.
    /// </summary>
    private int _StoreID;

    private int _EmailID;

    /// <summary>
    /// Exposed through a virtual property, so a subclass can change how it is read or written.
    /// </summary>
    private Company _Company;

    private Email _Email;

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

    public int EmailID
    {
        get
        {
            return this._EmailID;
        }
        set
        {
            this._EmailID = value;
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

    public virtual Email Email
    {
        get
        {
            return this._Email;
        }
        set
        {
            this._Email = value;
        }
    }
}
}
