// Completed by hand in svcutil's form: no WSDL of this service is available; types and members are the ones the client code uses.
#pragma warning disable 1591

namespace SOLRITO.Engine.ServiceRefNoe {
    using System;
    using System.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using SOLRITO.Engine.SolritoInterfaces;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlage {
        // Mono's WCF takes a message part's namespace from XmlElement only (MessageBodyMember is not read there).
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefNoe.anlageRequest anlageRequest;
        public anlage() { }
        public anlage(SOLRITO.Engine.ServiceRefNoe.anlageRequest anlageRequest) { this.anlageRequest = anlageRequest; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefNoe.anlageResponse anlageResponse;
        public anlageResponse1() { }
        public anlageResponse1(SOLRITO.Engine.ServiceRefNoe.anlageResponse anlageResponse) { this.anlageResponse = anlageResponse; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageSpeichern {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefNoe.anlageSpeichernRequest anlageSpeichernRequest;
        public anlageSpeichern() { }
        public anlageSpeichern(SOLRITO.Engine.ServiceRefNoe.anlageSpeichernRequest anlageSpeichernRequest) { this.anlageSpeichernRequest = anlageSpeichernRequest; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageSpeichernResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefNoe.anlageSpeichernResponse anlageSpeichernResponse;
        public anlageSpeichernResponse1() { }
        public anlageSpeichernResponse1(SOLRITO.Engine.ServiceRefNoe.anlageSpeichernResponse anlageSpeichernResponse) { this.anlageSpeichernResponse = anlageSpeichernResponse; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblatt {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefNoe.anlageDatenblattRequest anlageDatenblattRequest;
        public anlageDatenblatt() { }
        public anlageDatenblatt(SOLRITO.Engine.ServiceRefNoe.anlageDatenblattRequest anlageDatenblattRequest) { this.anlageDatenblattRequest = anlageDatenblattRequest; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblattResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefNoe.anlageDatenblattResponse anlageDatenblattResponse;
        public anlageDatenblattResponse1() { }
        public anlageDatenblattResponse1(SOLRITO.Engine.ServiceRefNoe.anlageDatenblattResponse anlageDatenblattResponse) { this.anlageDatenblattResponse = anlageDatenblattResponse; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblattSpeichern {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefNoe.anlageDatenblattSpeichernRequest anlageDatenblattSpeichernRequest;
        public anlageDatenblattSpeichern() { }
        public anlageDatenblattSpeichern(SOLRITO.Engine.ServiceRefNoe.anlageDatenblattSpeichernRequest anlageDatenblattSpeichernRequest) { this.anlageDatenblattSpeichernRequest = anlageDatenblattSpeichernRequest; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblattSpeichernResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefNoe.anlageDatenblattSpeichernResponse anlageDatenblattSpeichernResponse;
        public anlageDatenblattSpeichernResponse1() { }
        public anlageDatenblattSpeichernResponse1(SOLRITO.Engine.ServiceRefNoe.anlageDatenblattSpeichernResponse anlageDatenblattSpeichernResponse) { this.anlageDatenblattSpeichernResponse = anlageDatenblattSpeichernResponse; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class abgasmessung {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefNoe.abgasmessungRequest abgasmessungRequest;
        public abgasmessung() { }
        public abgasmessung(SOLRITO.Engine.ServiceRefNoe.abgasmessungRequest abgasmessungRequest) { this.abgasmessungRequest = abgasmessungRequest; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class abgasmessungResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefNoe.abgasmessungResponse abgasmessungResponse;
        public abgasmessungResponse1() { }
        public abgasmessungResponse1(SOLRITO.Engine.ServiceRefNoe.abgasmessungResponse abgasmessungResponse) { this.abgasmessungResponse = abgasmessungResponse; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updates {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefNoe.updatesRequest updatesRequest;
        public updates() { }
        public updates(SOLRITO.Engine.ServiceRefNoe.updatesRequest updatesRequest) { this.updatesRequest = updatesRequest; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updatesResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefNoe.updatesResponse updatesResponse;
        public updatesResponse1() { }
        public updatesResponse1(SOLRITO.Engine.ServiceRefNoe.updatesResponse updatesResponse) { this.updatesResponse = updatesResponse; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class errorType : IErrorType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string code { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string description { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string details { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class clientType : IClientType {
        [XmlAttribute] public string version { get; set; }
        [XmlText] public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class kontaktTypeAktualisierung : IKontaktTypeAktualisierung {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string name { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string rolle { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public System.DateTime zeitpunkt { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class kontaktType : IKontaktType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string anrede { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string vorname { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string nachname { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public string firma { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)] public string telefon { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)] public string email { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)] public string plz { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)] public string ort { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)] public string strasse { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)] public string hausnummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)] public string stiege { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)] public string tuer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)] public kontaktTypeAktualisierung aktualisierung { get; set; }
        IKontaktTypeAktualisierung IKontaktType.aktualisierung => aktualisierung;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class standortType : IStandortType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string gwrcode { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string adresscode { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string subcode { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public string objektnummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)] public string nutzungseinheitenlaufnummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)] public string giscode { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)] public bool adresscheck { get; set; }
        [XmlIgnore] public bool adresscheckSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)] public string plz { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)] public string plznummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)] public string bezirk { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)] public string bezirkkennziffer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)] public string gemeinde { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)] public string gemeindekennziffer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)] public string ort { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)] public string ortkennziffer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=15)] public string bestimmungsort { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=16)] public string hofname { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=17)] public string strasse { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=18)] public string strassekennziffer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=19)] public string hausnummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=20)] public string stiege { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=21)] public string tuer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=22)] public bool hauptadresse { get; set; }
        [XmlIgnore] public bool hauptadresseSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=23)] public string objektfunktionkennziffer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=24)] public string objektfunktion { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=25)] public string eigenschaftkennziffer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=26)] public string eigenschaft { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=27)] public kontaktType verfuegungsberechtigter { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=28)] public kontaktType eigentuemer { get; set; }
        IKontaktType IStandortType.verfuegungsberechtigter { get => verfuegungsberechtigter; set => verfuegungsberechtigter = value as kontaktType; }
        IKontaktType IStandortType.eigentuemer { get => eigentuemer; set => eigentuemer = value as kontaktType; }
        public string Adresse => StandortCopy.Adresse(this);
        public void Initialize() => StandortCopy.Initialize(this);
        public void CopyFrom(IStandortType source) => StandortCopy.Copy(source, this);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class termineType : ITermineType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string messintervall { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="date", Order=1)] public System.DateTime stichtag { get; set; }
        [XmlIgnore] public bool stichtagSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="date", Order=2)] public System.DateTime pruefdatum { get; set; }
        [XmlIgnore] public bool pruefdatumSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="date", Order=3)] public System.DateTime faellig { get; set; }
        [XmlIgnore] public bool faelligSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="date", Order=4)] public System.DateTime ueberpruefungvon { get; set; }
        [XmlIgnore] public bool ueberpruefungvonSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="date", Order=5)] public System.DateTime ueberpruefungbis { get; set; }
        [XmlIgnore] public bool ueberpruefungbisSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class anlageRequest : IAnlageRequest {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string kehrgebiet { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string anlagennummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string kundennummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public brennstoffType brennstoff { get; set; }
        [XmlIgnore] public bool brennstoffSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)] public string plz { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)] public string ort { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)] public string strasse { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)] public string hausnummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)] public string vorname { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)] public string nachname { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)] public string firma { get; set; }
        BrstType IAnlageRequest.brennstoff { get => NoeHelper.GetBrstType(brennstoff); set => brennstoff = NoeHelper.SetBrstType(value); }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class anlageResponse : IAnlageResponse, IResponse {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public bool success { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public errorType error { get; set; }
        [XmlElement("anlage", Form=XmlSchemaForm.Unqualified, Order=2)] public anlageType[] anlage { get; set; }
        IErrorType IAnlageResponse.error { get => error; set => error = value as errorType; }
        IErrorType IResponse.error => error;
        IAnlageType[] IAnlageResponse.anlage => anlage?.Cast<IAnlageType>().ToArray();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class anlageSpeichernRequest : anlageType, IAnlageSpeichernRequest {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public clientType client { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class anlageSpeichernResponse : IAnlageSpeichernResponse, IResponse {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public bool success { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public errorType error { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public anlageType anlage { get; set; }
        [XmlElement("bestand", Form=XmlSchemaForm.Unqualified, Order=3)] public anlageType[] bestand { get; set; }
        [XmlElement("adresse", Form=XmlSchemaForm.Unqualified, Order=4)] public standortType[] adresse { get; set; }
        IErrorType IAnlageSpeichernResponse.error => error;
        IErrorType IResponse.error => error;
        IAnlageType IAnlageSpeichernResponse.anlage => anlage;
        IAnlageType[] IAnlageSpeichernResponse.bestand => bestand?.Cast<IAnlageType>().ToArray();
        IStandortType[] IAnlageSpeichernResponse.adresse => adresse?.Cast<IStandortType>().ToArray();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class anlageDatenblattRequest {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string anlagennummer { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class anlageDatenblattResponse : IAnlageDatenblattResponse, IResponse {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public bool success { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public errorType error { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string kehrgebiet { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public string anlagennummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)] public string kundennummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)] public anlageDatenblattType anlagedatenblatt { get; set; }
        IErrorType IAnlageDatenblattResponse.error => error;
        IErrorType IResponse.error => error;
        IAnlageDatenblattType IAnlageDatenblattResponse.anlagedatenblatt => anlagedatenblatt;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class anlageDatenblattSpeichernRequest : anlageDatenblattType, IAnlageDatenblattSpeichernRequest {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public clientType client { get; set; }
        IClientType IAnlageDatenblattSpeichernRequest.client { get => client; set => client = value as clientType; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class anlageDatenblattSpeichernResponse : IAnlageDatenblattSpeichernResponse, IResponse {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public bool success { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public errorType error { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string anlagennummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public anlageDatenblattType anlagedatenblatt { get; set; }
        IErrorType IAnlageDatenblattSpeichernResponse.error => error;
        IErrorType IResponse.error => error;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class abgasmessungRequest : IAbgasmessungRequest {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public clientType client { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string anlagennummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public pruefberichtType pruefbericht { get; set; }
        IClientType IAbgasmessungRequest.client { get => client; set => client = value as clientType; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class abgasmessungResponse : IAbgasmessungResponse, IResponse {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public bool success { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public errorType error { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string anlagennummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public string url { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)] public string pdf { get; set; }
        IErrorType IAbgasmessungResponse.error => error;
        IErrorType IResponse.error => error;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class updatesRequest {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public System.DateTime zeitpunkt { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string gemeindekennziffer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string plz { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public string strassekennziffer { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class updatesResponse : IUpdatesResponse, IResponse {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public bool success { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public errorType error { get; set; }
        [XmlElement("updated", Form=XmlSchemaForm.Unqualified, Order=2)] public updatedAnlageType[] updated { get; set; }
        IUpdatedAnlageType[] IUpdatesResponse.updated => updated?.Cast<IUpdatedAnlageType>().ToArray();
        IErrorType IResponse.error => error;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class updatedAnlageType : IUpdatedAnlageType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string kehrgebiet { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string anlagennummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public System.DateTime zeitpunkt { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class nogisRequest {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public System.DateTime zeitpunkt { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class agwrGebaeudeType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string objektnummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string subcode { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string adresse { get; set; }
        [XmlElement("nutzungseinheit", Form=XmlSchemaForm.Unqualified, Order=3)] public agwrNutzungseinheitType[] nutzungseinheit { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class agwrNutzungseinheitType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string laufnummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string lage { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string stiege { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public string geschoss { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)] public string tuer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)] public string nutzungsart { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)] public decimal nutzflaeche { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class einheit_gradcelsius {
        [XmlText] public decimal Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class einheit_prozent {
        [XmlText] public decimal Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class einheit_pascal {
        [XmlText] public decimal Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class einheit_mg_m3 {
        [XmlText] public decimal Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class einheit_kw {
        [XmlAttribute] public string einheit { get; set; }
        [XmlText] public decimal Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class einheit_string {
        [XmlAttribute] public string einheit { get; set; }
        [XmlText] public decimal Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtTypeMesswerteCogehalt {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public einheit_mg_m3 beurteilungswert { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public einheit_mg_m3 grenzwert { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtTypeMesswerteCogehaltbei3o2 {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public einheit_mg_m3 beurteilungswert { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public einheit_mg_m3 grenzwert { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtTypeMesswerteCogehaltbei6o2 {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public einheit_mg_m3 beurteilungswert { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public einheit_mg_m3 grenzwert { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtTypeMesswerteCogehaltbei11o2 {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public einheit_mg_m3 beurteilungswert { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public einheit_mg_m3 grenzwert { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtTypeMesswerteNoxgehalt {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public einheit_mg_m3 beurteilungswert { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public einheit_mg_m3 grenzwert { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtTypeMesswerteAbgasverlust {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public einheit_prozent beurteilungswert { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public einheit_prozent grenzwert { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class anlageDatenblattTypeBemerkungen {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string firma { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string anschrift { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string bemerkungen { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class anlageType : IAnlageType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string url { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string kehrgebiet { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string anlagennummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public string partneranlagennummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)] public string kundennummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)] public brennstoffType brennstoff { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)] public statusType status { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="date", Order=7)] public System.DateTime stichtag { get; set; }
        [XmlIgnore] public bool stichtagSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="integer", Order=8)] public string inbetriebnahme_jahr { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)] public einheit_kw nennleistung { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)] public bool erneuerbar { get; set; }
        [XmlIgnore] public bool erneuerbarSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)] public termineType termine { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)] public termineType heizanlageninspektiontermine { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)] public standortType standort { get; set; }
        IStandortType IAnlageType.Standort { get => standort; set => standort = value as standortType; }
        BrstType IAnlageType.brennstoff => NoeHelper.GetBrstType(brennstoff);
        StatType IAnlageType.status => Enum.TryParse(status.ToString(), out StatType s) ? s : StatType.Item1;
        ITermineType IAnlageType.termine => termine;
        ITermineType IAnlageType.heizanlageninspektiontermine => heizanlageninspektiontermine;
        public string ToBrennstoffText() => brennstoff == brennstoffType.fest ? "F" : brennstoff == brennstoffType.fluessig ? "Ö" : "G";
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtTypeMesswerteStaubgehalt {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public einheit_mg_m3 beurteilungswert { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtTypeMesswerteRusszahl {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public decimal beurteilungswert { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtTypeMesswerte {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public einheit_gradcelsius abgastemperatur { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public einheit_gradcelsius verbrennungslufttemperatur { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public einheit_gradcelsius kesseltemperatur { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public einheit_pascal foerderdruckfang { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)] public einheit_prozent o2gehalt { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)] public einheit_prozent co2gehalt { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)] public pruefberichtTypeMesswerteCogehalt cogehalt { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)] public pruefberichtTypeMesswerteCogehaltbei3o2 cogehaltbei3o2 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)] public pruefberichtTypeMesswerteCogehaltbei6o2 cogehaltbei6o2 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)] public pruefberichtTypeMesswerteCogehaltbei11o2 cogehaltbei11o2 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)] public pruefberichtTypeMesswerteNoxgehalt noxgehalt { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)] public pruefberichtTypeMesswerteStaubgehalt staubgehalt { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)] public pruefberichtTypeMesswerteAbgasverlust abgasverlust { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)] public pruefberichtTypeMesswerteRusszahl russzahl { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtTypeMaengel {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public pruefberichtTypeMaengelFeuerstaette feuerstaette { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public pruefberichtTypeMaengelLuftreinhaltung luftreinhaltung { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class brennstoffverbrauchType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public brennstoffverbrauchTypeBrennstoff brennstoff { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public bool verbrauchnichtfeststellbar { get; set; }
        [XmlIgnore] public bool verbrauchnichtfeststellbarSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public einheit_string verbrauch { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class funktionsueberpruefungType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public bool luftzufuhr { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public boolean_nichtzutreffend abgasklappe { get; set; }
        [XmlIgnore] public bool abgasklappeSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public boolean_nichtzutreffend zugregler { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public boolean_nichtzutreffend verpuffungsklappe { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)] public boolean_nichtzutreffend verbindungsstueck { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)] public bool zustand { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public anlassType anlass { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="date", Order=1)] public System.DateTime pruefdatum { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string prueforgan { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public string messgeraetnummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)] public pruefberichtTypeMesswerte messwerte { get; set; }
        [XmlArray(Form=XmlSchemaForm.Unqualified, Order=5)][XmlArrayItem("brennstoff", Form=XmlSchemaForm.Unqualified, IsNullable=false)] public brennstoffverbrauchType[] brennstoffe { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)] public funktionsueberpruefungType funktionsueberpruefung { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)] public pruefberichtTypeMaengel maengel { get; set; }
    }
}
#pragma warning restore 1591
