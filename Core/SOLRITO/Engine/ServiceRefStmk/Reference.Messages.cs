// Completed by hand in svcutil's form: no WSDL of this service is available; types and members are the ones the client code uses.
#pragma warning disable 1591

namespace SOLRITO.Engine.ServiceRefStmk {
    using System;
    using System.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using SOLRITO.Engine.SolritoInterfaces;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/", ConfigurationName="SOLRITO.Engine.ServiceRefStmk.HeizungsDatenbankApiRfkPortType")]
    public interface HeizungsDatenbankApiRfkPortType {
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/#anlage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        anlageResponse1 anlage(anlage request);
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/#anlage", ReplyAction="*")]
        System.Threading.Tasks.Task<anlageResponse1> anlageAsync(anlage request);
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/#anlageSpeichern", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        anlageSpeichernResponse1 anlageSpeichern(anlageSpeichern request);
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/#anlageSpeichern", ReplyAction="*")]
        System.Threading.Tasks.Task<anlageSpeichernResponse1> anlageSpeichernAsync(anlageSpeichern request);
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/#anlageDatenblatt", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        anlageDatenblattResponse1 anlageDatenblatt(anlageDatenblatt request);
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/#anlageDatenblatt", ReplyAction="*")]
        System.Threading.Tasks.Task<anlageDatenblattResponse1> anlageDatenblattAsync(anlageDatenblatt request);
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/#anlageDatenblattSpeichern", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        anlageDatenblattSpeichernResponse1 anlageDatenblattSpeichern(anlageDatenblattSpeichern request);
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/#anlageDatenblattSpeichern", ReplyAction="*")]
        System.Threading.Tasks.Task<anlageDatenblattSpeichernResponse1> anlageDatenblattSpeichernAsync(anlageDatenblattSpeichern request);
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/#abgasmessung", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        abgasmessungResponse1 abgasmessung(abgasmessung request);
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/#abgasmessung", ReplyAction="*")]
        System.Threading.Tasks.Task<abgasmessungResponse1> abgasmessungAsync(abgasmessung request);
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/#updates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        updatesResponse1 updates(updates request);
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/#updates", ReplyAction="*")]
        System.Threading.Tasks.Task<updatesResponse1> updatesAsync(updates request);
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/#nogis", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        nogisResponse1 nogis(nogis request);
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/#nogis", ReplyAction="*")]
        System.Threading.Tasks.Task<nogisResponse1> nogisAsync(nogis request);
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/#agwr", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        agwrResponse1 agwr(agwr request);
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/#agwr", ReplyAction="*")]
        System.Threading.Tasks.Task<agwrResponse1> agwrAsync(agwr request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlage {
        // Mono's WCF takes a message part's namespace from XmlElement only (MessageBodyMember is not read there).
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefStmk.anlageRequest anlageRequest;
        public anlage() { }
        public anlage(SOLRITO.Engine.ServiceRefStmk.anlageRequest anlageRequest) { this.anlageRequest = anlageRequest; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefStmk.anlageResponse anlageResponse;
        public anlageResponse1() { }
        public anlageResponse1(SOLRITO.Engine.ServiceRefStmk.anlageResponse anlageResponse) { this.anlageResponse = anlageResponse; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageSpeichern {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefStmk.anlageSpeichernRequest anlageSpeichernRequest;
        public anlageSpeichern() { }
        public anlageSpeichern(SOLRITO.Engine.ServiceRefStmk.anlageSpeichernRequest anlageSpeichernRequest) { this.anlageSpeichernRequest = anlageSpeichernRequest; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageSpeichernResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefStmk.anlageSpeichernResponse anlageSpeichernResponse;
        public anlageSpeichernResponse1() { }
        public anlageSpeichernResponse1(SOLRITO.Engine.ServiceRefStmk.anlageSpeichernResponse anlageSpeichernResponse) { this.anlageSpeichernResponse = anlageSpeichernResponse; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblatt {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefStmk.anlageDatenblattRequest anlageDatenblattRequest;
        public anlageDatenblatt() { }
        public anlageDatenblatt(SOLRITO.Engine.ServiceRefStmk.anlageDatenblattRequest anlageDatenblattRequest) { this.anlageDatenblattRequest = anlageDatenblattRequest; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblattResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefStmk.anlageDatenblattResponse anlageDatenblattResponse;
        public anlageDatenblattResponse1() { }
        public anlageDatenblattResponse1(SOLRITO.Engine.ServiceRefStmk.anlageDatenblattResponse anlageDatenblattResponse) { this.anlageDatenblattResponse = anlageDatenblattResponse; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblattSpeichern {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefStmk.anlageDatenblattSpeichernRequest anlageDatenblattSpeichernRequest;
        public anlageDatenblattSpeichern() { }
        public anlageDatenblattSpeichern(SOLRITO.Engine.ServiceRefStmk.anlageDatenblattSpeichernRequest anlageDatenblattSpeichernRequest) { this.anlageDatenblattSpeichernRequest = anlageDatenblattSpeichernRequest; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblattSpeichernResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefStmk.anlageDatenblattSpeichernResponse anlageDatenblattSpeichernResponse;
        public anlageDatenblattSpeichernResponse1() { }
        public anlageDatenblattSpeichernResponse1(SOLRITO.Engine.ServiceRefStmk.anlageDatenblattSpeichernResponse anlageDatenblattSpeichernResponse) { this.anlageDatenblattSpeichernResponse = anlageDatenblattSpeichernResponse; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class abgasmessung {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefStmk.abgasmessungRequest abgasmessungRequest;
        public abgasmessung() { }
        public abgasmessung(SOLRITO.Engine.ServiceRefStmk.abgasmessungRequest abgasmessungRequest) { this.abgasmessungRequest = abgasmessungRequest; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class abgasmessungResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefStmk.abgasmessungResponse abgasmessungResponse;
        public abgasmessungResponse1() { }
        public abgasmessungResponse1(SOLRITO.Engine.ServiceRefStmk.abgasmessungResponse abgasmessungResponse) { this.abgasmessungResponse = abgasmessungResponse; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updates {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
        public SOLRITO.Engine.ServiceRefStmk.updatesRequest updatesRequest;
        public updates() { }
        public updates(SOLRITO.Engine.ServiceRefStmk.updatesRequest updatesRequest) { this.updatesRequest = updatesRequest; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class errorType : IErrorType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string code { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string description { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string details { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class clientType : IClientType {
        [XmlAttribute] public string version { get; set; }
        [XmlText] public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class kontaktTypeAktualisierung : IKontaktTypeAktualisierung {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string name { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string rolle { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public System.DateTime zeitpunkt { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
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
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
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
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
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
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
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
        BrstType IAnlageRequest.brennstoff { get => StmkHelper.GetBrstType(brennstoff); set => brennstoff = StmkHelper.SetBrstType(value); }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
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
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class anlageSpeichernRequest : anlageType, IAnlageSpeichernRequest {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public clientType client { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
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
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class anlageDatenblattRequest {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string kehrgebiet { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string anlagennummer { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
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
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class anlageDatenblattSpeichernRequest : anlageDatenblattType, IAnlageDatenblattSpeichernRequest {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public clientType client { get; set; }
        IClientType IAnlageDatenblattSpeichernRequest.client { get => client; set => client = value as clientType; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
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
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class abgasmessungRequest : IAbgasmessungRequest {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public clientType client { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string kehrgebiet { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string anlagennummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public pruefberichtType pruefbericht { get; set; }
        IClientType IAbgasmessungRequest.client { get => client; set => client = value as clientType; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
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
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class updatesRequest {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public System.DateTime zeitpunkt { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string gemeindekennziffer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string plz { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public string strassekennziffer { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class updatesResponse : IUpdatesResponse, IResponse {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public bool success { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public errorType error { get; set; }
        [XmlElement("updated", Form=XmlSchemaForm.Unqualified, Order=2)] public updatedAnlageType[] updated { get; set; }
        IUpdatedAnlageType[] IUpdatesResponse.updated => updated?.Cast<IUpdatedAnlageType>().ToArray();
        IErrorType IResponse.error => error;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class updatedAnlageType : IUpdatedAnlageType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string kehrgebiet { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string anlagennummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public System.DateTime zeitpunkt { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class agwrGebaeudeType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string objektnummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string subcode { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string adresse { get; set; }
        [XmlElement("nutzungseinheit", Form=XmlSchemaForm.Unqualified, Order=3)] public agwrNutzungseinheitType[] nutzungseinheit { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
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
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class einheit_gradcelsius {
        [XmlText] public decimal Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class einheit_prozent {
        [XmlText] public decimal Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class einheit_pascal {
        [XmlText] public decimal Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class einheit_mg_m3 {
        [XmlText] public decimal Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class einheit_ppm {
        [XmlText] public decimal Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class einheit_string {
        [XmlAttribute] public string einheit { get; set; }
        [XmlText] public decimal Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtTypeMesswerteCogehalt {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public einheit_mg_m3 beurteilungswert { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public einheit_mg_m3 grenzwert { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtTypeMesswerteCogehaltbei3o2 {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public einheit_mg_m3 beurteilungswert { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public einheit_mg_m3 grenzwert { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtTypeMesswerteCogehaltbei6o2 {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public einheit_mg_m3 beurteilungswert { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public einheit_mg_m3 grenzwert { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtTypeMesswerteCogehaltbei11o2 {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public einheit_mg_m3 beurteilungswert { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public einheit_mg_m3 grenzwert { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtTypeMesswerteAbgasverlust {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public einheit_prozent beurteilungswert { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public einheit_prozent grenzwert { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class anlageDatenblattTypeBemerkungen {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string firma { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string anschrift { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string bemerkungen { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class anlageDatenblattType : IAnlageDatenblattType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string url { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string kehrgebiet { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string anlagennummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public string kundennummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="date", Order=4)] public System.DateTime stand { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)] public anlageDatenblattTypeHeizkessel heizkessel { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)] public bool brennergetrennt { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)] public anlageDatenblattTypeBrenner brenner { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)] public anlageDatenblattTypeEinbau einbau { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)] public anlageDatenblattTypeSonstigeanlagen sonstigeanlagen { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)] public anlageDatenblattTypeAenderung aenderung { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)] public anlageDatenblattTypeBemerkungen bemerkungen { get; set; }
        object IAnlageDatenblattType.heizkessel { get => heizkessel; set => heizkessel = value as anlageDatenblattTypeHeizkessel; }
        object IAnlageDatenblattType.brenner { get => brenner; set => brenner = value as anlageDatenblattTypeBrenner; }
        object IAnlageDatenblattType.einbau { get => einbau; set => einbau = value as anlageDatenblattTypeEinbau; }
        object IAnlageDatenblattType.sonstigeanlagen { get => sonstigeanlagen; set => sonstigeanlagen = value as anlageDatenblattTypeSonstigeanlagen; }
        object IAnlageDatenblattType.aenderung { get => aenderung; set => aenderung = value as anlageDatenblattTypeAenderung; }
        object IAnlageDatenblattType.bemerkungen { get => bemerkungen; set => bemerkungen = value as anlageDatenblattTypeBemerkungen; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class anlageDatenblattTypeHeizkessel {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string fabrikat { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public bool fabrikatnichtfeststellbar { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public bool typenschild { get; set; }
        [XmlIgnore] public bool typenschildSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public string herstellernummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)] public heizkesselType art { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)] public string artsonstiges { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="integer", Order=6)] public string baujahr { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)] public decimal brennstoffwaermeleistung { get; set; }
        [XmlIgnore] public bool brennstoffwaermeleistungSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)] public decimal leistungvon { get; set; }
        [XmlIgnore] public bool leistungvonSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)] public decimal nennwaermeleistung { get; set; }
        [XmlIgnore] public bool nennwaermeleistungSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)] public bool elektronischessteuersystem { get; set; }
        [XmlIgnore] public bool elektronischessteuersystemSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)] public decimal beheizbarenutzflaeche { get; set; }
        [XmlIgnore] public bool beheizbarenutzflaecheSpecified { get; set; }
        [XmlArray(Form=XmlSchemaForm.Unqualified, Order=12)][XmlArrayItem("brennstoff", Form=XmlSchemaForm.Unqualified, IsNullable=false)] public energietraegerType[] brennstoffe { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)] public string brennstoffsonstige { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)] public anlageDatenblattTypeHeizkesselPufferspeicher pufferspeicher { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class anlageDatenblattTypeHeizkesselPufferspeicher {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public decimal volumen { get; set; }
        [XmlIgnore] public bool volumenSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public boolean_nichtzutreffend ausreichend { get; set; }
        [XmlIgnore] public bool ausreichendSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class anlageDatenblattTypeBrenner {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public anlageDatenblattTypeBrennerArt art { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string fabrikat { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public bool fabrikatnichtfeststellbar { get; set; }
        [XmlIgnore] public bool fabrikatnichtfeststellbarSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="integer", Order=3)] public string baujahr { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)] public anlageDatenblattTypeBrennerBetriebsweise betriebsweise { get; set; }
        [XmlIgnore] public bool betriebsweiseSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)] public decimal leistungvon { get; set; }
        [XmlIgnore] public bool leistungvonSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)] public decimal leistungbis { get; set; }
        [XmlIgnore] public bool leistungbisSpecified { get; set; }
        [XmlArray(Form=XmlSchemaForm.Unqualified, Order=7)][XmlArrayItem("brennstoff", Form=XmlSchemaForm.Unqualified, IsNullable=false)] public energietraegerType[] brennstoffe { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)] public string brennstoffsonstige { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class anlageDatenblattTypeEinbau {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string firma { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string anschrift { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string bemerkungen { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="date", Order=3)] public System.DateTime datum { get; set; }
        [XmlIgnore] public bool datumSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class anlageDatenblattTypeAenderung {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string firma { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string anschrift { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string bemerkungen { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="date", Order=3)] public System.DateTime datum { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class anlageDatenblattTypeSonstigeanlagen {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public bool elektroheizung { get; set; }
        [XmlIgnore] public bool elektroheizungSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public bool reserveanlage { get; set; }
        [XmlIgnore] public bool reserveanlageSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public bool kachelofen { get; set; }
        [XmlIgnore] public bool kachelofenSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public bool einzelofen { get; set; }
        [XmlIgnore] public bool einzelofenSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)] public string einzelofenbrennstoff { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)] public decimal beheiztenutzflaeche { get; set; }
        [XmlIgnore] public bool beheiztenutzflaecheSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)] public bool solaranlage { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)] public decimal solaranlagekollektorflaeche { get; set; }
        [XmlIgnore] public bool solaranlagekollektorflaecheSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)] public bool waermepumpe { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)] public bool waermepumpeheizung { get; set; }
        [XmlIgnore] public bool waermepumpeheizungSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)] public bool waermepumpewarmwasser { get; set; }
        [XmlIgnore] public bool waermepumpewarmwasserSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)] public bool sonstigesheizsystem { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)] public string sonstigesheizsystembeschreibung { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtTypeMesswerteRusszahl {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public decimal messung1 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public decimal messung2 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public decimal messung3 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public decimal mittelwert { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtTypeMesswerte {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public einheit_gradcelsius abgastemperatur { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public einheit_gradcelsius verbrennungslufttemperatur { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public einheit_gradcelsius kesseltemperatur { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public einheit_pascal foerderdruckfang { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)] public einheit_prozent o2gehalt { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)] public einheit_prozent co2gehalt { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)] public einheit_ppm cogehaltppm { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)] public pruefberichtTypeMesswerteCogehalt cogehalt { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)] public pruefberichtTypeMesswerteCogehaltbei3o2 cogehaltbei3o2 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)] public pruefberichtTypeMesswerteCogehaltbei6o2 cogehaltbei6o2 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=10)] public pruefberichtTypeMesswerteCogehaltbei11o2 cogehaltbei11o2 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)] public einheit_ppm noxgehalt { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)] public pruefberichtTypeMesswerteAbgasverlust abgasverlust { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)] public pruefberichtTypeMesswerteRusszahl russzahl { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtTypeMaengel {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string beschreibung { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="date", Order=1)] public System.DateTime frist { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public bool meldepflichtig { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class brennstoffverbrauchType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public brennstoffverbrauchTypeBrennstoff brennstoff { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public einheit_string verbrauch { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class pruefberichtType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public anlassType anlass { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="date", Order=1)] public System.DateTime pruefdatum { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string pruefnummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public string prueforgan { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)] public string messgeraetnummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)] public pruefberichtTypeMesswerte messwerte { get; set; }
        [XmlArray(Form=XmlSchemaForm.Unqualified, Order=6)][XmlArrayItem("brennstoff", Form=XmlSchemaForm.Unqualified, IsNullable=false)] public brennstoffverbrauchType[] brennstoffe { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)] public funktionsueberpruefungType funktionsueberpruefung { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)] public pruefberichtTypeMaengel maengel { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public enum brennstoffType {
        fest,
        fluessig,
        gasfoermig,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public enum heizkesselType {
        standardkessel,
        niedertemperatur,
        brennwert,
        wechselbrand,
        zweikammer,
        sonstiges,
        bhkw,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public enum energietraegerType {
        heizoelleicht,
        heizoelextraleicht,
        heizoelextraleichtschwefelfrei,
        fluessiggas,
        erdgas,
        scheitholz,
        pellets,
        hackschnitzel,
        kohle,
        sonstiges,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public enum statusType {
        [XmlEnum("1")] Item1,
        [XmlEnum("2")] Item2,
        [XmlEnum("4")] Item4,
        [XmlEnum("5")] Item5,
        [XmlEnum("6")] Item6,
        [XmlEnum("7")] Item7,
        [XmlEnum("9")] Item9,
        [XmlEnum("10")] Item10,
        [XmlEnum("11")] Item11,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public enum boolean_nichtzutreffend {
        @true,
        @false,
        nichtzutreffend,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public enum anlassType {
        inbetriebnahme,
        wiederkehrend,
        maengel,
        behoerdlich,
        ausserordentlich,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public enum anlageTypeMessintervall {
        [XmlEnum("0")] Item0,
        [XmlEnum("1")] Item1,
        [XmlEnum("2")] Item2,
        [XmlEnum("3")] Item3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public enum anlageDatenblattTypeBrennerArt {
        atmosphaerisch,
        geblaese,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public enum anlageDatenblattTypeBrennerBetriebsweise {
        einstufig,
        mehrstufig,
        modulierend,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public enum brennstoffverbrauchTypeBrennstoff {
        hel,
        helschwefelarm,
        hl,
        diesel,
        biodiesel,
        pflanzenoel,
        erdgas,
        fluessiggas,
        biogas,
        deponiegas,
        klaergas,
        holzgas,
        stueckholz,
        hackgut,
        pellets,
        kohle,
        sonstiges,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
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
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=8)] public bool bhkw { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=9)] public anlageTypeMessintervall messintervall { get; set; }
        [XmlIgnore] public bool messintervallSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="date", Order=10)] public System.DateTime heizanlageninspektionstichtag { get; set; }
        [XmlIgnore] public bool heizanlageninspektionstichtagSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=11)] public string heizanlageninspektionmessintervall { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=12)] public termineType termine { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=13)] public termineType heizanlageninspektiontermine { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=14)] public standortType standort { get; set; }
        IStandortType IAnlageType.Standort { get => standort; set => standort = value as standortType; }
        BrstType IAnlageType.brennstoff => StmkHelper.GetBrstType(brennstoff);
        StatType IAnlageType.status => Enum.TryParse(status.ToString(), out StatType s) ? s : StatType.Item1;
        ITermineType IAnlageType.termine => termine;
        ITermineType IAnlageType.heizanlageninspektiontermine => heizanlageninspektiontermine;
        public string ToBrennstoffText() => brennstoff == brennstoffType.fest ? "F" : brennstoff == brennstoffType.fluessig ? "Ö" : "G";
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-stmk.heizungsdatenbank.net/api/rfk/3.0/")]
    public partial class funktionsueberpruefungType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public boolean_nichtzutreffend luftzufuhr { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public boolean_nichtzutreffend abgasklappe { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public boolean_nichtzutreffend zugregler { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public boolean_nichtzutreffend verbindungsstueck { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)] public boolean_nichtzutreffend abgasfuehrung { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)] public boolean_nichtzutreffend lagerung { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)] public boolean_nichtzutreffend rostfunktion { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=7)] public boolean_nichtzutreffend zulaessigerbrennstoff { get; set; }
    }
}
#pragma warning restore 1591
