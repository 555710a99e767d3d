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
public class OrganizationLocationAssociationType : AssociationType {
    
    private ReferenceType[] locationReferenceField;
    
    private ReferenceType[] organizationReferenceField;
    
    [XmlElementAttribute("LocationReference", Order=0)]
    public ReferenceType[] LocationReference {
        get {
            return this.locationReferenceField;
        }
        set {
            this.locationReferenceField = value;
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
