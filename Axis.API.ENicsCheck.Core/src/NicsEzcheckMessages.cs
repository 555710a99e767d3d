#pragma warning disable 1591

// Message contracts of the NicsEzcheck operations (svcutil style, XmlSerializer, unwrapped): each
// holds the one body element that NicsEzcheckClient sets or reads.

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class GetRetrievedNtns {
    
    /// <remarks/>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/", Order=0)]
    public GetNtnsRequest GetRetrievedNtnsRequest;
}

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class GetRetrievedNtnsResponse {
    
    /// <remarks/>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/", Order=0)]
    public NtnListType NtnListResponse;
}

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class AcknowledgeRetrieval {
    
    /// <remarks/>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/", Order=0)]
    public AcknowledgeRetrievalRequest AcknowledgeRetrievalRequest;
}

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class AcknowledgeRetrievalResponse {
    
    /// <remarks/>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/", Order=0)]
    public ResponseType AcknowledgeResponse;
}

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class RetrieveNtn {
    
    /// <remarks/>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/", Order=0)]
    public RetrieveRequest RetrieveNtnRequest;
}

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class RetrieveNtnResponse {
    
    /// <remarks/>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/", Order=0)]
    public NtnDetailsType NtnDetailsResponse;
}

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class GetValidCodes {
    
    /// <remarks/>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/", Order=0)]
    public GetValidCodesRequest GetValidCodesRequest;
}

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class GetValidCodesResponse {
    
    /// <remarks/>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/", Order=0)]
    public ValidValuesType ValidValuesResponse;
}

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class GetAvailability {
    
    /// <remarks/>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/", Order=0)]
    public RequestType GetAvailabilityRequest;
}

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class GetAvailabilityResponse {
    
    /// <remarks/>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/", Order=0)]
    public AvailabilityResponseType AvailabilityResponse;
}

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class GetNtnDetails {
    
    /// <remarks/>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/", Order=0)]
    public GetNtnDetailsRequest GetNtnDetailsRequest;
}

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class GetNtnDetailsResponse {
    
    /// <remarks/>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/", Order=0)]
    public NtnDetailsType NtnDetailsResponse;
}

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class GetRetrievableNtns {
    
    /// <remarks/>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/", Order=0)]
    public GetNtnsRequest GetRetrievableNtnsRequest;
}

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class GetRetrievableNtnsResponse {
    
    /// <remarks/>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/", Order=0)]
    public NtnListType NtnListResponse;
}

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class GetUnretrievedNtns {
    
    /// <remarks/>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/", Order=0)]
    public GetNtnsRequest GetUnretrievedNtnsRequest;
}

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class GetUnretrievedNtnsResponse {
    
    /// <remarks/>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/", Order=0)]
    public NtnListType NtnListResponse;
}

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class Search {
    
    /// <remarks/>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.nicsezcheckfbi.gov/1.1/", Order=0)]
    public SearchType SearchRequest;
}

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public partial class SearchResponse {
    
    /// <remarks/>
    [System.ServiceModel.MessageBodyMemberAttribute(Name="SearchResponse", Namespace="http://www.nicsezcheckfbi.gov/1.1/", Order=0)]
    public SearchResponseType SearchResponse1;
}

#pragma warning restore 1591