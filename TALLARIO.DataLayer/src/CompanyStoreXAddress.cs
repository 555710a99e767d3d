/*
 * Pairs three integer keys (CompanyID, StoreID, AddressID) with Address and CompanyStore object
 * references through plain get/set properties that do no checks, so any int and a null reference
 * are accepted.
 */
namespace TALLARIO.DataLayer
{
public class CompanyStoreXAddress : DataLayerBase, TALLARIO.DataLayer.Interfaces.ICompanyStore
{
    private int _CompanyID;

    private int _StoreID;

    private int _AddressID;

    /// <summary>
    /// Starts as null and is never derived from AddressID; the two are set separately and can
    /// disagree unless the caller keeps them matched.
    /// </summary>
    private Address _Address;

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

    public int AddressID
    {
        get
        {
            return this._AddressID;
        }
        set
        {
            this._AddressID = value;
        }
    }

    public virtual Address Address
    {
        get
        {
            return this._Address;
        }
        set
        {
            this._Address = value;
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
