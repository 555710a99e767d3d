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
public class OrganizationUnitAssociationType : AssociationType {
    
    private ReferenceType[] organizationReferenceField;
    
    private ReferenceType[] organizationUnitReferenceField;
    
    [XmlElementAttribute("OrganizationReference", Order=0)]
    public ReferenceType[] OrganizationReference {
        get {
            return this.organizationReferenceField;
        }
        set {
            this.organizationReferenceField = value;
        }
    }
    
    [XmlElementAttribute("OrganizationUnitReference", Order=1)]
    public ReferenceType[] OrganizationUnitReference {
        get {
            return this.organizationUnitReferenceField;
        }
        set {
            this.organizationUnitReferenceField = value;
        }
    }
}
