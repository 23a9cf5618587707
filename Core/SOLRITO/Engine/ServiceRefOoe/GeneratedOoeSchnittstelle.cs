namespace SOLRITO.Engine.ServiceRefOoe
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using SOLRITO.Engine.SolritoInterfaces;
    
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class anlageType : IAnlageType
    {
        
        private string urlField;
        
        private string anlagennummerField;
        
        private string partneranlagennummerField;
        
        private brennstoffType brennstoffField;
        
        private energietraegerType energietraegerField;
        
        private bool energietraegerFieldSpecified;
        
        private bool erneuerbarField;
        
        private bool erneuerbarFieldSpecified;
        
        private string stilllegung_jahrField;
        
        private bool bhkwField;
        
        private bool bhkwFieldSpecified;
        
        private statusType statusField;
        
        private System.DateTime stichtagField;
        
        private bool stichtagFieldSpecified;
        
        private termineType termineField;
        
        private termineType heizanlageninspektiontermineField;
        
        private standortType standortField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string anlagennummer
        {
            get
            {
                return this.anlagennummerField;
            }
            set
            {
                this.anlagennummerField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string partneranlagennummer
        {
            get
            {
                return this.partneranlagennummerField;
            }
            set
            {
                this.partneranlagennummerField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public brennstoffType brennstoff
        {
            get
            {
                return this.brennstoffField;
            }
            set
            {
                this.brennstoffField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public energietraegerType energietraeger
        {
            get
            {
                return this.energietraegerField;
            }
            set
            {
                this.energietraegerField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool energietraegerSpecified
        {
            get
            {
                return this.energietraegerFieldSpecified;
            }
            set
            {
                this.energietraegerFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public bool erneuerbar
        {
            get
            {
                return this.erneuerbarField;
            }
            set
            {
                this.erneuerbarField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool erneuerbarSpecified
        {
            get
            {
                return this.erneuerbarFieldSpecified;
            }
            set
            {
                this.erneuerbarFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Order=6)]
        public string stilllegung_jahr
        {
            get
            {
                return this.stilllegung_jahrField;
            }
            set
            {
                this.stilllegung_jahrField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public bool bhkw
        {
            get
            {
                return this.bhkwField;
            }
            set
            {
                this.bhkwField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool bhkwSpecified
        {
            get
            {
                return this.bhkwFieldSpecified;
            }
            set
            {
                this.bhkwFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public statusType status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Order=9)]
        public System.DateTime stichtag
        {
            get
            {
                return this.stichtagField;
            }
            set
            {
                this.stichtagField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool stichtagSpecified
        {
            get
            {
                return this.stichtagFieldSpecified;
            }
            set
            {
                this.stichtagFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public termineType termine
        {
            get
            {
                return this.termineField;
            }
            set
            {
                this.termineField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public termineType heizanlageninspektiontermine
        {
            get
            {
                return this.heizanlageninspektiontermineField;
            }
            set
            {
                this.heizanlageninspektiontermineField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public standortType standort
        {
            get
            {
                return this.standortField;
            }
            set
            {
                this.standortField = value;
            }
        }

        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        public string kehrgebiet { get; set; }

        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        public string kundennummer { get; set; }

        #region Interface methods
        IStandortType IAnlageType.Standort
        {
            get
            {
                return this.standort;
            }
            set
            {
                this.standort = value as standortType;
            }
        }

        BrstType IAnlageType.brennstoff
        {
            get
            {
                return OoeHelper.GetBrstType(this.brennstoff);
            }
        }

        StatType IAnlageType.status
        {
            get
            {
                switch(this.status)
                {
                    case statusType.Item1:
                        return StatType.Item1;
                    case statusType.Item100:
                        return StatType.Item10;
                    default:
                        return StatType.Item1;
                }
            }
        }

        ITermineType IAnlageType.termine
        {
            get
            {
                return this.termine;
            }
        }

        ITermineType IAnlageType.heizanlageninspektiontermine
        {
            get
            {
                return this.heizanlageninspektiontermine;
            }
        }

        #endregion

        public string ToBrennstoffText()
        {
            switch(this.brennstoff)
            {
                case brennstoffType.fest:
                    return "F";
                case brennstoffType.fluessig:
                    return "Ö";
                case brennstoffType.gasfoermig:
                    return "G";
            }
            return null;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class errorType : IErrorType
    {
        
        private string codeField;
        
        private string descriptionField;
        
        private string detailsField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string details
        {
            get
            {
                return this.detailsField;
            }
            set
            {
                this.detailsField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class anlageResponse : IAnlageResponse
    {
        
        private bool successField;
        
        private errorType errorField;
        
        private anlageType[] anlageField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public bool success
        {
            get
            {
                return this.successField;
            }
            set
            {
                this.successField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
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

        [XmlElementAttribute("anlage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public anlageType[] anlage
        {
            get
            {
                return this.anlageField;
            }
            set
            {
                this.anlageField = value;
            }
        }

        #region Interface methods
        IErrorType IAnlageResponse.error
        {
            get
            {
                return this.error;
            }
            set
            {
                this.error = value as errorType;
            }
        }

        IAnlageType[] IAnlageResponse.anlage
        {
            get
            {
                return this.anlage?.Cast<IAnlageType>().ToArray();
            }
        }
        #endregion

    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public partial class anlage
    {
        
        // Mono's WCF takes a message part's namespace from XmlElement only (MessageBodyMember is not read there).
        [MessageBodyMemberAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
        public anlageRequest anlageRequest;
        
        public anlage()
        {
        }
        
        public anlage(anlageRequest anlageRequest)
        {
            this.anlageRequest = anlageRequest;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public partial class anlageResponse1
    {
        
        [MessageBodyMemberAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
        public anlageResponse anlageResponse;
        
        public anlageResponse1()
        {
        }
        
        public anlageResponse1(anlageResponse anlageResponse)
        {
            this.anlageResponse = anlageResponse;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class adresseRequest
    {
        
        private string adresscodeField;
        
        private string subcodeField;
        
        private string objektnummerField;
        
        private string plzField;
        
        private string gemeindeField;
        
        private string gemeindekennzifferField;
        
        private string strasseField;
        
        private string strassekennzifferField;
        
        private string hausnummerField;
        
        private string stiegeField;
        
        private string tuerField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string adresscode
        {
            get
            {
                return this.adresscodeField;
            }
            set
            {
                this.adresscodeField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string subcode
        {
            get
            {
                return this.subcodeField;
            }
            set
            {
                this.subcodeField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string objektnummer
        {
            get
            {
                return this.objektnummerField;
            }
            set
            {
                this.objektnummerField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Order=3)]
        public string plz
        {
            get
            {
                return this.plzField;
            }
            set
            {
                this.plzField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string gemeinde
        {
            get
            {
                return this.gemeindeField;
            }
            set
            {
                this.gemeindeField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="positiveInteger", Order=5)]
        public string gemeindekennziffer
        {
            get
            {
                return this.gemeindekennzifferField;
            }
            set
            {
                this.gemeindekennzifferField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string strasse
        {
            get
            {
                return this.strasseField;
            }
            set
            {
                this.strasseField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="positiveInteger", Order=7)]
        public string strassekennziffer
        {
            get
            {
                return this.strassekennzifferField;
            }
            set
            {
                this.strassekennzifferField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public string hausnummer
        {
            get
            {
                return this.hausnummerField;
            }
            set
            {
                this.hausnummerField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public string stiege
        {
            get
            {
                return this.stiegeField;
            }
            set
            {
                this.stiegeField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public string tuer
        {
            get
            {
                return this.tuerField;
            }
            set
            {
                this.tuerField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class adresseResponse
    {
        
        private bool successField;
        
        private errorType errorField;
        
        private standortType[] adresseField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public bool success
        {
            get
            {
                return this.successField;
            }
            set
            {
                this.successField = value;
            }
        }

        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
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

        [XmlElementAttribute("adresse", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public standortType[] adresse
        {
            get
            {
                return this.adresseField;
            }
            set
            {
                this.adresseField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public partial class adresse
    {
        
        [MessageBodyMemberAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
        public adresseRequest adresseRequest;
        
        public adresse()
        {
        }
        
        public adresse(adresseRequest adresseRequest)
        {
            this.adresseRequest = adresseRequest;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public partial class adresseResponse1
    {
        
        [MessageBodyMemberAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
        public adresseResponse adresseResponse;
        
        public adresseResponse1()
        {
        }
        
        public adresseResponse1(adresseResponse adresseResponse)
        {
            this.adresseResponse = adresseResponse;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class agwrRequest
    {
        
        private string anlagennummerField;
        
        private string adresscodeField;
        
        private string objektnummerField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string anlagennummer
        {
            get
            {
                return this.anlagennummerField;
            }
            set
            {
                this.anlagennummerField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string adresscode
        {
            get
            {
                return this.adresscodeField;
            }
            set
            {
                this.adresscodeField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string objektnummer
        {
            get
            {
                return this.objektnummerField;
            }
            set
            {
                this.objektnummerField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class agwrResponse
    {
        
        private bool successField;
        
        private errorType errorField;
        
        private agwrGebaeudeType[] gebaeudeField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public bool success
        {
            get
            {
                return this.successField;
            }
            set
            {
                this.successField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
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
        
        [XmlElementAttribute("gebaeude", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public agwrGebaeudeType[] gebaeude
        {
            get
            {
                return this.gebaeudeField;
            }
            set
            {
                this.gebaeudeField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public partial class agwr
    {
        
        [MessageBodyMemberAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
        public agwrRequest agwrRequest;
        
        public agwr()
        {
        }
        
        public agwr(agwrRequest agwrRequest)
        {
            this.agwrRequest = agwrRequest;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public partial class agwrResponse1
    {
        
        [MessageBodyMemberAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
        public agwrResponse agwrResponse;
        
        public agwrResponse1()
        {
        }
        
        public agwrResponse1(agwrResponse agwrResponse)
        {
            this.agwrResponse = agwrResponse;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    public partial class HeizungsDatenbankApiRfkPortTypeClient : ClientBase<HeizungsDatenbankApiRfkPortType>, HeizungsDatenbankApiRfkPortType
    {
        
        /// <summary>
        /// Implementieren Sie diese Partialmethode, um den Endpunkt und die Bindung des Dienstes zu konfigurieren.
        /// </summary>
        static partial void ConfigureEndpoint(System.ServiceModel.Description.ServiceEndpoint serviceEndpoint, System.ServiceModel.Description.ClientCredentials clientCredentials);
        
        public enum EndpointConfiguration
        {
            
            HeizungsDatenbankApiRfkEndpoint,
        }
        
        public HeizungsDatenbankApiRfkPortTypeClient() : 
                base(GetDefaultBinding(), GetDefaultEndpointAddress())
        {
            this.Endpoint.Name = EndpointConfiguration.HeizungsDatenbankApiRfkEndpoint.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public HeizungsDatenbankApiRfkPortTypeClient(EndpointConfiguration endpointConfiguration) : 
                base(GetBindingForEndpoint(endpointConfiguration), GetEndpointAddress(endpointConfiguration))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public HeizungsDatenbankApiRfkPortTypeClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public HeizungsDatenbankApiRfkPortTypeClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), remoteAddress)
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public HeizungsDatenbankApiRfkPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        anlageResponse1 HeizungsDatenbankApiRfkPortType.anlage(anlage request)
        {
            return base.Channel.anlage(request);
        }
        
        public anlageResponse anlage(anlageRequest anlageRequest)
        {
            anlage inValue = new anlage();
            inValue.anlageRequest = anlageRequest;
            anlageResponse1 retVal = ((HeizungsDatenbankApiRfkPortType)(this)).anlage(inValue);
            return retVal.anlageResponse;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<anlageResponse1> HeizungsDatenbankApiRfkPortType.anlageAsync(anlage request)
        {
            // Mono's WCF sends a Task-returning operation without its message contracts and XmlSerializer format: the
            // synchronous operation runs on the thread pool instead.
            return System.Threading.Tasks.Task.Run(() => base.Channel.anlage(request));
        }
        
        public System.Threading.Tasks.Task<anlageResponse1> anlageAsync(anlageRequest anlageRequest)
        {
            anlage inValue = new anlage();
            inValue.anlageRequest = anlageRequest;
            return ((HeizungsDatenbankApiRfkPortType)(this)).anlageAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        adresseResponse1 HeizungsDatenbankApiRfkPortType.adresse(adresse request)
        {
            return base.Channel.adresse(request);
        }
        
        public adresseResponse adresse(adresseRequest adresseRequest)
        {
            adresse inValue = new adresse();
            inValue.adresseRequest = adresseRequest;
            adresseResponse1 retVal = ((HeizungsDatenbankApiRfkPortType)(this)).adresse(inValue);
            return retVal.adresseResponse;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<adresseResponse1> HeizungsDatenbankApiRfkPortType.adresseAsync(adresse request)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.adresse(request));
        }
        
        public System.Threading.Tasks.Task<adresseResponse1> adresseAsync(adresseRequest adresseRequest)
        {
            adresse inValue = new adresse();
            inValue.adresseRequest = adresseRequest;
            return ((HeizungsDatenbankApiRfkPortType)(this)).adresseAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        agwrResponse1 HeizungsDatenbankApiRfkPortType.agwr(agwr request)
        {
            return base.Channel.agwr(request);
        }
        
        public agwrResponse agwr(agwrRequest agwrRequest)
        {
            agwr inValue = new agwr();
            inValue.agwrRequest = agwrRequest;
            agwrResponse1 retVal = ((HeizungsDatenbankApiRfkPortType)(this)).agwr(inValue);
            return retVal.agwrResponse;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<agwrResponse1> HeizungsDatenbankApiRfkPortType.agwrAsync(agwr request)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.agwr(request));
        }
        
        public System.Threading.Tasks.Task<agwrResponse1> agwrAsync(agwrRequest agwrRequest)
        {
            agwr inValue = new agwr();
            inValue.agwrRequest = agwrRequest;
            return ((HeizungsDatenbankApiRfkPortType)(this)).agwrAsync(inValue);
        }
        
        /// <summary>
        /// Diese Methode öffnet das zugrunde liegende Clientkanalfactory asynchron.
        /// </summary>
        /// <returns>Aufgabe, die an den asynchronen Abschluss gebunden ist.</returns>
        public virtual System.Threading.Tasks.Task OpenAsync()
        {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.HeizungsDatenbankApiRfkEndpoint))
            {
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
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.HeizungsDatenbankApiRfkEndpoint))
            {
                return new System.ServiceModel.EndpointAddress("https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/");
            }
            throw new System.InvalidOperationException(string.Format("Es wurde kein Endpunkt mit dem Namen \"{0}\" gefunden.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding()
        {
            return HeizungsDatenbankApiRfkPortTypeClient.GetBindingForEndpoint(EndpointConfiguration.HeizungsDatenbankApiRfkEndpoint);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress()
        {
            return HeizungsDatenbankApiRfkPortTypeClient.GetEndpointAddress(EndpointConfiguration.HeizungsDatenbankApiRfkEndpoint);
        }
    }
}
