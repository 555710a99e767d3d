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
public class GuardianAssociationType : AssociationType {
    
    private ReferenceType[] personGuardianReferenceField;
    
    private ReferenceType[] personDependentReferenceField;
    
    [XmlElementAttribute("PersonGuardianReference", Order=0)]
    public ReferenceType[] PersonGuardianReference {
        get {
            return this.personGuardianReferenceField;
        }
        set {
            this.personGuardianReferenceField = value;
        }
    }
    
    [XmlElementAttribute("PersonDependentReference", Order=1)]
    public ReferenceType[] PersonDependentReference {
        get {
            return this.personDependentReferenceField;
        }
        set {
            this.personDependentReferenceField = value;
        }
    }
}
