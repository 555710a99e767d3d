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
public class SearchType {
    
    private string fFLIDField;
    
    private ContactNameType contactNameField;
    
    private TelephoneNumberType contactPhoneField;
    
    private AdditionalAttributesType[] additionalParamsField;
    
    private SubjectDataType subjectDataField;
    
    [XmlElementAttribute(Order=0)]
    public string FFLID {
        get {
            return this.fFLIDField;
        }
        set {
            this.fFLIDField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public ContactNameType ContactName {
        get {
            return this.contactNameField;
        }
        set {
            this.contactNameField = value;
        }
    }
    
    [XmlElementAttribute(Order=2)]
    public TelephoneNumberType ContactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }
    
    [XmlElementAttribute("AdditionalParams", Order=3)]
    public AdditionalAttributesType[] AdditionalParams {
        get {
            return this.additionalParamsField;
        }
        set {
            this.additionalParamsField = value;
        }
    }
    
    [XmlElementAttribute(Order=4)]
    public SubjectDataType SubjectData {
        get {
            return this.subjectDataField;
        }
        set {
            this.subjectDataField = value;
        }
    }
}
