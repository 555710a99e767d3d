/*
 * Carries CompanyID, StoreID and AddressID integers plus Address and Company object references
 * through plain properties that accept any value without checks.
 */
namespace TALLARIO.DataLayer
{
public class CompanyXAddress : DataLayerBase, TALLARIO.DataLayer.Interfaces.ICompanyStore
{
    private int _CompanyID;

    /// <summary>
    /// Kept only as a number: unlike CompanyID and AddressID, no object reference in this class
    /// corresponds to it, and it stays 0 if never set.
    /// </summary>
    private int _StoreID;

    private int _AddressID;

    private Address _Address;

    private Company _Company;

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
}
}
