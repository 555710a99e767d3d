#pragma warning disable 1591
using OrderImporter;

namespace AldaRio.Service.Service {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrderAck", WrapperNamespace="http://soap.service.fenvenor.com", IsWrapped=true)]
    public class GetOrderAckRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=0)]
        public string ACSCUSTID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=1)]
        public string ACSOPSPWD;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=2)]
        public string PONUMBER;
        
        public GetOrderAckRequest() {
        }
        
        public GetOrderAckRequest(string ACSCUSTID, string ACSOPSPWD, string PONUMBER) {
            this.ACSCUSTID = ACSCUSTID;
            this.ACSOPSPWD = ACSOPSPWD;
            this.PONUMBER = PONUMBER;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrderAckResponse", WrapperNamespace="http://soap.service.fenvenor.com", IsWrapped=true)]
    public class GetOrderAckResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("GetOrderAckReturn")]
        public Acknowledgments[] GetOrderAckReturn;
        
        public GetOrderAckResponse() {
        }
        
        public GetOrderAckResponse(Acknowledgments[] GetOrderAckReturn) {
            this.GetOrderAckReturn = GetOrderAckReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PlaceOrders", WrapperNamespace="http://soap.service.fenvenor.com", IsWrapped=true)]
    public class PlaceOrdersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=0)]
        public string AcsCustID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=1)]
        public string AcsOPSPwd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("Orders")]
        public Order[] Orders;
        
        public PlaceOrdersRequest() {
        }
        
        public PlaceOrdersRequest(string AcsCustID, string AcsOPSPwd, Order[] Orders) {
            this.AcsCustID = AcsCustID;
            this.AcsOPSPwd = AcsOPSPwd;
            this.Orders = Orders;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PlaceOrdersResponse", WrapperNamespace="http://soap.service.fenvenor.com", IsWrapped=true)]
    public class PlaceOrdersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PlaceOrdersReturn")]
        public OrderResponse[] PlaceOrdersReturn;
        
        public PlaceOrdersResponse() {
        }
        
        public PlaceOrdersResponse(OrderResponse[] PlaceOrdersReturn) {
            this.PlaceOrdersReturn = PlaceOrdersReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrderAsn", WrapperNamespace="http://soap.service.fenvenor.com", IsWrapped=true)]
    public class GetOrderAsnRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=0)]
        public string AcsCustID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=1)]
        public string AcsOPSPwd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=2)]
        public string PONumber;
        
        public GetOrderAsnRequest() {
        }
        
        public GetOrderAsnRequest(string AcsCustID, string AcsOPSPwd, string PONumber) {
            this.AcsCustID = AcsCustID;
            this.AcsOPSPwd = AcsOPSPwd;
            this.PONumber = PONumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrderAsnResponse", WrapperNamespace="http://soap.service.fenvenor.com", IsWrapped=true)]
    public class GetOrderAsnResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("GetOrderAsnReturn")]
        public ASN[] GetOrderAsnReturn;
        
        public GetOrderAsnResponse() {
        }
        
        public GetOrderAsnResponse(ASN[] GetOrderAsnReturn) {
            this.GetOrderAsnReturn = GetOrderAsnReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCarrierCodes", WrapperNamespace="http://soap.service.fenvenor.com", IsWrapped=true)]
    public class GetCarrierCodesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=0)]
        public string AcsCustID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=1)]
        public string AcsOPSPwd;
        
        public GetCarrierCodesRequest() {
        }
        
        public GetCarrierCodesRequest(string AcsCustID, string AcsOPSPwd) {
            this.AcsCustID = AcsCustID;
            this.AcsOPSPwd = AcsOPSPwd;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCarrierCodesResponse", WrapperNamespace="http://soap.service.fenvenor.com", IsWrapped=true)]
    public class GetCarrierCodesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("GetCarrierCodesReturn")]
        public Carrier[] GetCarrierCodesReturn;
        
        public GetCarrierCodesResponse() {
        }
        
        public GetCarrierCodesResponse(Carrier[] GetCarrierCodesReturn) {
            this.GetCarrierCodesReturn = GetCarrierCodesReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrderAsnTime", WrapperNamespace="http://soap.service.fenvenor.com", IsWrapped=true)]
    public class GetOrderAsnTimeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=0)]
        public string ACSCUSTID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=1)]
        public string ACSOPSPWD;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=2)]
        public string ACSSTRDTS;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=3)]
        public string ACSENDDTS;
        
        public GetOrderAsnTimeRequest() {
        }
        
        public GetOrderAsnTimeRequest(string ACSCUSTID, string ACSOPSPWD, string ACSSTRDTS, string ACSENDDTS) {
            this.ACSCUSTID = ACSCUSTID;
            this.ACSOPSPWD = ACSOPSPWD;
            this.ACSSTRDTS = ACSSTRDTS;
            this.ACSENDDTS = ACSENDDTS;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrderAsnTimeResponse", WrapperNamespace="http://soap.service.fenvenor.com", IsWrapped=true)]
    public class GetOrderAsnTimeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("GetOrderAsnTimeReturn")]
        public ASN[] GetOrderAsnTimeReturn;
        
        public GetOrderAsnTimeResponse() {
        }
        
        public GetOrderAsnTimeResponse(ASN[] GetOrderAsnTimeReturn) {
            this.GetOrderAsnTimeReturn = GetOrderAsnTimeReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrderAsnNew", WrapperNamespace="http://soap.service.fenvenor.com", IsWrapped=true)]
    public class GetOrderAsnNewRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=0)]
        public string AcsCustID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=1)]
        public string AcsOPSPwd;
        
        public GetOrderAsnNewRequest() {
        }
        
        public GetOrderAsnNewRequest(string AcsCustID, string AcsOPSPwd) {
            this.AcsCustID = AcsCustID;
            this.AcsOPSPwd = AcsOPSPwd;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrderAsnNewResponse", WrapperNamespace="http://soap.service.fenvenor.com", IsWrapped=true)]
    public class GetOrderAsnNewResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("GetOrderAsnNewReturn")]
        public ASN[] GetOrderAsnNewReturn;
        
        public GetOrderAsnNewResponse() {
        }
        
        public GetOrderAsnNewResponse(ASN[] GetOrderAsnNewReturn) {
            this.GetOrderAsnNewReturn = GetOrderAsnNewReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrderAckTime", WrapperNamespace="http://soap.service.fenvenor.com", IsWrapped=true)]
    public class GetOrderAckTimeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=0)]
        public string ACSCUSTID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=1)]
        public string ACSOPSPWD;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=2)]
        public string ACSSTRDTS;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=3)]
        public string ACSENDDTS;
        
        public GetOrderAckTimeRequest() {
        }
        
        public GetOrderAckTimeRequest(string ACSCUSTID, string ACSOPSPWD, string ACSSTRDTS, string ACSENDDTS) {
            this.ACSCUSTID = ACSCUSTID;
            this.ACSOPSPWD = ACSOPSPWD;
            this.ACSSTRDTS = ACSSTRDTS;
            this.ACSENDDTS = ACSENDDTS;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrderAckTimeResponse", WrapperNamespace="http://soap.service.fenvenor.com", IsWrapped=true)]
    public class GetOrderAckTimeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("GetOrderAckTimeReturn")]
        public Acknowledgments[] GetOrderAckTimeReturn;
        
        public GetOrderAckTimeResponse() {
        }
        
        public GetOrderAckTimeResponse(Acknowledgments[] GetOrderAckTimeReturn) {
            this.GetOrderAckTimeReturn = GetOrderAckTimeReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrderACKnew", WrapperNamespace="http://soap.service.fenvenor.com", IsWrapped=true)]
    public class GetOrderACKnewRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=0)]
        public string AcsCustID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=1)]
        public string AcsOPSPwd;
        
        public GetOrderACKnewRequest() {
        }
        
        public GetOrderACKnewRequest(string AcsCustID, string AcsOPSPwd) {
            this.AcsCustID = AcsCustID;
            this.AcsOPSPwd = AcsOPSPwd;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrderACKnewResponse", WrapperNamespace="http://soap.service.fenvenor.com", IsWrapped=true)]
    public class GetOrderACKnewResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.service.fenvenor.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("GetOrderACKnewReturn")]
        public Acknowledgments[] GetOrderACKnewReturn;
        
        public GetOrderACKnewResponse() {
        }
        
        public GetOrderACKnewResponse(Acknowledgments[] GetOrderACKnewReturn) {
            this.GetOrderACKnewReturn = GetOrderACKnewReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class ZenlaNexWebServiceServicePortTypeClient : System.ServiceModel.ClientBase<ZenlaNexWebServiceServicePortType>, ZenlaNexWebServiceServicePortType {
        
        public ZenlaNexWebServiceServicePortTypeClient() {
        }
        
        public ZenlaNexWebServiceServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ZenlaNexWebServiceServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ZenlaNexWebServiceServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ZenlaNexWebServiceServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOrderAckResponse ZenlaNexWebServiceServicePortType.GetOrderAck(GetOrderAckRequest request) {
            return base.Channel.GetOrderAck(request);
        }
        
        public Acknowledgments[] GetOrderAck(string ACSCUSTID, string ACSOPSPWD, string PONUMBER) {
            GetOrderAckRequest inValue = new GetOrderAckRequest();
            inValue.ACSCUSTID = ACSCUSTID;
            inValue.ACSOPSPWD = ACSOPSPWD;
            inValue.PONUMBER = PONUMBER;
            GetOrderAckResponse retVal = ((ZenlaNexWebServiceServicePortType)(this)).GetOrderAck(inValue);
            return retVal.GetOrderAckReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PlaceOrdersResponse ZenlaNexWebServiceServicePortType.PlaceOrders(PlaceOrdersRequest request) {
            return base.Channel.PlaceOrders(request);
        }
        
        public OrderResponse[] PlaceOrders(string AcsCustID, string AcsOPSPwd, Order[] Orders) {
            PlaceOrdersRequest inValue = new PlaceOrdersRequest();
            inValue.AcsCustID = AcsCustID;
            inValue.AcsOPSPwd = AcsOPSPwd;
            inValue.Orders = Orders;
            PlaceOrdersResponse retVal = ((ZenlaNexWebServiceServicePortType)(this)).PlaceOrders(inValue);
            return retVal.PlaceOrdersReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOrderAsnResponse ZenlaNexWebServiceServicePortType.GetOrderAsn(GetOrderAsnRequest request) {
            return base.Channel.GetOrderAsn(request);
        }
        
        public ASN[] GetOrderAsn(string AcsCustID, string AcsOPSPwd, string PONumber) {
            GetOrderAsnRequest inValue = new GetOrderAsnRequest();
            inValue.AcsCustID = AcsCustID;
            inValue.AcsOPSPwd = AcsOPSPwd;
            inValue.PONumber = PONumber;
            GetOrderAsnResponse retVal = ((ZenlaNexWebServiceServicePortType)(this)).GetOrderAsn(inValue);
            return retVal.GetOrderAsnReturn;
        }
        
        public Errors GetErrorCodes(string AcsCustID, string AcsOPSPwd) {
            return base.Channel.GetErrorCodes(AcsCustID, AcsOPSPwd);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCarrierCodesResponse ZenlaNexWebServiceServicePortType.GetCarrierCodes(GetCarrierCodesRequest request) {
            return base.Channel.GetCarrierCodes(request);
        }
        
        public Carrier[] GetCarrierCodes(string AcsCustID, string AcsOPSPwd) {
            GetCarrierCodesRequest inValue = new GetCarrierCodesRequest();
            inValue.AcsCustID = AcsCustID;
            inValue.AcsOPSPwd = AcsOPSPwd;
            GetCarrierCodesResponse retVal = ((ZenlaNexWebServiceServicePortType)(this)).GetCarrierCodes(inValue);
            return retVal.GetCarrierCodesReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOrderAsnTimeResponse ZenlaNexWebServiceServicePortType.GetOrderAsnTime(GetOrderAsnTimeRequest request) {
            return base.Channel.GetOrderAsnTime(request);
        }
        
        public ASN[] GetOrderAsnTime(string ACSCUSTID, string ACSOPSPWD, string ACSSTRDTS, string ACSENDDTS) {
            GetOrderAsnTimeRequest inValue = new GetOrderAsnTimeRequest();
            inValue.ACSCUSTID = ACSCUSTID;
            inValue.ACSOPSPWD = ACSOPSPWD;
            inValue.ACSSTRDTS = ACSSTRDTS;
            inValue.ACSENDDTS = ACSENDDTS;
            GetOrderAsnTimeResponse retVal = ((ZenlaNexWebServiceServicePortType)(this)).GetOrderAsnTime(inValue);
            return retVal.GetOrderAsnTimeReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOrderAsnNewResponse ZenlaNexWebServiceServicePortType.GetOrderAsnNew(GetOrderAsnNewRequest request) {
            return base.Channel.GetOrderAsnNew(request);
        }
        
        public ASN[] GetOrderAsnNew(string AcsCustID, string AcsOPSPwd) {
            GetOrderAsnNewRequest inValue = new GetOrderAsnNewRequest();
            inValue.AcsCustID = AcsCustID;
            inValue.AcsOPSPwd = AcsOPSPwd;
            GetOrderAsnNewResponse retVal = ((ZenlaNexWebServiceServicePortType)(this)).GetOrderAsnNew(inValue);
            return retVal.GetOrderAsnNewReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOrderAckTimeResponse ZenlaNexWebServiceServicePortType.GetOrderAckTime(GetOrderAckTimeRequest request) {
            return base.Channel.GetOrderAckTime(request);
        }
        
        public Acknowledgments[] GetOrderAckTime(string ACSCUSTID, string ACSOPSPWD, string ACSSTRDTS, string ACSENDDTS) {
            GetOrderAckTimeRequest inValue = new GetOrderAckTimeRequest();
            inValue.ACSCUSTID = ACSCUSTID;
            inValue.ACSOPSPWD = ACSOPSPWD;
            inValue.ACSSTRDTS = ACSSTRDTS;
            inValue.ACSENDDTS = ACSENDDTS;
            GetOrderAckTimeResponse retVal = ((ZenlaNexWebServiceServicePortType)(this)).GetOrderAckTime(inValue);
            return retVal.GetOrderAckTimeReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOrderACKnewResponse ZenlaNexWebServiceServicePortType.GetOrderACKnew(GetOrderACKnewRequest request) {
            return base.Channel.GetOrderACKnew(request);
        }
        
        public Acknowledgments[] GetOrderACKnew(string AcsCustID, string AcsOPSPwd) {
            GetOrderACKnewRequest inValue = new GetOrderACKnewRequest();
            inValue.AcsCustID = AcsCustID;
            inValue.AcsOPSPwd = AcsOPSPwd;
            GetOrderACKnewResponse retVal = ((ZenlaNexWebServiceServicePortType)(this)).GetOrderACKnew(inValue);
            return retVal.GetOrderACKnewReturn;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://soap.service.fenvenor.com", ConfigurationName="ZenlaNexWebServiceServicePortType")]
    public interface ZenlaNexWebServiceServicePortType
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="GetOrderAck", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="GetOrderAckReturn")]
        GetOrderAckResponse GetOrderAck(GetOrderAckRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="PlaceOrders", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="PlaceOrdersReturn")]
        PlaceOrdersResponse PlaceOrders(PlaceOrdersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetOrderAsn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="GetOrderAsnReturn")]
        GetOrderAsnResponse GetOrderAsn(GetOrderAsnRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetErrorCodes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="GetErrorCodesReturn")]
        Errors GetErrorCodes(string AcsCustID, string AcsOPSPwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetCarrierCodes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="GetCarrierCodesReturn")]
        GetCarrierCodesResponse GetCarrierCodes(GetCarrierCodesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetOrderAsnTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="GetOrderAsnTimeReturn")]
        GetOrderAsnTimeResponse GetOrderAsnTime(GetOrderAsnTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetOrderAsnNew", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="GetOrderAsnNewReturn")]
        GetOrderAsnNewResponse GetOrderAsnNew(GetOrderAsnNewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetOrderAckTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="GetOrderAckTimeReturn")]
        GetOrderAckTimeResponse GetOrderAckTime(GetOrderAckTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetOrderACKnew", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="GetOrderACKnewReturn")]
        GetOrderACKnewResponse GetOrderACKnew(GetOrderACKnewRequest request);
    }
}

#pragma warning restore 1591
