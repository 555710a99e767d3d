#pragma warning disable 1591

using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.CodeDom.Compiler;
using System.ServiceModel;


/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fbi/2.0")]
public enum MNUCodeSimpleType {
    
    /// <remarks/>
    AF,
    
    /// <remarks/>
    AN,
    
    /// <remarks/>
    AR,
    
    /// <remarks/>
    AS,
    
    /// <remarks/>
    CG,
    
    /// <remarks/>
    CI,
    
    /// <remarks/>
    MC,
    
    /// <remarks/>
    MD,
    
    /// <remarks/>
    MP,
    
    /// <remarks/>
    NA,
    
    /// <remarks/>
    NS,
    
    /// <remarks/>
    OA,
    
    /// <remarks/>
    PI,
    
    /// <remarks/>
    PP,
    
    /// <remarks/>
    PS,
    
    /// <remarks/>
    SS,
    
    /// <remarks/>
    VA,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/nonauthoritative-code/2.0")]
public enum MarriageStatusCodeSimpleType {
    
    /// <remarks/>
    divorced,
    
    /// <remarks/>
    married,
    
    /// <remarks/>
    separated,
    
    /// <remarks/>
    unknown,
    
    /// <remarks/>
    widowed,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/")]
public enum NicsCodeType {
    
    /// <remarks/>
    I9,
    
    /// <remarks/>
    FN,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fbi/2.0")]
public enum PROCodeSimpleType {
    
    /// <remarks/>
    IN,
    
    /// <remarks/>
    MP,
    
    /// <remarks/>
    OB,
    
    /// <remarks/>
    SA,
    
    /// <remarks/>
    SI,
    
    /// <remarks/>
    SO,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fbi/2.0")]
public enum RACCodeSimpleType {
    
    /// <remarks/>
    A,
    
    /// <remarks/>
    B,
    
    /// <remarks/>
    I,
    
    /// <remarks/>
    U,
    
    /// <remarks/>
    W,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/")]
public enum ResponseStatusType {
    
    /// <remarks/>
    SUCCESS,
    
    /// <remarks/>
    FAILURE,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fbi/2.0")]
public enum SEXCodeSimpleType {
    
    /// <remarks/>
    F,
    
    /// <remarks/>
    M,
    
    /// <remarks/>
    U,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fbi/2.0")]
public enum TYPCodeSimpleType {
    
    /// <remarks/>
    A,
    
    /// <remarks/>
    B,
    
    /// <remarks/>
    C,
    
    /// <remarks/>
    D,
    
    /// <remarks/>
    E,
    
    /// <remarks/>
    F,
    
    /// <remarks/>
    G,
    
    /// <remarks/>
    H,
    
    /// <remarks/>
    I,
    
    /// <remarks/>
    J,
    
    /// <remarks/>
    K,
    
    /// <remarks/>
    M,
    
    /// <remarks/>
    O,
    
    /// <remarks/>
    P,
    
    /// <remarks/>
    Q,
    
    /// <remarks/>
    R,
    
    /// <remarks/>
    S,
    
    /// <remarks/>
    V,
    
    /// <remarks/>
    Z,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fbi/2.0")]
public enum TYPDescriptionCodeSimpleType {
    
    /// <remarks/>
    A,
    
    /// <remarks/>
    B,
    
    /// <remarks/>
    C,
    
    /// <remarks/>
    D,
    
    /// <remarks/>
    E,
    
    /// <remarks/>
    F,
    
    /// <remarks/>
    G,
    
    /// <remarks/>
    H,
    
    /// <remarks/>
    I,
    
    /// <remarks/>
    J,
    
    /// <remarks/>
    K,
    
    /// <remarks/>
    L,
    
    /// <remarks/>
    N,
    
    /// <remarks/>
    O,
    
    /// <remarks/>
    P,
    
    /// <remarks/>
    R,
    
    /// <remarks/>
    S,
    
    /// <remarks/>
    T,
    
    /// <remarks/>
    U,
    
    /// <remarks/>
    V,
    
    /// <remarks/>
    W,
    
    /// <remarks/>
    X,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/unece_rec20-misc/2.0")]
public enum TimeCodeSimpleType {
    
    /// <remarks/>
    ANN,
    
    /// <remarks/>
    B52,

    /// <remarks/>
    B98,

    /// <remarks/>
    C26,

    /// <remarks/>
    C47,

    /// <remarks/>
    D42,

    /// <remarks/>
    DAY,

    /// <remarks/>
    HUR,

    /// <remarks/>
    MIN,

    /// <remarks/>
    MON,

    /// <remarks/>
    SEC,

    /// <remarks/>
    WEE,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fbi/2.0")]
public enum VCOCodeSimpleType {
    
    /// <remarks/>
    AME,
    
    /// <remarks/>
    BGE,
    
    /// <remarks/>
    BLK,
    
    /// <remarks/>
    BLU,
    
    /// <remarks/>
    BRO,
    
    /// <remarks/>
    BRZ,
    
    /// <remarks/>
    CAM,
    
    /// <remarks/>
    COM,
    
    /// <remarks/>
    CPR,
    
    /// <remarks/>
    CRM,
    
    /// <remarks/>
    DBL,
    
    /// <remarks/>
    DGR,
    
    /// <remarks/>
    GLD,
    
    /// <remarks/>
    GRN,
    
    /// <remarks/>
    GRY,
    
    /// <remarks/>
    LAV,
    
    /// <remarks/>
    LBL,
    
    /// <remarks/>
    LGR,
    
    /// <remarks/>
    MAR,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("MUL/COL")]
    MULCOL,
    
    /// <remarks/>
    MVE,
    
    /// <remarks/>
    ONG,
    
    /// <remarks/>
    PLE,
    
    /// <remarks/>
    PNK,
    
    /// <remarks/>
    RED,
    
    /// <remarks/>
    SIL,
    
    /// <remarks/>
    TAN,
    
    /// <remarks/>
    TEA,
    
    /// <remarks/>
    TPE,
    
    /// <remarks/>
    TRQ,
    
    /// <remarks/>
    WHI,
    
    /// <remarks/>
    YEL,
}

#pragma warning restore 1591
