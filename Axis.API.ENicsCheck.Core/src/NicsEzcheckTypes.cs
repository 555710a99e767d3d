using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

// Wire types of the NicsEzcheck contract that its client and models name: members carry the
// contract's own enums and ValidValueType, and the NtN that a search returns (NicsECheck.Model keeps it).

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://www.nicsezcheckfbi.gov/1.1/")]
public class AdditionalAttributesType {
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://www.nicsezcheckfbi.gov/1.1/")]
public class AcknowledgeRetrievalRequest : RequestType {
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://www.nicsezcheckfbi.gov/1.1/")]
public class GetNtnsRequest {
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://www.nicsezcheckfbi.gov/1.1/")]
public class ContactNameType {
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://www.nicsezcheckfbi.gov/1.1/")]
public class SubjectNameType {
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://www.nicsezcheckfbi.gov/1.1/")]
public class NtnListType {
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://www.nicsezcheckfbi.gov/1.1/")]
public class NtnDetailsType {
    
    private NtnStatusType ntnStatusField;
    
    [XmlElementAttribute(Order=0)]
    public NtnStatusType NtnStatus {
        get {
            return this.ntnStatusField;
        }
        set {
            this.ntnStatusField = value;
        }
    }
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://www.nicsezcheckfbi.gov/1.1/")]
public class ResponseType {
    
    private ResponseStatusType statusField;
    
    [XmlElementAttribute(Order=0)]
    public ResponseStatusType Status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://www.nicsezcheckfbi.gov/1.1/")]
public class AvailabilityResponseType {
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://www.nicsezcheckfbi.gov/1.1/")]
public class SearchResponseType {
    
    private string ntNField;
    
    [XmlElementAttribute(Order=0)]
    public string NtN {
        get {
            return this.ntNField;
        }
        set {
            this.ntNField = value;
        }
    }
}

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://www.nicsezcheckfbi.gov/1.1/")]
public class ValidValuesType {
    
    private ValidValueType[] validValueField;
    
    [XmlElementAttribute("ValidValue", Order=0)]
    public ValidValueType[] ValidValue {
        get {
            return this.validValueField;
        }
        set {
            this.validValueField = value;
        }
    }
}
