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
public class GetValidCodesRequest {
    
    private CodeType codeField;
    
    private AdditionalAttributesType[] additionalParamsField;
    
    [XmlElementAttribute(Order=0)]
    public CodeType Code {
        get {
            return this.codeField;
        }
        set {
            this.codeField = value;
        }
    }
    
    [XmlElementAttribute("AdditionalParams", Order=1)]
    public AdditionalAttributesType[] AdditionalParams {
        get {
            return this.additionalParamsField;
        }
        set {
            this.additionalParamsField = value;
        }
    }
}
