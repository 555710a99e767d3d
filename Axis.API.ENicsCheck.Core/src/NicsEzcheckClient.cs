[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class NicsEzcheckClient : System.ServiceModel.ClientBase<NicsEzcheck>, NicsEzcheck
{
    public NicsEzcheckClient()
    {
    }

    public NicsEzcheckClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
    {
    }

    public NicsEzcheckClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
    {
    }

    public NicsEzcheckClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
    {
    }

    public NicsEzcheckClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
    {
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetRetrievedNtnsResponse NicsEzcheck.GetRetrievedNtns(GetRetrievedNtns request)
    {
        return base.Channel.GetRetrievedNtns(request);
    }

    public NtnListType GetRetrievedNtns(GetNtnsRequest GetRetrievedNtnsRequest)
    {
        GetRetrievedNtns inValue = new GetRetrievedNtns();
        inValue.GetRetrievedNtnsRequest = GetRetrievedNtnsRequest;
        GetRetrievedNtnsResponse retVal = ((NicsEzcheck)(this)).GetRetrievedNtns(inValue);
        return retVal.NtnListResponse;
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetRetrievedNtnsResponse> NicsEzcheck.GetRetrievedNtnsAsync(GetRetrievedNtns request)
    {
        return base.Channel.GetRetrievedNtnsAsync(request);
    }

    public System.Threading.Tasks.Task<GetRetrievedNtnsResponse> GetRetrievedNtnsAsync(GetNtnsRequest GetRetrievedNtnsRequest)
    {
        GetRetrievedNtns inValue = new GetRetrievedNtns();
        inValue.GetRetrievedNtnsRequest = GetRetrievedNtnsRequest;
        return ((NicsEzcheck)(this)).GetRetrievedNtnsAsync(inValue);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    AcknowledgeRetrievalResponse NicsEzcheck.AcknowledgeRetrieval(AcknowledgeRetrieval request)
    {
        return base.Channel.AcknowledgeRetrieval(request);
    }

    public ResponseType AcknowledgeRetrieval(AcknowledgeRetrievalRequest AcknowledgeRetrievalRequest)
    {
        AcknowledgeRetrieval inValue = new AcknowledgeRetrieval();
        inValue.AcknowledgeRetrievalRequest = AcknowledgeRetrievalRequest;
        AcknowledgeRetrievalResponse retVal = ((NicsEzcheck)(this)).AcknowledgeRetrieval(inValue);
        return retVal.AcknowledgeResponse;
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<AcknowledgeRetrievalResponse> NicsEzcheck.AcknowledgeRetrievalAsync(AcknowledgeRetrieval request)
    {
        return base.Channel.AcknowledgeRetrievalAsync(request);
    }

    public System.Threading.Tasks.Task<AcknowledgeRetrievalResponse> AcknowledgeRetrievalAsync(AcknowledgeRetrievalRequest AcknowledgeRetrievalRequest)
    {
        AcknowledgeRetrieval inValue = new AcknowledgeRetrieval();
        inValue.AcknowledgeRetrievalRequest = AcknowledgeRetrievalRequest;
        return ((NicsEzcheck)(this)).AcknowledgeRetrievalAsync(inValue);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RetrieveNtnResponse NicsEzcheck.RetrieveNtn(RetrieveNtn request)
    {
        return base.Channel.RetrieveNtn(request);
    }

    public NtnDetailsType RetrieveNtn(RetrieveRequest RetrieveNtnRequest)
    {
        RetrieveNtn inValue = new RetrieveNtn();
        inValue.RetrieveNtnRequest = RetrieveNtnRequest;
        RetrieveNtnResponse retVal = ((NicsEzcheck)(this)).RetrieveNtn(inValue);
        return retVal.NtnDetailsResponse;
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<RetrieveNtnResponse> NicsEzcheck.RetrieveNtnAsync(RetrieveNtn request)
    {
        return base.Channel.RetrieveNtnAsync(request);
    }

    public System.Threading.Tasks.Task<RetrieveNtnResponse> RetrieveNtnAsync(RetrieveRequest RetrieveNtnRequest)
    {
        RetrieveNtn inValue = new RetrieveNtn();
        inValue.RetrieveNtnRequest = RetrieveNtnRequest;
        return ((NicsEzcheck)(this)).RetrieveNtnAsync(inValue);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetValidCodesResponse NicsEzcheck.GetValidCodes(GetValidCodes request)
    {
        return base.Channel.GetValidCodes(request);
    }

    public ValidValuesType GetValidCodes(GetValidCodesRequest GetValidCodesRequest)
    {
        GetValidCodes inValue = new GetValidCodes();
        inValue.GetValidCodesRequest = GetValidCodesRequest;
        GetValidCodesResponse retVal = ((NicsEzcheck)(this)).GetValidCodes(inValue);
        return retVal.ValidValuesResponse;
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetValidCodesResponse> NicsEzcheck.GetValidCodesAsync(GetValidCodes request)
    {
        return base.Channel.GetValidCodesAsync(request);
    }

    public System.Threading.Tasks.Task<GetValidCodesResponse> GetValidCodesAsync(GetValidCodesRequest GetValidCodesRequest)
    {
        GetValidCodes inValue = new GetValidCodes();
        inValue.GetValidCodesRequest = GetValidCodesRequest;
        return ((NicsEzcheck)(this)).GetValidCodesAsync(inValue);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetAvailabilityResponse NicsEzcheck.GetAvailability(GetAvailability request)
    {
        return base.Channel.GetAvailability(request);
    }

    public AvailabilityResponseType GetAvailability(RequestType GetAvailabilityRequest)
    {
        GetAvailability inValue = new GetAvailability();
        inValue.GetAvailabilityRequest = GetAvailabilityRequest;
        GetAvailabilityResponse retVal = ((NicsEzcheck)(this)).GetAvailability(inValue);
        return retVal.AvailabilityResponse;
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetAvailabilityResponse> NicsEzcheck.GetAvailabilityAsync(GetAvailability request)
    {
        return base.Channel.GetAvailabilityAsync(request);
    }

    public System.Threading.Tasks.Task<GetAvailabilityResponse> GetAvailabilityAsync(RequestType GetAvailabilityRequest)
    {
        GetAvailability inValue = new GetAvailability();
        inValue.GetAvailabilityRequest = GetAvailabilityRequest;
        return ((NicsEzcheck)(this)).GetAvailabilityAsync(inValue);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetNtnDetailsResponse NicsEzcheck.GetNtnDetails(GetNtnDetails request)
    {
        return base.Channel.GetNtnDetails(request);
    }

    public NtnDetailsType GetNtnDetails(GetNtnDetailsRequest GetNtnDetailsRequest)
    {
        GetNtnDetails inValue = new GetNtnDetails();
        inValue.GetNtnDetailsRequest = GetNtnDetailsRequest;
        GetNtnDetailsResponse retVal = ((NicsEzcheck)(this)).GetNtnDetails(inValue);
        return retVal.NtnDetailsResponse;
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetNtnDetailsResponse> NicsEzcheck.GetNtnDetailsAsync(GetNtnDetails request)
    {
        return base.Channel.GetNtnDetailsAsync(request);
    }

    public System.Threading.Tasks.Task<GetNtnDetailsResponse> GetNtnDetailsAsync(GetNtnDetailsRequest GetNtnDetailsRequest)
    {
        GetNtnDetails inValue = new GetNtnDetails();
        inValue.GetNtnDetailsRequest = GetNtnDetailsRequest;
        return ((NicsEzcheck)(this)).GetNtnDetailsAsync(inValue);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetRetrievableNtnsResponse NicsEzcheck.GetRetrievableNtns(GetRetrievableNtns request)
    {
        return base.Channel.GetRetrievableNtns(request);
    }

    public NtnListType GetRetrievableNtns(GetNtnsRequest GetRetrievableNtnsRequest)
    {
        GetRetrievableNtns inValue = new GetRetrievableNtns();
        inValue.GetRetrievableNtnsRequest = GetRetrievableNtnsRequest;
        GetRetrievableNtnsResponse retVal = ((NicsEzcheck)(this)).GetRetrievableNtns(inValue);
        return retVal.NtnListResponse;
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetRetrievableNtnsResponse> NicsEzcheck.GetRetrievableNtnsAsync(GetRetrievableNtns request)
    {
        return base.Channel.GetRetrievableNtnsAsync(request);
    }

    public System.Threading.Tasks.Task<GetRetrievableNtnsResponse> GetRetrievableNtnsAsync(GetNtnsRequest GetRetrievableNtnsRequest)
    {
        GetRetrievableNtns inValue = new GetRetrievableNtns();
        inValue.GetRetrievableNtnsRequest = GetRetrievableNtnsRequest;
        return ((NicsEzcheck)(this)).GetRetrievableNtnsAsync(inValue);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetUnretrievedNtnsResponse NicsEzcheck.GetUnretrievedNtns(GetUnretrievedNtns request)
    {
        return base.Channel.GetUnretrievedNtns(request);
    }

    public NtnListType GetUnretrievedNtns(GetNtnsRequest GetUnretrievedNtnsRequest)
    {
        GetUnretrievedNtns inValue = new GetUnretrievedNtns();
        inValue.GetUnretrievedNtnsRequest = GetUnretrievedNtnsRequest;
        GetUnretrievedNtnsResponse retVal = ((NicsEzcheck)(this)).GetUnretrievedNtns(inValue);
        return retVal.NtnListResponse;
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetUnretrievedNtnsResponse> NicsEzcheck.GetUnretrievedNtnsAsync(GetUnretrievedNtns request)
    {
        return base.Channel.GetUnretrievedNtnsAsync(request);
    }

    public System.Threading.Tasks.Task<GetUnretrievedNtnsResponse> GetUnretrievedNtnsAsync(GetNtnsRequest GetUnretrievedNtnsRequest)
    {
        GetUnretrievedNtns inValue = new GetUnretrievedNtns();
        inValue.GetUnretrievedNtnsRequest = GetUnretrievedNtnsRequest;
        return ((NicsEzcheck)(this)).GetUnretrievedNtnsAsync(inValue);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    SearchResponse NicsEzcheck.Search(Search request)
    {
        return base.Channel.Search(request);
    }

    public SearchResponseType Search(SearchType SearchRequest)
    {
        Search inValue = new Search();
        inValue.SearchRequest = SearchRequest;
        SearchResponse retVal = ((NicsEzcheck)(this)).Search(inValue);
        return retVal.SearchResponse1;
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<SearchResponse> NicsEzcheck.SearchAsync(Search request)
    {
        return base.Channel.SearchAsync(request);
    }

    public System.Threading.Tasks.Task<SearchResponse> SearchAsync(SearchType SearchRequest)
    {
        Search inValue = new Search();
        inValue.SearchRequest = SearchRequest;
        return ((NicsEzcheck)(this)).SearchAsync(inValue);
    }
}
