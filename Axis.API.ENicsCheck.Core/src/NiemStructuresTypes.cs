using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

// Wire types of the NicsEzcheck contract that its client and models name: code, text and reference
// types carry their value; the others have no member.

// Root type of the object types; named by the contract's ServiceKnownType list.
[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/structures/2.0")]
public class ComplexObjectType {
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/structures/2.0")]
public class AugmentationType {
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/structures/2.0")]
public class MetadataType {
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/structures/2.0")]
public class ReferenceType {
    
    private string refField;
    
    [XmlAttributeAttribute(Form=XmlSchemaForm.Qualified, Namespace="http://niem.gov/niem/structures/2.0", DataType="IDREF")]
    public string @ref {
        get {
            return this.refField;
        }
        set {
            this.refField = value;
        }
    }
}

// Base of the *AssociationType classes.
[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/niem-core/2.0")]
public class AssociationType : ComplexObjectType {
}
