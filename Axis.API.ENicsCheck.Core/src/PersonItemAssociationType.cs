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
public class PersonItemAssociationType : AssociationType {
    
    private ReferenceType[] personReferenceField;
    
    private ReferenceType[] itemReferenceField;
    
    [XmlElementAttribute("PersonReference", Order=0)]
    public ReferenceType[] PersonReference {
        get {
            return this.personReferenceField;
        }
        set {
            this.personReferenceField = value;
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
