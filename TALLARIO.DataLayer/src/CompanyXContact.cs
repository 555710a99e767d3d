namespace TALLARIO.DataLayer
{
/// <summary>
/// Links CompanyID and ContactID, with StoreID alongside, to Company and Contact object references;
/// each property just returns or stores its field with no validation.
/// </summary>
public class CompanyXContact : DataLayerBase, TALLARIO.DataLayer.Interfaces.ICompanyStore
{
    private int _CompanyID;

    private int _StoreID;

    /// <summary>
    /// Independent of the Contact reference below: writing one leaves the other untouched, so the
    /// ID and the object can disagree unless callers set both.
    /// </summary>
    private int _ContactID;

    private Company _Company;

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
