using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/niem-core/2.0")]
public class PersonOrganizationAssociationType : AssociationType {
    
    private ReferenceType[] personReferenceField;
    
    private ReferenceType[] organizationReferenceField;
    
    [XmlElementAttribute("PersonReference", Order=0)]
    public ReferenceType[] PersonReference {
        get {
            return this.personReferenceField;
        }
        set {
            this.personReferenceField = value;
        }
    }
    
    [XmlElementAttribute("OrganizationReference", Order=1)]
    public ReferenceType[] OrganizationReference {
        get {
            return this.organizationReferenceField;
        }
        set {
            this.organizationReferenceField = value;
        }
    }
}
