/*
 * Holds CompanyID, StoreID and PhoneID integers together with Phone and CompanyStore objects,
 * using pass-through properties with no validation or change tracking.
 */
namespace TALLARIO.DataLayer
{
public class CompanyStoreXPhone : DataLayerBase, TALLARIO.DataLayer.Interfaces.ICompanyStore
{
    private int _CompanyID;

    private int _StoreID;

    private int _PhoneID;

    /// <summary>
    /// Virtual, like CompanyStore below, so a derived class may override how the object is read or
    /// written; PhoneID is a separate field and is not updated when this changes.
    /// </summary>
    private Phone _Phone;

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

    public int PhoneID
    {
        get
        {
            return this._PhoneID;
        }
        set
        {
            this._PhoneID = value;
        }
    }

    public virtual Phone Phone
    {
        get
        {
            return this._Phone;
        }
        set
        {
            this._Phone = value;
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
