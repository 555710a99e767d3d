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
public class RelatedActivityAssociationType : AssociationType {
    
    private ReferenceType[] activityReferenceField;
    
    private TextType[] activityRelationTextField;
    
    [XmlElementAttribute("ActivityReference", Order=0)]
    public ReferenceType[] ActivityReference {
        get {
            return this.activityReferenceField;
        }
        set {
            this.activityReferenceField = value;
        }
    }
    
    [XmlElementAttribute("ActivityRelationText", IsNullable=true, Order=1)]
    public TextType[] ActivityRelationText {
        get {
            return this.activityRelationTextField;
        }
        set {
            this.activityRelationTextField = value;
        }
    }
}
