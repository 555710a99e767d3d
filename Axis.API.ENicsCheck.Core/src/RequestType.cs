using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://www.nicsezcheckfbi.gov/1.1/")]
[XmlInclude(typeof(GetNtnDetailsRequest))]
[XmlInclude(typeof(RetrieveRequest))]
[XmlInclude(typeof(AcknowledgeRetrievalRequest))]
public class RequestType {
    
    private string fFLIDField;
    
    private string ntNField;
    
    private AdditionalAttributesType[] additionalParamsField;
    
    [XmlElementAttribute(Order=0)]
    public string FFLID {
        get {
            return this.fFLIDField;
        }
        set {
            this.fFLIDField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public string NtN {
        get {
            return this.ntNField;
        }
        set {
            this.ntNField = value;
        }
    }
    
    [XmlElementAttribute("AdditionalParams", Order=2)]
    public AdditionalAttributesType[] AdditionalParams {
        get {
            return this.additionalParamsField;
        }
        set {
            this.additionalParamsField = value;
        }
    }
}
