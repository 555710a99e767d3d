#pragma warning disable 1591

using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.CodeDom.Compiler;
using System.ServiceModel;


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/", ConfigurationName="NicsEzcheck")]
public interface NicsEzcheck {
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://www.nicsezcheckfbi.gov/1.1/GetRetrievedNtnList", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AugmentationType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MetadataType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ComplexObjectType))]
    GetRetrievedNtnsResponse GetRetrievedNtns(GetRetrievedNtns request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://www.nicsezcheckfbi.gov/1.1/GetRetrievedNtnList", ReplyAction="*")]
    System.Threading.Tasks.Task<GetRetrievedNtnsResponse> GetRetrievedNtnsAsync(GetRetrievedNtns request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://www.nicsezcheckfbi.gov/1.1/AcknowledgeRetrieval", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AugmentationType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MetadataType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ComplexObjectType))]
    AcknowledgeRetrievalResponse AcknowledgeRetrieval(AcknowledgeRetrieval request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://www.nicsezcheckfbi.gov/1.1/AcknowledgeRetrieval", ReplyAction="*")]
    System.Threading.Tasks.Task<AcknowledgeRetrievalResponse> AcknowledgeRetrievalAsync(AcknowledgeRetrieval request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://www.nicsezcheckfbi.gov/1.1/RetrieveNtn", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AugmentationType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MetadataType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ComplexObjectType))]
    RetrieveNtnResponse RetrieveNtn(RetrieveNtn request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://www.nicsezcheckfbi.gov/1.1/RetrieveNtn", ReplyAction="*")]
    System.Threading.Tasks.Task<RetrieveNtnResponse> RetrieveNtnAsync(RetrieveNtn request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://www.nicsezcheckfbi.gov/1.1/GetValidCodes", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AugmentationType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MetadataType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ComplexObjectType))]
    GetValidCodesResponse GetValidCodes(GetValidCodes request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://www.nicsezcheckfbi.gov/1.1/GetValidCodes", ReplyAction="*")]
    System.Threading.Tasks.Task<GetValidCodesResponse> GetValidCodesAsync(GetValidCodes request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://www.nicsezcheckfbi.gov/1.1/GetAvailability", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AugmentationType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MetadataType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ComplexObjectType))]
    GetAvailabilityResponse GetAvailability(GetAvailability request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://www.nicsezcheckfbi.gov/1.1/GetAvailability", ReplyAction="*")]
    System.Threading.Tasks.Task<GetAvailabilityResponse> GetAvailabilityAsync(GetAvailability request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://www.nicsezcheckfbi.gov/1.1/GetNtnDetails", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AugmentationType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MetadataType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ComplexObjectType))]
    GetNtnDetailsResponse GetNtnDetails(GetNtnDetails request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://www.nicsezcheckfbi.gov/1.1/GetNtnDetails", ReplyAction="*")]
    System.Threading.Tasks.Task<GetNtnDetailsResponse> GetNtnDetailsAsync(GetNtnDetails request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://www.nicsezcheckfbi.gov/1.1/GetRetrievableNtnList", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AugmentationType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MetadataType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ComplexObjectType))]
    GetRetrievableNtnsResponse GetRetrievableNtns(GetRetrievableNtns request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://www.nicsezcheckfbi.gov/1.1/GetRetrievableNtnList", ReplyAction="*")]
    System.Threading.Tasks.Task<GetRetrievableNtnsResponse> GetRetrievableNtnsAsync(GetRetrievableNtns request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://www.nicsezcheckfbi.gov/1.1/GetUnretrievedNtnList", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AugmentationType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MetadataType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ComplexObjectType))]
    GetUnretrievedNtnsResponse GetUnretrievedNtns(GetUnretrievedNtns request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://www.nicsezcheckfbi.gov/1.1/GetUnretrievedNtnList", ReplyAction="*")]
    System.Threading.Tasks.Task<GetUnretrievedNtnsResponse> GetUnretrievedNtnsAsync(GetUnretrievedNtns request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://www.nicsezcheckfbi.gov/1.1/Search", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AugmentationType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MetadataType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ComplexObjectType))]
    SearchResponse Search(Search request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://www.nicsezcheckfbi.gov/1.1/Search", ReplyAction="*")]
    System.Threading.Tasks.Task<SearchResponse> SearchAsync(Search request);
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/")]
public enum NtnStatusType {
    
    /// <remarks/>
    PROCEED,
    
    /// <remarks/>
    DENY,
    
    /// <remarks/>
    DELAY,
    
    /// <remarks/>
    NEW,
    
    /// <remarks/>
    CANCEL,
    
    /// <remarks/>
    PENDING,
    
    /// <remarks/>
    OPEN,
    
    /// <remarks/>
    RESEARCHING,
    
    /// <remarks/>
    ERROR,
    
    /// <remarks/>
    STATE_SUBMITTED,
}

/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/")]
public enum citizenshipType {
    
    /// <remarks/>
    CITIZEN,
    
    /// <remarks/>
    FOREIGN,
}

#pragma warning restore 1591
