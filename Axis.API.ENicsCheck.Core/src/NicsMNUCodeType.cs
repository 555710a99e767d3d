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
public class NicsMNUCodeType {
    
    private MNUCodeType mNUCodeField;
    
    private NicsCodeType nicsMNUCodeField;
    
    private bool nicsMNUCodeFieldSpecified;
    
    [XmlElementAttribute(Order=0)]
    public MNUCodeType MNUCode {
        get {
            return this.mNUCodeField;
        }
        set {
            this.mNUCodeField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public NicsCodeType NicsMNUCode {
        get {
            return this.nicsMNUCodeField;
        }
        set {
            this.nicsMNUCodeField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool NicsMNUCodeSpecified {
        get {
            return this.nicsMNUCodeFieldSpecified;
        }
        set {
            this.nicsMNUCodeFieldSpecified = value;
        }
    }
}
