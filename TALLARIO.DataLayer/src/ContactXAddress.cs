namespace TALLARIO.DataLayer
{
/// <summary>
/// Stores four integer keys, CompanyID, StoreID, ContactID and AddressID, next to Address and
/// Contact object references, each through a plain get/set property with no checks.
/// </summary>
public class ContactXAddress : DataLayerBase, TALLARIO.DataLayer.Interfaces.ICompanyStore
{
    private int _CompanyID;

    private int _StoreID;

    /// <summary>
    /// ContactID and AddressID sit beside the Contact and Address references below, but the class
    /// never copies between a key and its object, so the caller must set both and keep them
    /// consistent.
    /// </summary>
    private int _ContactID;

    private int _AddressID;

    private Address _Address;

    private Contact _Contact;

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

    public int ContactID
    {
        get
        {
            return this._ContactID;
        }
        set
        {
            this._ContactID = value;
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

    public virtual Contact Contact
    {
        get
        {
            return this._Contact;
        }
        set
        {
            this._Contact = value;
        }
    }
}
}
