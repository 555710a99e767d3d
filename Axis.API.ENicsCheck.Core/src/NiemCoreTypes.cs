using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

// Wire types of the NicsEzcheck contract that its client and models name: code, text and reference
// types carry their value; the others have no member.

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/niem-core/2.0")]
public class TextType {
    
    private string valueField;
    
    [XmlTextAttribute()]
    public string Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/niem-core/2.0")]
public class DateType {
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/niem-core/2.0")]
public class IdentificationType {
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/niem-core/2.0")]
public class StatusType {
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/niem-core/2.0")]
public class EntityType {
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/niem-core/2.0")]
public class MarriageStatusType {
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/niem-core/2.0")]
public class LengthMeasureType {
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/niem-core/2.0")]
public class WeightMeasureType {
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/niem-core/2.0")]
public class TelephoneNumberType {
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/fbi/2.0")]
public class SEXCodeType {
    
    private SEXCodeSimpleType valueField;
    
    [XmlTextAttribute()]
    public SEXCodeSimpleType Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/fbi/2.0")]
public class RACCodeType {
    
    private RACCodeSimpleType valueField;
    
    [XmlTextAttribute()]
    public RACCodeSimpleType Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}
