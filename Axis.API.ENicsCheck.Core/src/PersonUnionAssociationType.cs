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
[XmlInclude(typeof(PersonUnionAssociationType))]
public class PersonAssociationType : AssociationType {
    
    private ReferenceType[] personReferenceField;
    
    [XmlElementAttribute("PersonReference", Order=0)]
    public ReferenceType[] PersonReference {
        get {
            return this.personReferenceField;
        }
        set {
            this.personReferenceField = value;
        }
    }
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/niem-core/2.0")]
public class PersonUnionAssociationType : PersonAssociationType {
    
    private MarriageStatusType[] personUnionStatusField;
    
    [XmlElementAttribute("PersonUnionStatus", IsNullable=true, Order=0)]
    public MarriageStatusType[] PersonUnionStatus {
        get {
            return this.personUnionStatusField;
        }
        set {
            this.personUnionStatusField = value;
        }
    }
}
