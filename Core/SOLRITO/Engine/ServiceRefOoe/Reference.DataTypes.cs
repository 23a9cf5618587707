// Completed by hand in svcutil's form: no WSDL of this service is available; types and members are the ones the client code uses.
#pragma warning disable 1591

namespace SOLRITO.Engine.ServiceRefOoe {
    using System;
    using System.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using SOLRITO.Engine.SolritoInterfaces;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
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
        BrstType IAnlageRequest.brennstoff { get => OoeHelper.GetBrstType(brennstoff); set => brennstoff = OoeHelper.SetBrstType(value); }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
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
    [XmlType(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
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
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class kontaktTypeAktualisierung : IKontaktTypeAktualisierung {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string name { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string rolle { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public System.DateTime zeitpunkt { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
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
    [XmlType(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class agwrGebaeudeType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string objektnummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string subcode { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string adresse { get; set; }
        [XmlElement("nutzungseinheit", Form=XmlSchemaForm.Unqualified, Order=3)] public agwrNutzungseinheitType[] nutzungseinheit { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class agwrNutzungseinheitType {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string laufnummer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string lage { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public string stiege { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)] public string geschoss { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=4)] public string tuer { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=5)] public string nutzungsart { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=6)] public decimal nutzflaeche { get; set; }
    }
}
#pragma warning restore 1591
