[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://niem.gov/niem/fbi/2.0")]
public enum BCOCodeSimpleType
{
    AME,
    BGE,
    BLK,
    BLU,
    BRO,
    BRZ,
    CAM,
    COM,
    CPR,
    CRM,
    DBL,
    DGR,
    GLD,
    GRN,
    GRY,
    LAV,
    LBL,
    LGR,
    MAR,
    [System.Xml.Serialization.XmlEnumAttribute("MUL/COL")]
    MULCOL,
    MVE,
    ONG,
    PLE,
    PNK,
    RED,
    SIL,
    TAN,
    TEA,
    TPE,
    TRQ,
    WHI,
    YEL,
}

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://niem.gov/niem/fbi/2.0")]
public enum BTYCodeSimpleType
{
    AIR,
    COM,
    CRU,
    HOV,
    HRO,
    HSE,
    HYD,
    JSK,
    RUN,
    SAL,
    UTL,
    YAT,
    YYY,
}

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.nicsezcheckfbi.gov/1.1/")]
public enum CodeType
{
    CADENCE,
    STATEOFRESIDENCE,
    COUNTRYOFCITIZENSHIP,
    PLACEOFBIRTH,
    NONIMMIGRANTEXCEPTIONCODE,
    PURPOSEID,
    TEXT_RACE_CODE,
    ERRORCODES,
    OTHER,
}

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://niem.gov/niem/iso_4217/2.0")]
public enum CurrencyCodeSimpleType
{
    ADP,
    AED,
    AFA,
    ALL,
    AMD,
    ANG,
    AON,
    AOR,
    DORTADOR,
    ATS,
    AUD,
    AWG,
    AZM,
    BAM,
    BBD,
    BDT,
    BEF,
    BGL,
    BGN,
    BHD,
    BIF,
    BMD,
    BND,
    BRL,
    BSD,
    BTN,
    BWP,
    BYR,
    BZD,
    CAD,
    CDF,
    CHF,
    CLF,
    CLP,
    CNY,
    COP,
    CRC,
    CUP,
    CVE,
    CYP,
    CZK,
    DEM,
    DJF,
    DKK,
    DOP,
    DZD,
    ECS,
    ECV,
    EEK,
    EGP,
    ERN,
    ESP,
    ETB,
    EUR,
    FIM,
    FJD,
    FKP,
    FRF,
    GBP,
    GEL,
    GHC,
    GIP,
    GMD,
    GNF,
    GRD,
    GTQ,
    GWP,
    GYD,
    HKD,
    HNL,
    HRK,
    HTG,
    HUF,
    IDR,
    IEP,
    ILS,
    INR,
    IQD,
    IRR,
    ISK,
    ITL,
    JMD,
    JOD,
    JPY,
    KES,
    KGS,
    KHR,
    KMF,
    KPW,
    KRW,
    KWD,
    KYD,
    KZT,
    LAK,
    LBP,
    LKR,
    LRD,
    LSL,
    LTL,
    LUF,
    LVL,
    LYD,
    MAD,
    MDL,
    MGF,
    MKD,
    MMK,
    MNT,
    MOP,
    MRO,
    MTL,
    MUR,
    MVR,
    MWK,
    MXN,
    MXV,
    MYR,
    MZM,
    NAD,
    NGN,
    NIO,
    NLG,
    NOK,
    NPR,
    NZD,
    OMR,
    PAB,
    PEN,
    PGK,
    PHP,
    PKR,
    PLN,
    PTE,
    PYG,
    QAR,
    ROL,
    RUB,
    RUR,
    RWF,
    SAR,
    SBD,
    SCR,
    SDD,
    SEK,
    SGD,
    SHP,
    SIT,
    SKK,
    SLL,
    SOS,
    SRG,
    STD,
    SVC,
    SYP,
    SZL,
    THB,
    TJR,
    TJS,
    TMM,
    TND,
    TOP,
    TPE,
    TRL,
    TTD,
    TWD,
    TZS,
    UAH,
    UGX,
    USD,
    USN,
    USS,
    UYU,
    UZS,
    VEB,
    VND,
    VUV,
    WST,
    XAF,
    XAG,
    XAU,
    XBA,
    XBB,
    XBC,
    XBD,
    XCD,
    XDR,
    XFO,
    XFU,
    XOF,
    XPD,
    XPF,
    XPT,
    XTS,
    XXX,
    YER,
    YUM,
    ZAL,
    ZAR,
    ZMK,
    ZRN,
    ZWD,
}

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://niem.gov/niem/fbi/2.0")]
public enum DrugMeasurementCodeSimpleType
{
    DU,
    FO,
    GL,
    GM,
    KG,
    LB,
    LT,
    ML,
    NP,
    OZ,
    XX,
}

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://niem.gov/niem/fbi/2.0")]
public enum EYECodeSimpleType
{
    BLK,
    BLU,
    BRO,
    GRN,
    GRY,
    HAZ,
    MAR,
    MUL,
    PNK,
    XXX,
}

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://niem.gov/niem/nonauthoritative-code/2.0")]
public enum FamilyKinshipCodeSimpleType
{
    adoption,
    biological,
    foster,
    marriage,
}

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://niem.gov/niem/fbi/2.0")]
public enum GUNColorFinishCodeSimpleType
{
    BGE,
    BLK,
    BLU,
    BRO,
    BRZ,
    CAM,
    COM,
    CPR,
    CRM,
    DBL,
    DGR,
    GLD,
    GRN,
    GRY,
    LAV,
    LBL,
    LGR,
    MAR,
    ONG,
    PLE,
    PNK,
    RED,
    SIL,
    TAN,
    TRQ,
    WHI,
    YEL,
}

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://niem.gov/niem/fbi/2.0")]
public enum HAICodeSimpleType
{
    BLK,
    BLN,
    BLU,
    BRO,
    GRN,
    GRY,
    ONG,
    PLE,
    PNK,
    RED,
    SDY,
    WHI,
    XXX,
}

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://niem.gov/niem/fbi/2.0")]
public enum HSPCodeSimpleType
{
    CM,
    DV,
    FB,
    OT,
    PT,
    RB,
    SV,
    TH,
    TU,
}

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://niem.gov/niem/fbi/2.0")]
public enum HULCodeSimpleType
{
    ML,
    OT,
    PL,
    WD,
}

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://niem.gov/niem/niem-core/2.0", IncludeInSchema = false)]
public enum ItemsChoiceType
{
    EntityOrganizationReference,
    EntityPersonReference,
    EntityRepresentation,
}

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://niem.gov/niem/niem-core/2.0", IncludeInSchema = false)]
public enum ItemsChoiceType1
{
    ItemColor,
    ItemColorDescriptionText,
    VehicleColorPrimaryCode,
    VehicleColorSecondaryCode,
    VesselColorPrimaryCode,
    VesselColorSecondaryCode,
}

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://niem.gov/niem/niem-core/2.0", IncludeInSchema = false)]
public enum ItemsChoiceType2
{
    ContactEmailID,
    ContactFaxNumber,
    ContactInstantMessenger,
    ContactMeans,
    ContactMobileTelephoneNumber,
    ContactPagerNumber,
    ContactTelephoneNumber,
}
