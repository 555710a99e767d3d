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
public class PersonEmploymentAssociationType : AssociationType {
    
    private ReferenceType[] employeeReferenceField;
    
    private EntityType[] employerField;
    
    private TextType employeeDepartmentNameField;
    
    private TextType employeePositionNameField;
    
    private TextType employeeRankTextField;
    
    private IdentificationType employeeIdentificationField;
    
    private StatusType employmentStatusField;
    
    [XmlElementAttribute("EmployeeReference", Order=0)]
    public ReferenceType[] EmployeeReference {
        get {
            return this.employeeReferenceField;
        }
        set {
            this.employeeReferenceField = value;
        }
    }
    
    [XmlElementAttribute("Employer", IsNullable=true, Order=1)]
    public EntityType[] Employer {
        get {
            return this.employerField;
        }
        set {
            this.employerField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=2)]
    public TextType EmployeeDepartmentName {
        get {
            return this.employeeDepartmentNameField;
        }
        set {
            this.employeeDepartmentNameField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=3)]
    public TextType EmployeePositionName {
        get {
            return this.employeePositionNameField;
        }
        set {
            this.employeePositionNameField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=4)]
    public TextType EmployeeRankText {
        get {
            return this.employeeRankTextField;
        }
        set {
            this.employeeRankTextField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=5)]
    public IdentificationType EmployeeIdentification {
        get {
            return this.employeeIdentificationField;
        }
        set {
            this.employeeIdentificationField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=6)]
    public StatusType EmploymentStatus {
        get {
            return this.employmentStatusField;
        }
        set {
            this.employmentStatusField = value;
        }
    }
}
