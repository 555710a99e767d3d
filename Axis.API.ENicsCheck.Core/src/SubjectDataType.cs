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
public class SubjectDataType {
    
    private SubjectNameType nameField;
    
    private DateType dateOfBirthField;
    
    private citizenshipType citizenshipField;
    
    private string countryOfCitizenshipCodeField;
    
    private string placeOfBirthCodeField;
    
    private string stateOfResidenceCodeField;
    
    private string stateOfPurchaseCodeField;
    
    private SEXCodeType genderField;
    
    private IdentificationType sSNumberField;
    
    private string uPINField;
    
    private NicsMNUCodeType mnuPrefixField;
    
    private string mnuNumberField;
    
    private LengthMeasureType heightField;
    
    private WeightMeasureType weightField;
    
    private object[] itemsField;
    
    private string[] purposeIDCodeField;
    
    private string miscInfoField;
    
    private string nonImmigrantExceptionCodeField;
    
    private AdditionalAttributesType[] additionalParamsField;
    
    [XmlElementAttribute(Order=0)]
    public SubjectNameType Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public DateType DateOfBirth {
        get {
            return this.dateOfBirthField;
        }
        set {
            this.dateOfBirthField = value;
        }
    }
    
    [XmlElementAttribute(Order=2)]
    public citizenshipType Citizenship {
        get {
            return this.citizenshipField;
        }
        set {
            this.citizenshipField = value;
        }
    }
    
    [XmlElementAttribute(Order=3)]
    public string CountryOfCitizenshipCode {
        get {
            return this.countryOfCitizenshipCodeField;
        }
        set {
            this.countryOfCitizenshipCodeField = value;
        }
    }
    
    [XmlElementAttribute(Order=4)]
    public string PlaceOfBirthCode {
        get {
            return this.placeOfBirthCodeField;
        }
        set {
            this.placeOfBirthCodeField = value;
        }
    }
    
    [XmlElementAttribute(Order=5)]
    public string StateOfResidenceCode {
        get {
            return this.stateOfResidenceCodeField;
        }
        set {
            this.stateOfResidenceCodeField = value;
        }
    }
    
    [XmlElementAttribute(Order=6)]
    public string StateOfPurchaseCode {
        get {
            return this.stateOfPurchaseCodeField;
        }
        set {
            this.stateOfPurchaseCodeField = value;
        }
    }
    
    [XmlElementAttribute(Order=7)]
    public SEXCodeType Gender {
        get {
            return this.genderField;
        }
        set {
            this.genderField = value;
        }
    }
    
    [XmlElementAttribute(Order=8)]
    public IdentificationType SSNumber {
        get {
            return this.sSNumberField;
        }
        set {
            this.sSNumberField = value;
        }
    }
    
    [XmlElementAttribute(Order=9)]
    public string UPIN {
        get {
            return this.uPINField;
        }
        set {
            this.uPINField = value;
        }
    }
    
    [XmlElementAttribute(Order=10)]
    public NicsMNUCodeType MnuPrefix {
        get {
            return this.mnuPrefixField;
        }
        set {
            this.mnuPrefixField = value;
        }
    }
    
    [XmlElementAttribute(Order=11)]
    public string MnuNumber {
        get {
            return this.mnuNumberField;
        }
        set {
            this.mnuNumberField = value;
        }
    }
    
    [XmlElementAttribute(Order=12)]
    public LengthMeasureType Height {
        get {
            return this.heightField;
        }
        set {
            this.heightField = value;
        }
    }
    
    [XmlElementAttribute(Order=13)]
    public WeightMeasureType Weight {
        get {
            return this.weightField;
        }
        set {
            this.weightField = value;
        }
    }
    
    [XmlElementAttribute("PersonRace", typeof(object), Namespace="http://niem.gov/niem/niem-core/2.0", Order=14)]
    [XmlElementAttribute("PersonRaceCode", typeof(RACCodeType), Namespace="http://niem.gov/niem/niem-core/2.0", Order=14)]
    [XmlElementAttribute("PersonRaceText", typeof(TextType), Namespace="http://niem.gov/niem/niem-core/2.0", Order=14)]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
    
    [XmlElementAttribute("PurposeIDCode", Order=15)]
    public string[] PurposeIDCode {
        get {
            return this.purposeIDCodeField;
        }
        set {
            this.purposeIDCodeField = value;
        }
    }
    
    [XmlElementAttribute(Order=16)]
    public string MiscInfo {
        get {
            return this.miscInfoField;
        }
        set {
            this.miscInfoField = value;
        }
    }
    
    [XmlElementAttribute(Order=17)]
    public string NonImmigrantExceptionCode {
        get {
            return this.nonImmigrantExceptionCodeField;
        }
        set {
            this.nonImmigrantExceptionCodeField = value;
        }
    }
    
    [XmlElementAttribute("AdditionalParams", Order=18)]
    public AdditionalAttributesType[] AdditionalParams {
        get {
            return this.additionalParamsField;
        }
        set {
            this.additionalParamsField = value;
        }
    }
}
