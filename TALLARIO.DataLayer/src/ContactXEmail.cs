namespace TALLARIO.DataLayer
{
/// <summary>
/// Keeps CompanyID, StoreID, ContactID and EmailID as integers plus Contact and Email object
/// references, all exposed by properties that read or write their fields directly.
/// </summary>
public class ContactXEmail : DataLayerBase, TALLARIO.DataLayer.Interfaces.ICompanyStore
{
    /// <summary>
    /// CompanyID and StoreID have no object reference in this class; they stay plain numbers, 0
    /// until assigned.
    /// </summary>
    private int _CompanyID;

    private int _StoreID;

    private int _ContactID;

    private int _EmailID;

    /// <summary>
    /// Virtual access, like Email, lets a subclass override the get and set; nothing here fills
    /// this from ContactID.
    /// </summary>
    private Contact _Contact;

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
