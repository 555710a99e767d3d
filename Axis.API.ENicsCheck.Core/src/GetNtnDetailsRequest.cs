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
public class GetNtnDetailsRequest : RequestType {
}
