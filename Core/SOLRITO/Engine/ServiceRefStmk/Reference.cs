namespace SOLRITO.Engine.ServiceRefStmk {
    using System;
    using System.Linq;
    using SOLRITO.Engine.SolritoInterfaces;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updatesResponse1 {
        
        // Mono's WCF takes a message part's namespace from XmlElement only (MessageBodyMember is not read there).
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefStmk.updatesResponse updatesResponse;
        
        public updatesResponse1() {
        }
        
        public updatesResponse1(SOLRITO.Engine.ServiceRefStmk.updatesResponse updatesResponse) {
            this.updatesResponse = updatesResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class nogisRequest {
        
        private System.DateTime zeitpunktField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public System.DateTime zeitpunkt {
            get {
                return this.zeitpunktField;
            }
            set {
                this.zeitpunktField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class nogisResponse : object, SOLRITO.Engine.SolritoInterfaces.IUpdatesResponse, SOLRITO.Engine.SolritoInterfaces.IResponse {
        
        private bool successField;
        
        private errorType errorField;
        
        private updatedAnlageType[] nogisField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public errorType error
        {
            get
            {
                return this.errorField;
            }
            set
            {
                this.errorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nogis", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public updatedAnlageType[] nogis {
            get {
                return this.nogisField;
            }
            set {
                this.nogisField = value;
            }
        }

      IUpdatedAnlageType[] SOLRITO.Engine.SolritoInterfaces.IUpdatesResponse.updated
      {
        get
        {
          return this.nogisField?.Cast<IUpdatedAnlageType>().ToArray();
        }
      }

      IErrorType SOLRITO.Engine.SolritoInterfaces.IResponse.error
      {
        get
        {
          return this.error;
        }
      }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class nogis {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefStmk.nogisRequest nogisRequest;
        
        public nogis() {
        }
        
        public nogis(SOLRITO.Engine.ServiceRefStmk.nogisRequest nogisRequest) {
            this.nogisRequest = nogisRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class nogisResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefStmk.nogisResponse nogisResponse;
        
        public nogisResponse1() {
        }
        
        public nogisResponse1(SOLRITO.Engine.ServiceRefStmk.nogisResponse nogisResponse) {
            this.nogisResponse = nogisResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class agwrRequest {
        
        private string kehrgebietField;
        
        private string anlagennummerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string kehrgebiet {
            get {
                return this.kehrgebietField;
            }
            set {
                this.kehrgebietField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string anlagennummer {
            get {
                return this.anlagennummerField;
            }
            set {
                this.anlagennummerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class agwrResponse {
        
        private bool successField;
        
        private errorType errorField;
        
        private agwrGebaeudeType[] gebaeudeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public errorType error
        {
            get
            {
                return this.errorField;
            }
            set
            {
                this.errorField = value;
            }
        }
        
        /// <remarks/>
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
    public partial class agwr {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefStmk.agwrRequest agwrRequest;
        
        public agwr() {
        }
        
        public agwr(SOLRITO.Engine.ServiceRefStmk.agwrRequest agwrRequest) {
            this.agwrRequest = agwrRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class agwrResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefStmk.agwrResponse agwrResponse;
        
        public agwrResponse1() {
        }
        
        public agwrResponse1(SOLRITO.Engine.ServiceRefStmk.agwrResponse agwrResponse) {
            this.agwrResponse = agwrResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public partial class HeizungsDatenbankApiRfkPortTypeClient : System.ServiceModel.ClientBase<HeizungsDatenbankApiRfkPortType>, HeizungsDatenbankApiRfkPortType {
        
        /// <summary>
        /// Implementieren Sie diese partielle Methode, um den Endpunktnamen und die Clientanmeldeinformationen zu konfigurieren.
        /// </summary>
        static partial void ConfigureEndpoint(System.ServiceModel.Description.ServiceEndpoint serviceEndpoint, System.ServiceModel.Description.ClientCredentials clientCredentials);
        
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
        SOLRITO.Engine.ServiceRefStmk.anlageResponse1 SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType.anlage(SOLRITO.Engine.ServiceRefStmk.anlage request) {
            return base.Channel.anlage(request);
        }
        
        public SOLRITO.Engine.ServiceRefStmk.anlageResponse anlage(SOLRITO.Engine.ServiceRefStmk.anlageRequest anlageRequest) {
            SOLRITO.Engine.ServiceRefStmk.anlage inValue = new SOLRITO.Engine.ServiceRefStmk.anlage();
            inValue.anlageRequest = anlageRequest;
            SOLRITO.Engine.ServiceRefStmk.anlageResponse1 retVal = ((SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType)(this)).anlage(inValue);
            return retVal.anlageResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefStmk.anlageResponse1> SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType.anlageAsync(SOLRITO.Engine.ServiceRefStmk.anlage request) {
            // Mono's WCF sends a Task-returning operation without its message contracts and XmlSerializer format: the
            // synchronous operation runs on the thread pool instead.
            return System.Threading.Tasks.Task.Run(() => base.Channel.anlage(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefStmk.anlageResponse1> anlageAsync(SOLRITO.Engine.ServiceRefStmk.anlageRequest anlageRequest) {
            SOLRITO.Engine.ServiceRefStmk.anlage inValue = new SOLRITO.Engine.ServiceRefStmk.anlage();
            inValue.anlageRequest = anlageRequest;
            return ((SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType)(this)).anlageAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefStmk.anlageSpeichernResponse1 SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType.anlageSpeichern(SOLRITO.Engine.ServiceRefStmk.anlageSpeichern request) {
            return base.Channel.anlageSpeichern(request);
        }
        
        public SOLRITO.Engine.ServiceRefStmk.anlageSpeichernResponse anlageSpeichern(SOLRITO.Engine.ServiceRefStmk.anlageSpeichernRequest anlageSpeichernRequest) {
            SOLRITO.Engine.ServiceRefStmk.anlageSpeichern inValue = new SOLRITO.Engine.ServiceRefStmk.anlageSpeichern();
            inValue.anlageSpeichernRequest = anlageSpeichernRequest;
            SOLRITO.Engine.ServiceRefStmk.anlageSpeichernResponse1 retVal = ((SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType)(this)).anlageSpeichern(inValue);
            return retVal.anlageSpeichernResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefStmk.anlageSpeichernResponse1> SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType.anlageSpeichernAsync(SOLRITO.Engine.ServiceRefStmk.anlageSpeichern request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.anlageSpeichern(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefStmk.anlageSpeichernResponse1> anlageSpeichernAsync(SOLRITO.Engine.ServiceRefStmk.anlageSpeichernRequest anlageSpeichernRequest) {
            SOLRITO.Engine.ServiceRefStmk.anlageSpeichern inValue = new SOLRITO.Engine.ServiceRefStmk.anlageSpeichern();
            inValue.anlageSpeichernRequest = anlageSpeichernRequest;
            return ((SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType)(this)).anlageSpeichernAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefStmk.anlageDatenblattResponse1 SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType.anlageDatenblatt(SOLRITO.Engine.ServiceRefStmk.anlageDatenblatt request) {
            return base.Channel.anlageDatenblatt(request);
        }
        
        public SOLRITO.Engine.ServiceRefStmk.anlageDatenblattResponse anlageDatenblatt(SOLRITO.Engine.ServiceRefStmk.anlageDatenblattRequest anlageDatenblattRequest) {
            SOLRITO.Engine.ServiceRefStmk.anlageDatenblatt inValue = new SOLRITO.Engine.ServiceRefStmk.anlageDatenblatt();
            inValue.anlageDatenblattRequest = anlageDatenblattRequest;
            SOLRITO.Engine.ServiceRefStmk.anlageDatenblattResponse1 retVal = ((SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType)(this)).anlageDatenblatt(inValue);
            return retVal.anlageDatenblattResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefStmk.anlageDatenblattResponse1> SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType.anlageDatenblattAsync(SOLRITO.Engine.ServiceRefStmk.anlageDatenblatt request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.anlageDatenblatt(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefStmk.anlageDatenblattResponse1> anlageDatenblattAsync(SOLRITO.Engine.ServiceRefStmk.anlageDatenblattRequest anlageDatenblattRequest) {
            SOLRITO.Engine.ServiceRefStmk.anlageDatenblatt inValue = new SOLRITO.Engine.ServiceRefStmk.anlageDatenblatt();
            inValue.anlageDatenblattRequest = anlageDatenblattRequest;
            return ((SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType)(this)).anlageDatenblattAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefStmk.anlageDatenblattSpeichernResponse1 SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType.anlageDatenblattSpeichern(SOLRITO.Engine.ServiceRefStmk.anlageDatenblattSpeichern request) {
            return base.Channel.anlageDatenblattSpeichern(request);
        }
        
        public SOLRITO.Engine.ServiceRefStmk.anlageDatenblattSpeichernResponse anlageDatenblattSpeichern(SOLRITO.Engine.ServiceRefStmk.anlageDatenblattSpeichernRequest anlageDatenblattSpeichernRequest) {
            SOLRITO.Engine.ServiceRefStmk.anlageDatenblattSpeichern inValue = new SOLRITO.Engine.ServiceRefStmk.anlageDatenblattSpeichern();
            inValue.anlageDatenblattSpeichernRequest = anlageDatenblattSpeichernRequest;
            SOLRITO.Engine.ServiceRefStmk.anlageDatenblattSpeichernResponse1 retVal = ((SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType)(this)).anlageDatenblattSpeichern(inValue);
            return retVal.anlageDatenblattSpeichernResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefStmk.anlageDatenblattSpeichernResponse1> SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType.anlageDatenblattSpeichernAsync(SOLRITO.Engine.ServiceRefStmk.anlageDatenblattSpeichern request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.anlageDatenblattSpeichern(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefStmk.anlageDatenblattSpeichernResponse1> anlageDatenblattSpeichernAsync(SOLRITO.Engine.ServiceRefStmk.anlageDatenblattSpeichernRequest anlageDatenblattSpeichernRequest) {
            SOLRITO.Engine.ServiceRefStmk.anlageDatenblattSpeichern inValue = new SOLRITO.Engine.ServiceRefStmk.anlageDatenblattSpeichern();
            inValue.anlageDatenblattSpeichernRequest = anlageDatenblattSpeichernRequest;
            return ((SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType)(this)).anlageDatenblattSpeichernAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefStmk.abgasmessungResponse1 SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType.abgasmessung(SOLRITO.Engine.ServiceRefStmk.abgasmessung request) {
            return base.Channel.abgasmessung(request);
        }
        
        public SOLRITO.Engine.ServiceRefStmk.abgasmessungResponse abgasmessung(SOLRITO.Engine.ServiceRefStmk.abgasmessungRequest abgasmessungRequest) {
            SOLRITO.Engine.ServiceRefStmk.abgasmessung inValue = new SOLRITO.Engine.ServiceRefStmk.abgasmessung();
            inValue.abgasmessungRequest = abgasmessungRequest;
            SOLRITO.Engine.ServiceRefStmk.abgasmessungResponse1 retVal = ((SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType)(this)).abgasmessung(inValue);
            return retVal.abgasmessungResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefStmk.abgasmessungResponse1> SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType.abgasmessungAsync(SOLRITO.Engine.ServiceRefStmk.abgasmessung request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.abgasmessung(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefStmk.abgasmessungResponse1> abgasmessungAsync(SOLRITO.Engine.ServiceRefStmk.abgasmessungRequest abgasmessungRequest) {
            SOLRITO.Engine.ServiceRefStmk.abgasmessung inValue = new SOLRITO.Engine.ServiceRefStmk.abgasmessung();
            inValue.abgasmessungRequest = abgasmessungRequest;
            return ((SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType)(this)).abgasmessungAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefStmk.updatesResponse1 SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType.updates(SOLRITO.Engine.ServiceRefStmk.updates request) {
            return base.Channel.updates(request);
        }
        
        public SOLRITO.Engine.ServiceRefStmk.updatesResponse updates(SOLRITO.Engine.ServiceRefStmk.updatesRequest updatesRequest) {
            SOLRITO.Engine.ServiceRefStmk.updates inValue = new SOLRITO.Engine.ServiceRefStmk.updates();
            inValue.updatesRequest = updatesRequest;
            SOLRITO.Engine.ServiceRefStmk.updatesResponse1 retVal = ((SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType)(this)).updates(inValue);
            return retVal.updatesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefStmk.updatesResponse1> SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType.updatesAsync(SOLRITO.Engine.ServiceRefStmk.updates request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.updates(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefStmk.updatesResponse1> updatesAsync(SOLRITO.Engine.ServiceRefStmk.updatesRequest updatesRequest) {
            SOLRITO.Engine.ServiceRefStmk.updates inValue = new SOLRITO.Engine.ServiceRefStmk.updates();
            inValue.updatesRequest = updatesRequest;
            return ((SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType)(this)).updatesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefStmk.nogisResponse1 SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType.nogis(SOLRITO.Engine.ServiceRefStmk.nogis request) {
            return base.Channel.nogis(request);
        }
        
        public SOLRITO.Engine.ServiceRefStmk.nogisResponse nogis(SOLRITO.Engine.ServiceRefStmk.nogisRequest nogisRequest) {
            SOLRITO.Engine.ServiceRefStmk.nogis inValue = new SOLRITO.Engine.ServiceRefStmk.nogis();
            inValue.nogisRequest = nogisRequest;
            SOLRITO.Engine.ServiceRefStmk.nogisResponse1 retVal = ((SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType)(this)).nogis(inValue);
            return retVal.nogisResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefStmk.nogisResponse1> SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType.nogisAsync(SOLRITO.Engine.ServiceRefStmk.nogis request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.nogis(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefStmk.nogisResponse1> nogisAsync(SOLRITO.Engine.ServiceRefStmk.nogisRequest nogisRequest) {
            SOLRITO.Engine.ServiceRefStmk.nogis inValue = new SOLRITO.Engine.ServiceRefStmk.nogis();
            inValue.nogisRequest = nogisRequest;
            return ((SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType)(this)).nogisAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLRITO.Engine.ServiceRefStmk.agwrResponse1 SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType.agwr(SOLRITO.Engine.ServiceRefStmk.agwr request) {
            return base.Channel.agwr(request);
        }
        
        public SOLRITO.Engine.ServiceRefStmk.agwrResponse agwr(SOLRITO.Engine.ServiceRefStmk.agwrRequest agwrRequest) {
            SOLRITO.Engine.ServiceRefStmk.agwr inValue = new SOLRITO.Engine.ServiceRefStmk.agwr();
            inValue.agwrRequest = agwrRequest;
            SOLRITO.Engine.ServiceRefStmk.agwrResponse1 retVal = ((SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType)(this)).agwr(inValue);
            return retVal.agwrResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefStmk.agwrResponse1> SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType.agwrAsync(SOLRITO.Engine.ServiceRefStmk.agwr request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.agwr(request));
        }
        
        public System.Threading.Tasks.Task<SOLRITO.Engine.ServiceRefStmk.agwrResponse1> agwrAsync(SOLRITO.Engine.ServiceRefStmk.agwrRequest agwrRequest) {
            SOLRITO.Engine.ServiceRefStmk.agwr inValue = new SOLRITO.Engine.ServiceRefStmk.agwr();
            inValue.agwrRequest = agwrRequest;
            return ((SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType)(this)).agwrAsync(inValue);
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
                return new System.ServiceModel.EndpointAddress("https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/");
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

  internal static class StmkHelper
  {
    internal static BrstType GetBrstType(ServiceRefStmk.brennstoffType brennstoff)
    {
      switch (brennstoff)
      {
        case ServiceRefStmk.brennstoffType.fest: 
          return BrstType.fest;
        case ServiceRefStmk.brennstoffType.fluessig: 
          return BrstType.fluessig;
        case ServiceRefStmk.brennstoffType.gasfoermig: 
          return BrstType.gasfoermig;
        default:
          return BrstType.fest;
      }
    }

    internal static ServiceRefStmk.brennstoffType SetBrstType(BrstType brennstoff)
    {
      switch (brennstoff)
      {
        case BrstType.fest: 
          return ServiceRefStmk.brennstoffType.fest;
        case BrstType.fluessig: 
          return ServiceRefStmk.brennstoffType.fluessig;
        case BrstType.gasfoermig: 
          return ServiceRefStmk.brennstoffType.gasfoermig;
        default:
          return ServiceRefStmk.brennstoffType.fest;
      }
    }
  }
}
