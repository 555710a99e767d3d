/*
 * Keeps CompanyID, StoreID and EmailID as bare integers beside Email and CompanyStore object
 * references, each exposed by a property that simply reads or writes its backing field.
 */
namespace TALLARIO.DataLayer
{
public class CompanyStoreXEmail : DataLayerBase, TALLARIO.DataLayer.Interfaces.ICompanyStore
{
    private int _CompanyID;

    private int _StoreID;

    private int _EmailID;

    private Email _Email;

    /// <summary>
    /// Nothing here links this reference to CompanyID or StoreID; the integers default to 0 and
    /// this to null until a caller assigns them.
    /// </summary>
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
