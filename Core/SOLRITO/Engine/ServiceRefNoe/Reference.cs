#pragma warning disable 1591

namespace SOLRITO.Engine.ServiceRefNoe {
    using System.Linq;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public class nogisResponse : SOLRITO.Engine.SolritoInterfaces.IUpdatesResponse, SOLRITO.Engine.SolritoInterfaces.IResponse {
        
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
                var fld = nogisField;
                return fld == null ? null : fld.Cast<SOLRITO.Engine.SolritoInterfaces.IUpdatedAnlageType>().ToArray();
            }
        }

        SOLRITO.Engine.SolritoInterfaces.IErrorType SOLRITO.Engine.SolritoInterfaces.IResponse.error {
            get {
                return error;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class nogis
    {
        
        // Mono's WCF takes a message part's namespace from XmlElement only (MessageBodyMember is not read there).
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefNoe.nogisRequest nogisRequest;

        public nogis()
        {
        }

        public nogis(SOLRITO.Engine.ServiceRefNoe.nogisRequest nogisRequest)
        {
            this.nogisRequest = nogisRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class nogisResponse1
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefNoe.nogisResponse nogisResponse;

        public nogisResponse1()
        {
        }

        public nogisResponse1(SOLRITO.Engine.ServiceRefNoe.nogisResponse nogisResponse)
        {
            this.nogisResponse = nogisResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public class agwrRequest {
        
        private string anlagennummerField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string anlagennummer {
            get {
                return this.anlagennummerField;
            }
            set {
                this.anlagennummerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public class agwrResponse {
        
        private bool successField;
        
        private errorType errorField;
        
        private agwrGebaeudeType[] gebaeudeField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("gebaeude", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public agwrGebaeudeType[] gebaeude {
            get {
                return this.gebaeudeField;
            }
            set {
                this.gebaeudeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class agwr
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefNoe.agwrRequest agwrRequest;

        public agwr()
        {
        }

        public agwr(SOLRITO.Engine.ServiceRefNoe.agwrRequest agwrRequest)
        {
            this.agwrRequest = agwrRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class agwrResponse1
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefNoe.agwrResponse agwrResponse;

        public agwrResponse1()
        {
        }

        public agwrResponse1(SOLRITO.Engine.ServiceRefNoe.agwrResponse agwrResponse)
        {
            this.agwrResponse = agwrResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class HeizungsDatenbankApiRfkPortTypeClient : System.ServiceModel.ClientBase<HeizungsDatenbankApiRfkPortType>, HeizungsDatenbankApiRfkPortType {
        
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
        SOLRITO.Engine.ServiceRefNoe.anlageResponse1 SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType.anlage(SOLRITO.Engine.ServiceRefNoe.anlage request) {
            return base.Channel.anlage(request);
        }
        
        public SOLRITO.Engine.ServiceRefNoe.anlageResponse anlage(SOLRITO.Engine.ServiceRefNoe.anlageRequest anlageRequest) {
            SOLRITO.Engine.ServiceRefNoe.anlage inValue = new SOLRITO.Engine.ServiceRefNoe.anlage();
            inValue.anlageRequest = anlageRequest;
            SOLRITO.Engine.ServiceRefNoe.anlageResponse1 retVal = ((SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType)(this)).anlage(inValue);
            return retVal.anlageResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefNoe.anlageResponse1> SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType.anlageAsync(SOLRITO.Engine.ServiceRefNoe.anlage request) {
            // Mono's WCF sends a Task-returning operation without its message contracts and XmlSerializer format: the
            // synchronous operation runs on the thread pool instead.
            return System.Threading.Tasks.Task.Run(() => base.Channel.anlage(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefNoe.anlageResponse1> anlageAsync(SOLRITO.Engine.ServiceRefNoe.anlageRequest anlageRequest) {
            SOLRITO.Engine.ServiceRefNoe.anlage inValue = new SOLRITO.Engine.ServiceRefNoe.anlage();
            inValue.anlageRequest = anlageRequest;
            return ((SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType)(this)).anlageAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefNoe.anlageSpeichernResponse1 SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType.anlageSpeichern(SOLRITO.Engine.ServiceRefNoe.anlageSpeichern request) {
            return base.Channel.anlageSpeichern(request);
        }
        
        public SOLRITO.Engine.ServiceRefNoe.anlageSpeichernResponse anlageSpeichern(SOLRITO.Engine.ServiceRefNoe.anlageSpeichernRequest anlageSpeichernRequest) {
            SOLRITO.Engine.ServiceRefNoe.anlageSpeichern inValue = new SOLRITO.Engine.ServiceRefNoe.anlageSpeichern();
            inValue.anlageSpeichernRequest = anlageSpeichernRequest;
            SOLRITO.Engine.ServiceRefNoe.anlageSpeichernResponse1 retVal = ((SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType)(this)).anlageSpeichern(inValue);
            return retVal.anlageSpeichernResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefNoe.anlageSpeichernResponse1> SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType.anlageSpeichernAsync(SOLRITO.Engine.ServiceRefNoe.anlageSpeichern request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.anlageSpeichern(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefNoe.anlageSpeichernResponse1> anlageSpeichernAsync(SOLRITO.Engine.ServiceRefNoe.anlageSpeichernRequest anlageSpeichernRequest) {
            SOLRITO.Engine.ServiceRefNoe.anlageSpeichern inValue = new SOLRITO.Engine.ServiceRefNoe.anlageSpeichern();
            inValue.anlageSpeichernRequest = anlageSpeichernRequest;
            return ((SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType)(this)).anlageSpeichernAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefNoe.anlageDatenblattResponse1 SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType.anlageDatenblatt(SOLRITO.Engine.ServiceRefNoe.anlageDatenblatt request) {
            return base.Channel.anlageDatenblatt(request);
        }
        
        public SOLRITO.Engine.ServiceRefNoe.anlageDatenblattResponse anlageDatenblatt(SOLRITO.Engine.ServiceRefNoe.anlageDatenblattRequest anlageDatenblattRequest) {
            SOLRITO.Engine.ServiceRefNoe.anlageDatenblatt inValue = new SOLRITO.Engine.ServiceRefNoe.anlageDatenblatt();
            inValue.anlageDatenblattRequest = anlageDatenblattRequest;
            SOLRITO.Engine.ServiceRefNoe.anlageDatenblattResponse1 retVal = ((SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType)(this)).anlageDatenblatt(inValue);
            return retVal.anlageDatenblattResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefNoe.anlageDatenblattResponse1> SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType.anlageDatenblattAsync(SOLRITO.Engine.ServiceRefNoe.anlageDatenblatt request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.anlageDatenblatt(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefNoe.anlageDatenblattResponse1> anlageDatenblattAsync(SOLRITO.Engine.ServiceRefNoe.anlageDatenblattRequest anlageDatenblattRequest) {
            SOLRITO.Engine.ServiceRefNoe.anlageDatenblatt inValue = new SOLRITO.Engine.ServiceRefNoe.anlageDatenblatt();
            inValue.anlageDatenblattRequest = anlageDatenblattRequest;
            return ((SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType)(this)).anlageDatenblattAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefNoe.anlageDatenblattSpeichernResponse1 SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType.anlageDatenblattSpeichern(SOLRITO.Engine.ServiceRefNoe.anlageDatenblattSpeichern request) {
            return base.Channel.anlageDatenblattSpeichern(request);
        }
        
        public SOLRITO.Engine.ServiceRefNoe.anlageDatenblattSpeichernResponse anlageDatenblattSpeichern(SOLRITO.Engine.ServiceRefNoe.anlageDatenblattSpeichernRequest anlageDatenblattSpeichernRequest) {
            SOLRITO.Engine.ServiceRefNoe.anlageDatenblattSpeichern inValue = new SOLRITO.Engine.ServiceRefNoe.anlageDatenblattSpeichern();
            inValue.anlageDatenblattSpeichernRequest = anlageDatenblattSpeichernRequest;
            SOLRITO.Engine.ServiceRefNoe.anlageDatenblattSpeichernResponse1 retVal = ((SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType)(this)).anlageDatenblattSpeichern(inValue);
            return retVal.anlageDatenblattSpeichernResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefNoe.anlageDatenblattSpeichernResponse1> SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType.anlageDatenblattSpeichernAsync(SOLRITO.Engine.ServiceRefNoe.anlageDatenblattSpeichern request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.anlageDatenblattSpeichern(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefNoe.anlageDatenblattSpeichernResponse1> anlageDatenblattSpeichernAsync(SOLRITO.Engine.ServiceRefNoe.anlageDatenblattSpeichernRequest anlageDatenblattSpeichernRequest) {
            SOLRITO.Engine.ServiceRefNoe.anlageDatenblattSpeichern inValue = new SOLRITO.Engine.ServiceRefNoe.anlageDatenblattSpeichern();
            inValue.anlageDatenblattSpeichernRequest = anlageDatenblattSpeichernRequest;
            return ((SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType)(this)).anlageDatenblattSpeichernAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefNoe.abgasmessungResponse1 SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType.abgasmessung(SOLRITO.Engine.ServiceRefNoe.abgasmessung request) {
            return base.Channel.abgasmessung(request);
        }
        
        public SOLRITO.Engine.ServiceRefNoe.abgasmessungResponse abgasmessung(SOLRITO.Engine.ServiceRefNoe.abgasmessungRequest abgasmessungRequest) {
            SOLRITO.Engine.ServiceRefNoe.abgasmessung inValue = new SOLRITO.Engine.ServiceRefNoe.abgasmessung();
            inValue.abgasmessungRequest = abgasmessungRequest;
            SOLRITO.Engine.ServiceRefNoe.abgasmessungResponse1 retVal = ((SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType)(this)).abgasmessung(inValue);
            return retVal.abgasmessungResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefNoe.abgasmessungResponse1> SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType.abgasmessungAsync(SOLRITO.Engine.ServiceRefNoe.abgasmessung request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.abgasmessung(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefNoe.abgasmessungResponse1> abgasmessungAsync(SOLRITO.Engine.ServiceRefNoe.abgasmessungRequest abgasmessungRequest) {
            SOLRITO.Engine.ServiceRefNoe.abgasmessung inValue = new SOLRITO.Engine.ServiceRefNoe.abgasmessung();
            inValue.abgasmessungRequest = abgasmessungRequest;
            return ((SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType)(this)).abgasmessungAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefNoe.updatesResponse1 SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType.updates(SOLRITO.Engine.ServiceRefNoe.updates request) {
            return base.Channel.updates(request);
        }
        
        public SOLRITO.Engine.ServiceRefNoe.updatesResponse updates(SOLRITO.Engine.ServiceRefNoe.updatesRequest updatesRequest) {
            SOLRITO.Engine.ServiceRefNoe.updates inValue = new SOLRITO.Engine.ServiceRefNoe.updates();
            inValue.updatesRequest = updatesRequest;
            SOLRITO.Engine.ServiceRefNoe.updatesResponse1 retVal = ((SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType)(this)).updates(inValue);
            return retVal.updatesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefNoe.updatesResponse1> SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType.updatesAsync(SOLRITO.Engine.ServiceRefNoe.updates request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.updates(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefNoe.updatesResponse1> updatesAsync(SOLRITO.Engine.ServiceRefNoe.updatesRequest updatesRequest) {
            SOLRITO.Engine.ServiceRefNoe.updates inValue = new SOLRITO.Engine.ServiceRefNoe.updates();
            inValue.updatesRequest = updatesRequest;
            return ((SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType)(this)).updatesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefNoe.nogisResponse1 SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType.nogis(SOLRITO.Engine.ServiceRefNoe.nogis request) {
            return base.Channel.nogis(request);
        }
        
        public SOLRITO.Engine.ServiceRefNoe.nogisResponse nogis(SOLRITO.Engine.ServiceRefNoe.nogisRequest nogisRequest) {
            SOLRITO.Engine.ServiceRefNoe.nogis inValue = new SOLRITO.Engine.ServiceRefNoe.nogis();
            inValue.nogisRequest = nogisRequest;
            SOLRITO.Engine.ServiceRefNoe.nogisResponse1 retVal = ((SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType)(this)).nogis(inValue);
            return retVal.nogisResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefNoe.nogisResponse1> SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType.nogisAsync(SOLRITO.Engine.ServiceRefNoe.nogis request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.nogis(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefNoe.nogisResponse1> nogisAsync(SOLRITO.Engine.ServiceRefNoe.nogisRequest nogisRequest) {
            SOLRITO.Engine.ServiceRefNoe.nogis inValue = new SOLRITO.Engine.ServiceRefNoe.nogis();
            inValue.nogisRequest = nogisRequest;
            return ((SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType)(this)).nogisAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefNoe.agwrResponse1 SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType.agwr(SOLRITO.Engine.ServiceRefNoe.agwr request) {
            return base.Channel.agwr(request);
        }
        
        public SOLRITO.Engine.ServiceRefNoe.agwrResponse agwr(SOLRITO.Engine.ServiceRefNoe.agwrRequest agwrRequest) {
            SOLRITO.Engine.ServiceRefNoe.agwr inValue = new SOLRITO.Engine.ServiceRefNoe.agwr();
            inValue.agwrRequest = agwrRequest;
            SOLRITO.Engine.ServiceRefNoe.agwrResponse1 retVal = ((SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType)(this)).agwr(inValue);
            return retVal.agwrResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefNoe.agwrResponse1> SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType.agwrAsync(SOLRITO.Engine.ServiceRefNoe.agwr request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.agwr(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefNoe.agwrResponse1> agwrAsync(SOLRITO.Engine.ServiceRefNoe.agwrRequest agwrRequest) {
            SOLRITO.Engine.ServiceRefNoe.agwr inValue = new SOLRITO.Engine.ServiceRefNoe.agwr();
            inValue.agwrRequest = agwrRequest;
            return ((SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType)(this)).agwrAsync(inValue);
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
                return new System.ServiceModel.EndpointAddress("https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/");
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
#pragma warning restore 1591
