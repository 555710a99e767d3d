using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

[Serializable()]
[GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[XmlType(Namespace="http://niem.gov/niem/fbi/2.0")]
public class MNUCodeType {
    
    private string idField;
    
    private string[] metadataField;
    
    private string linkMetadataField;
    
    private MNUCodeSimpleType valueField;
    
    [XmlAttributeAttribute(Form=XmlSchemaForm.Qualified, Namespace="http://niem.gov/niem/structures/2.0", DataType="ID")]
    public string id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [XmlAttributeAttribute(Form=XmlSchemaForm.Qualified, Namespace="http://niem.gov/niem/structures/2.0", DataType="IDREF")]
    public string[] metadata {
        get {
            return this.metadataField;
        }
        set {
            this.metadataField = value;
        }
    }
    
    [XmlAttributeAttribute(Form=XmlSchemaForm.Qualified, Namespace="http://niem.gov/niem/structures/2.0")]
    public string linkMetadata {
        get {
            return this.linkMetadataField;
        }
        set {
            this.linkMetadataField = value;
        }
    }
    
    [XmlTextAttribute()]
    public MNUCodeSimpleType Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}
