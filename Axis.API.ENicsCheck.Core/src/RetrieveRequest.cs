using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://www.nicsezcheckfbi.gov/1.1/")]
public class RetrieveRequest : RequestType {
    
    private ContactNameType contactNameField;
    
    private TelephoneNumberType contactPhoneField;
    
    [XmlElementAttribute(Order=0)]
    public ContactNameType ContactName {
        get {
            return this.contactNameField;
        }
        set {
            this.contactNameField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public TelephoneNumberType ContactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }
}
