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
public class PersonWorkerAssociationType : AssociationType {
    
    private ReferenceType[] personReferenceField;
    
    private ReferenceType[] personWorkerReferenceField;
    
    private ReferenceType[] activityReferenceField;
    
    [XmlElementAttribute("PersonReference", Order=0)]
    public ReferenceType[] PersonReference {
        get {
            return this.personReferenceField;
        }
        set {
            this.personReferenceField = value;
        }
    }
    
    [XmlElementAttribute("PersonWorkerReference", Order=1)]
    public ReferenceType[] PersonWorkerReference {
        get {
            return this.personWorkerReferenceField;
        }
        set {
            this.personWorkerReferenceField = value;
        }
    }
    
    [XmlElementAttribute("ActivityReference", Order=2)]
    public ReferenceType[] ActivityReference {
        get {
            return this.activityReferenceField;
        }
        set {
            this.activityReferenceField = value;
        }
    }
}
