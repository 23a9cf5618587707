// Completed by hand in svcutil's form: no WSDL of this service is available; types and members are the ones the client code uses.
#pragma warning disable 1591

namespace SOLRITO.Obdelio.ServiceRefTirol {
    using System;
    using System.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using SOLRITO.Engine.SolritoInterfaces;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="https://spielwiese-tirol.anlagendatenbank.net/api/rfk/3.0/")]
    public partial class kontaktTypeAktualisierung : IKontaktTypeAktualisierung {
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)] public string name { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)] public string rolle { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)] public System.DateTime zeitpunkt { get; set; }
    }
}
#pragma warning restore 1591
