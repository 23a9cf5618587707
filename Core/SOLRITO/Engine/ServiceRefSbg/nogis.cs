namespace SOLRITO.Engine.ServiceRefSbg {
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Linq;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="https://spielwiese-sbg.heizungsdatenbank.net/api/rfk/2.0/")]
    public class nogisRequest {
        
        private System.DateTime zeitpunktField;
        
        private string offsetField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public System.DateTime zeitpunkt {
            get {
                return this.zeitpunktField;
            }
            set {
                this.zeitpunktField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Order=1)]
        public string offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="https://spielwiese-sbg.heizungsdatenbank.net/api/rfk/2.0/")]
    public class nogisResponse : object, SOLRITO.Engine.SolritoInterfaces.IUpdatesResponse, SOLRITO.Engine.SolritoInterfaces.IResponse {
        
        private bool successField;
        
        private errorType errorField;
        
        private updatedAnlageType[] nogisField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public errorType error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("nogis", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public updatedAnlageType[] nogis {
            get {
                return this.nogisField;
            }
            set {
                this.nogisField = value;
            }
        }

        SOLRITO.Engine.SolritoInterfaces.IUpdatedAnlageType[] SOLRITO.Engine.SolritoInterfaces.IUpdatesResponse.updated {
            get {
                return this.nogis?.Cast<SOLRITO.Engine.SolritoInterfaces.IUpdatedAnlageType>().ToArray();
            }
        }

        SOLRITO.Engine.SolritoInterfaces.IErrorType SOLRITO.Engine.SolritoInterfaces.IResponse.error {
            get {
                return this.error;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class nogis {
        
        // Mono's WCF takes a message part's namespace from XmlElement only (MessageBodyMember is not read there).
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-sbg.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-sbg.heizungsdatenbank.net/api/rfk/2.0/")]
        public SOLRITO.Engine.ServiceRefSbg.nogisRequest nogisRequest;
        
        public nogis() {
        }
        
        public nogis(SOLRITO.Engine.ServiceRefSbg.nogisRequest nogisRequest) {
            this.nogisRequest = nogisRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class nogisResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-sbg.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-sbg.heizungsdatenbank.net/api/rfk/2.0/")]
        public SOLRITO.Engine.ServiceRefSbg.nogisResponse nogisResponse;
        
        public nogisResponse1() {
        }
        
        public nogisResponse1(SOLRITO.Engine.ServiceRefSbg.nogisResponse nogisResponse) {
            this.nogisResponse = nogisResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class HeizungsDatenbankApiRfkPortTypeClient : System.ServiceModel.ClientBase<SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType>, SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType {
        
        public HeizungsDatenbankApiRfkPortTypeClient() : 
                base(HeizungsDatenbankApiRfkPortTypeClient.GetDefaultBinding(), HeizungsDatenbankApiRfkPortTypeClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.HeizungsDatenbankApiRfkEndpoint.ToString();
        }
        
        public HeizungsDatenbankApiRfkPortTypeClient(EndpointConfiguration endpointConfiguration) : 
                base(HeizungsDatenbankApiRfkPortTypeClient.GetBindingForEndpoint(endpointConfiguration), HeizungsDatenbankApiRfkPortTypeClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public HeizungsDatenbankApiRfkPortTypeClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(HeizungsDatenbankApiRfkPortTypeClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public HeizungsDatenbankApiRfkPortTypeClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(HeizungsDatenbankApiRfkPortTypeClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public HeizungsDatenbankApiRfkPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefSbg.anlageResponse1 SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType.anlage(SOLRITO.Engine.ServiceRefSbg.anlage request) {
            return base.Channel.anlage(request);
        }
        
        public SOLRITO.Engine.ServiceRefSbg.anlageResponse anlage(SOLRITO.Engine.ServiceRefSbg.anlageRequest anlageRequest) {
            SOLRITO.Engine.ServiceRefSbg.anlage inValue = new SOLRITO.Engine.ServiceRefSbg.anlage();
            inValue.anlageRequest = anlageRequest;
            SOLRITO.Engine.ServiceRefSbg.anlageResponse1 retVal = ((SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType)(this)).anlage(inValue);
            return retVal.anlageResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefSbg.anlageResponse1> SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType.anlageAsync(SOLRITO.Engine.ServiceRefSbg.anlage request) {
            // Mono's WCF sends a Task-returning operation without its message contracts and XmlSerializer format: the
            // synchronous operation runs on the thread pool instead.
            return System.Threading.Tasks.Task.Run(() => base.Channel.anlage(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefSbg.anlageResponse1> anlageAsync(SOLRITO.Engine.ServiceRefSbg.anlageRequest anlageRequest) {
            SOLRITO.Engine.ServiceRefSbg.anlage inValue = new SOLRITO.Engine.ServiceRefSbg.anlage();
            inValue.anlageRequest = anlageRequest;
            return ((SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType)(this)).anlageAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefSbg.anlageSpeichernResponse1 SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType.anlageSpeichern(SOLRITO.Engine.ServiceRefSbg.anlageSpeichern request) {
            return base.Channel.anlageSpeichern(request);
        }
        
        public SOLRITO.Engine.ServiceRefSbg.anlageSpeichernResponse anlageSpeichern(SOLRITO.Engine.ServiceRefSbg.anlageSpeichernRequest anlageSpeichernRequest) {
            SOLRITO.Engine.ServiceRefSbg.anlageSpeichern inValue = new SOLRITO.Engine.ServiceRefSbg.anlageSpeichern();
            inValue.anlageSpeichernRequest = anlageSpeichernRequest;
            SOLRITO.Engine.ServiceRefSbg.anlageSpeichernResponse1 retVal = ((SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType)(this)).anlageSpeichern(inValue);
            return retVal.anlageSpeichernResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefSbg.anlageSpeichernResponse1> SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType.anlageSpeichernAsync(SOLRITO.Engine.ServiceRefSbg.anlageSpeichern request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.anlageSpeichern(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefSbg.anlageSpeichernResponse1> anlageSpeichernAsync(SOLRITO.Engine.ServiceRefSbg.anlageSpeichernRequest anlageSpeichernRequest) {
            SOLRITO.Engine.ServiceRefSbg.anlageSpeichern inValue = new SOLRITO.Engine.ServiceRefSbg.anlageSpeichern();
            inValue.anlageSpeichernRequest = anlageSpeichernRequest;
            return ((SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType)(this)).anlageSpeichernAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefSbg.anlageDatenblattResponse1 SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType.anlageDatenblatt(SOLRITO.Engine.ServiceRefSbg.anlageDatenblatt request) {
            return base.Channel.anlageDatenblatt(request);
        }
        
        public SOLRITO.Engine.ServiceRefSbg.anlageDatenblattResponse anlageDatenblatt(SOLRITO.Engine.ServiceRefSbg.anlageDatenblattRequest anlageDatenblattRequest) {
            SOLRITO.Engine.ServiceRefSbg.anlageDatenblatt inValue = new SOLRITO.Engine.ServiceRefSbg.anlageDatenblatt();
            inValue.anlageDatenblattRequest = anlageDatenblattRequest;
            SOLRITO.Engine.ServiceRefSbg.anlageDatenblattResponse1 retVal = ((SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType)(this)).anlageDatenblatt(inValue);
            return retVal.anlageDatenblattResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefSbg.anlageDatenblattResponse1> SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType.anlageDatenblattAsync(SOLRITO.Engine.ServiceRefSbg.anlageDatenblatt request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.anlageDatenblatt(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefSbg.anlageDatenblattResponse1> anlageDatenblattAsync(SOLRITO.Engine.ServiceRefSbg.anlageDatenblattRequest anlageDatenblattRequest) {
            SOLRITO.Engine.ServiceRefSbg.anlageDatenblatt inValue = new SOLRITO.Engine.ServiceRefSbg.anlageDatenblatt();
            inValue.anlageDatenblattRequest = anlageDatenblattRequest;
            return ((SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType)(this)).anlageDatenblattAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefSbg.anlageDatenblattSpeichernResponse1 SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType.anlageDatenblattSpeichern(SOLRITO.Engine.ServiceRefSbg.anlageDatenblattSpeichern request) {
            return base.Channel.anlageDatenblattSpeichern(request);
        }
        
        public SOLRITO.Engine.ServiceRefSbg.anlageDatenblattSpeichernResponse anlageDatenblattSpeichern(SOLRITO.Engine.ServiceRefSbg.anlageDatenblattSpeichernRequest anlageDatenblattSpeichernRequest) {
            SOLRITO.Engine.ServiceRefSbg.anlageDatenblattSpeichern inValue = new SOLRITO.Engine.ServiceRefSbg.anlageDatenblattSpeichern();
            inValue.anlageDatenblattSpeichernRequest = anlageDatenblattSpeichernRequest;
            SOLRITO.Engine.ServiceRefSbg.anlageDatenblattSpeichernResponse1 retVal = ((SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType)(this)).anlageDatenblattSpeichern(inValue);
            return retVal.anlageDatenblattSpeichernResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefSbg.anlageDatenblattSpeichernResponse1> SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType.anlageDatenblattSpeichernAsync(SOLRITO.Engine.ServiceRefSbg.anlageDatenblattSpeichern request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.anlageDatenblattSpeichern(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefSbg.anlageDatenblattSpeichernResponse1> anlageDatenblattSpeichernAsync(SOLRITO.Engine.ServiceRefSbg.anlageDatenblattSpeichernRequest anlageDatenblattSpeichernRequest) {
            SOLRITO.Engine.ServiceRefSbg.anlageDatenblattSpeichern inValue = new SOLRITO.Engine.ServiceRefSbg.anlageDatenblattSpeichern();
            inValue.anlageDatenblattSpeichernRequest = anlageDatenblattSpeichernRequest;
            return ((SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType)(this)).anlageDatenblattSpeichernAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefSbg.abgasmessungResponse1 SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType.abgasmessung(SOLRITO.Engine.ServiceRefSbg.abgasmessung request) {
            return base.Channel.abgasmessung(request);
        }
        
        public SOLRITO.Engine.ServiceRefSbg.abgasmessungResponse abgasmessung(SOLRITO.Engine.ServiceRefSbg.abgasmessungRequest abgasmessungRequest) {
            SOLRITO.Engine.ServiceRefSbg.abgasmessung inValue = new SOLRITO.Engine.ServiceRefSbg.abgasmessung();
            inValue.abgasmessungRequest = abgasmessungRequest;
            SOLRITO.Engine.ServiceRefSbg.abgasmessungResponse1 retVal = ((SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType)(this)).abgasmessung(inValue);
            return retVal.abgasmessungResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefSbg.abgasmessungResponse1> SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType.abgasmessungAsync(SOLRITO.Engine.ServiceRefSbg.abgasmessung request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.abgasmessung(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefSbg.abgasmessungResponse1> abgasmessungAsync(SOLRITO.Engine.ServiceRefSbg.abgasmessungRequest abgasmessungRequest) {
            SOLRITO.Engine.ServiceRefSbg.abgasmessung inValue = new SOLRITO.Engine.ServiceRefSbg.abgasmessung();
            inValue.abgasmessungRequest = abgasmessungRequest;
            return ((SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType)(this)).abgasmessungAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefSbg.updatesResponse1 SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType.updates(SOLRITO.Engine.ServiceRefSbg.updates request) {
            return base.Channel.updates(request);
        }
        
        public SOLRITO.Engine.ServiceRefSbg.updatesResponse updates(SOLRITO.Engine.ServiceRefSbg.updatesRequest updatesRequest) {
            SOLRITO.Engine.ServiceRefSbg.updates inValue = new SOLRITO.Engine.ServiceRefSbg.updates();
            inValue.updatesRequest = updatesRequest;
            SOLRITO.Engine.ServiceRefSbg.updatesResponse1 retVal = ((SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType)(this)).updates(inValue);
            return retVal.updatesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefSbg.updatesResponse1> SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType.updatesAsync(SOLRITO.Engine.ServiceRefSbg.updates request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.updates(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefSbg.updatesResponse1> updatesAsync(SOLRITO.Engine.ServiceRefSbg.updatesRequest updatesRequest) {
            SOLRITO.Engine.ServiceRefSbg.updates inValue = new SOLRITO.Engine.ServiceRefSbg.updates();
            inValue.updatesRequest = updatesRequest;
            return ((SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType)(this)).updatesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefSbg.nogisResponse1 SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType.nogis(SOLRITO.Engine.ServiceRefSbg.nogis request) {
            return base.Channel.nogis(request);
        }
        
        public SOLRITO.Engine.ServiceRefSbg.nogisResponse nogis(SOLRITO.Engine.ServiceRefSbg.nogisRequest nogisRequest) {
            SOLRITO.Engine.ServiceRefSbg.nogis inValue = new SOLRITO.Engine.ServiceRefSbg.nogis();
            inValue.nogisRequest = nogisRequest;
            SOLRITO.Engine.ServiceRefSbg.nogisResponse1 retVal = ((SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType)(this)).nogis(inValue);
            return retVal.nogisResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefSbg.nogisResponse1> SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType.nogisAsync(SOLRITO.Engine.ServiceRefSbg.nogis request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.nogis(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefSbg.nogisResponse1> nogisAsync(SOLRITO.Engine.ServiceRefSbg.nogisRequest nogisRequest) {
            SOLRITO.Engine.ServiceRefSbg.nogis inValue = new SOLRITO.Engine.ServiceRefSbg.nogis();
            inValue.nogisRequest = nogisRequest;
            return ((SOLRITO.Engine.ServiceRefSbg.HeizungsDatenbankApiRfkPortType)(this)).nogisAsync(inValue);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.HeizungsDatenbankApiRfkEndpoint)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Es wurde kein Endpunkt mit dem Namen \"{0}\" gefunden.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.HeizungsDatenbankApiRfkEndpoint)) {
                return new System.ServiceModel.EndpointAddress("https://spielwiese-sbg.heizungsdatenbank.net/api/rfk/2.0/");
            }
            throw new System.InvalidOperationException(string.Format("Es wurde kein Endpunkt mit dem Namen \"{0}\" gefunden.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return HeizungsDatenbankApiRfkPortTypeClient.GetBindingForEndpoint(EndpointConfiguration.HeizungsDatenbankApiRfkEndpoint);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return HeizungsDatenbankApiRfkPortTypeClient.GetEndpointAddress(EndpointConfiguration.HeizungsDatenbankApiRfkEndpoint);
        }
        
        public enum EndpointConfiguration {
            
            HeizungsDatenbankApiRfkEndpoint,
        }
    }
}
