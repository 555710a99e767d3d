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
public class OrganizationItemAssociationType : AssociationType {
    
    private ReferenceType[] organizationReferenceField;
    
    private ReferenceType[] itemReferenceField;
    
    [XmlElementAttribute("OrganizationReference", Order=0)]
    public ReferenceType[] OrganizationReference {
        get {
            return this.organizationReferenceField;
        }
        set {
            this.organizationReferenceField = value;
        }
    }
    
    [XmlElementAttribute("ItemReference", Order=1)]
    public ReferenceType[] ItemReference {
        get {
            return this.itemReferenceField;
        }
        set {
            this.itemReferenceField = value;
        }
    }
}
