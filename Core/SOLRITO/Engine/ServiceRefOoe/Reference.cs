namespace SOLRITO.Engine.ServiceRefOoe {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/", ConfigurationName="SOLRITO.Engine.ServiceRefOoe.HeizungsDatenbankApiRfkPortType")]
    public interface HeizungsDatenbankApiRfkPortType {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/#anlage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        anlageResponse1 anlage(anlage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/#anlage", ReplyAction="*")]
        System.Threading.Tasks.Task<anlageResponse1> anlageAsync(anlage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/#adresse", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        adresseResponse1 adresse(adresse request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/#adresse", ReplyAction="*")]
        System.Threading.Tasks.Task<adresseResponse1> adresseAsync(adresse request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/#agwr", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        agwrResponse1 agwr(agwr request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/#agwr", ReplyAction="*")]
        System.Threading.Tasks.Task<agwrResponse1> agwrAsync(agwr request);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum energietraegerType {
        
        /// <remarks/>
        heizoelextraleichtschwefelfrei,
        
        /// <remarks/>
        sonstiges,
        
        /// <remarks/>
        scheitholz,
        
        /// <remarks/>
        pellets,
        
        /// <remarks/>
        hackschnitzel,
        
        /// <remarks/>
        kohle,
        
        /// <remarks/>
        erdgas,
        
        /// <remarks/>
        fluessiggas,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum statusType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("100")]
        Item100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-ooe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum staatType {
        
        /// <remarks/>
        AT,
    }
}
