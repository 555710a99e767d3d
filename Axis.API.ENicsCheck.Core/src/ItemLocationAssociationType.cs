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
public class ItemLocationAssociationType : AssociationType {
    
    private ReferenceType[] locationReferenceField;
    
    private ReferenceType[] itemReferenceField;
    
    [XmlElementAttribute("LocationReference", Order=0)]
    public ReferenceType[] LocationReference {
        get {
            return this.locationReferenceField;
        }
        set {
            this.locationReferenceField = value;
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
