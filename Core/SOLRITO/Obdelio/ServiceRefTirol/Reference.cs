namespace SOLRITO.Obdelio.ServiceRefTirol {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-tirol.anlagendatenbank.net/api/rfk/3.0/")]
    public enum energietraegerType {

        /// <remarks/>
        heizoelleicht,

        /// <remarks/>
        heizoelextraleicht,

        /// <remarks/>
        heizoelextraleichtschwefelfrei,

        /// <remarks/>
        fluessiggas,

        /// <remarks/>
        erdgas,

        /// <remarks/>
        scheitholz,

        /// <remarks/>
        pellets,

        /// <remarks/>
        hackschnitzel,

        /// <remarks/>
        kohle,

        /// <remarks/>
        sonstiges,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-tirol.anlagendatenbank.net/api/rfk/3.0/")]
    public enum brennstoffType {

        /// <remarks/>
        fest,

        /// <remarks/>
        fluessig,

        /// <remarks/>
        gasfoermig,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-tirol.anlagendatenbank.net/api/rfk/3.0/")]
    public enum bundeslandType {

        /// <remarks/>
        bgld,

        /// <remarks/>
        ktn,

        /// <remarks/>
        noe,

        /// <remarks/>
        ooe,

        /// <remarks/>
        sbg,

        /// <remarks/>
        stmk,

        /// <remarks/>
        tirol,

        /// <remarks/>
        vbg,

        /// <remarks/>
        wien,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-tirol.anlagendatenbank.net/api/rfk/3.0/")]
    public enum statusType {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-tirol.anlagendatenbank.net/api/rfk/3.0/")]
    public enum staatType {

        /// <remarks/>
        AT,
    }
}
