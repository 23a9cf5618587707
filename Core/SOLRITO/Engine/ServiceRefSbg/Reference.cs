namespace SOLRITO.Engine.ServiceRefSbg {
    using System;
    using SOLRITO.Engine.SolritoInterfaces;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://spielwiese-sbg.heizungsdatenbank.net/api/rfk/2.0/")]
    public partial class anlageRequest : object, SOLRITO.Engine.SolritoInterfaces.IAnlageRequest {
        
        private string kehrgebietField;
        
        private string anlagennummerField;
        
        private string kundennummerField;
        
        private brennstoffType brennstoffField;
        
        private bool brennstoffFieldSpecified;
        
        private string plzField;
        
        private string ortField;
        
        private string strasseField;
        
        private string hausnummerField;
        
        private string vornameField;
        
        private string nachnameField;
        
        private string firmaField;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string kundennummer {
            get {
                return this.kundennummerField;
            }
            set {
                this.kundennummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public brennstoffType brennstoff {
            get {
                return this.brennstoffField;
            }
            set {
                this.brennstoffField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool brennstoffSpecified {
            get {
                return this.brennstoffFieldSpecified;
            }
            set {
                this.brennstoffFieldSpecified = value;
            }
        }

        BrstType SOLRITO.Engine.SolritoInterfaces.IAnlageRequest.brennstoff 
        {
          get
          {
            return SbgHelper.GetBrstType(this.brennstoff);
          }
          set
          {
            this.brennstoff = SbgHelper.SetBrstType(value);
            this.brennstoffSpecified = true;
          }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Order=4)]
        public string plz {
            get {
                return this.plzField;
            }
            set {
                this.plzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string ort {
            get {
                return this.ortField;
            }
            set {
                this.ortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string strasse {
            get {
                return this.strasseField;
            }
            set {
                this.strasseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string hausnummer {
            get {
                return this.hausnummerField;
            }
            set {
                this.hausnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public string vorname {
            get {
                return this.vornameField;
            }
            set {
                this.vornameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public string nachname {
            get {
                return this.nachnameField;
            }
            set {
                this.nachnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public string firma {
            get {
                return this.firmaField;
            }
            set {
                this.firmaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-sbg.heizungsdatenbank.net/api/rfk/2.0/")]
    public partial class updatedAnlageType : object, SOLRITO.Engine.SolritoInterfaces.IUpdatedAnlageType {
        
        private string kehrgebietField;
        
        private string anlagennummerField;
        
        private System.DateTime zeitpunktField;
        
        private string offsetField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public string kehrgebiet {
            get {
                return this.kehrgebietField;
            }
            set {
                this.kehrgebietField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public string anlagennummer {
            get {
                return this.anlagennummerField;
            }
            set {
                this.anlagennummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public System.DateTime zeitpunkt {
            get {
                return this.zeitpunktField;
            }
            set {
                this.zeitpunktField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "integer", Order = 3)]
        public string offset
        {
          get
          {
            return this.offsetField;
          }
          set
          {
            this.offsetField = value;
          }
        }
    }
}
