namespace SOLRITO.Engine.ServiceRefNoe {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/", ConfigurationName="SOLRITO.Engine.ServiceRefNoe.HeizungsDatenbankApiRfkPortType")]
    public interface HeizungsDatenbankApiRfkPortType {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/#anlage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        anlageResponse1 anlage(anlage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/#anlage", ReplyAction="*")]
        System.Threading.Tasks.Task<anlageResponse1> anlageAsync(anlage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/#anlageSpeichern", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        anlageSpeichernResponse1 anlageSpeichern(anlageSpeichern request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/#anlageSpeichern", ReplyAction="*")]
        System.Threading.Tasks.Task<anlageSpeichernResponse1> anlageSpeichernAsync(anlageSpeichern request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/#anlageDatenblatt", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        anlageDatenblattResponse1 anlageDatenblatt(anlageDatenblatt request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/#anlageDatenblatt", ReplyAction="*")]
        System.Threading.Tasks.Task<anlageDatenblattResponse1> anlageDatenblattAsync(anlageDatenblatt request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/#anlageDatenblattSpeichern", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        anlageDatenblattSpeichernResponse1 anlageDatenblattSpeichern(anlageDatenblattSpeichern request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/#anlageDatenblattSpeichern", ReplyAction="*")]
        System.Threading.Tasks.Task<anlageDatenblattSpeichernResponse1> anlageDatenblattSpeichernAsync(anlageDatenblattSpeichern request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/#abgasmessung", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        abgasmessungResponse1 abgasmessung(abgasmessung request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/#abgasmessung", ReplyAction="*")]
        System.Threading.Tasks.Task<abgasmessungResponse1> abgasmessungAsync(abgasmessung request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/#updates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        updatesResponse1 updates(updates request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/#updates", ReplyAction="*")]
        System.Threading.Tasks.Task<updatesResponse1> updatesAsync(updates request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/#nogis", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        nogisResponse1 nogis(nogis request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/#nogis", ReplyAction="*")]
        System.Threading.Tasks.Task<nogisResponse1> nogisAsync(nogis request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/#agwr", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        agwrResponse1 agwr(agwr request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/#agwr", ReplyAction="*")]
        System.Threading.Tasks.Task<agwrResponse1> agwrAsync(agwr request);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum energietraegerType {
        
        /// <remarks/>
        heizoelleicht,
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum heizkesselType {
        
        /// <remarks/>
        standardkessel,
        
        /// <remarks/>
        niedertemperatur,
        
        /// <remarks/>
        brennwert,
        
        /// <remarks/>
        wechselbrand,
        
        /// <remarks/>
        zweikammer,
        
        /// <remarks/>
        sonstiges,
        
        /// <remarks/>
        bhkw,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum statusType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum boolean_nichtzutreffend {
        
        /// <remarks/>
        @true,
        
        /// <remarks/>
        @false,
        
        /// <remarks/>
        nichtzutreffend,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum anlassType {
        
        /// <remarks/>
        inbetriebnahme,
        
        /// <remarks/>
        wiederkehrend,
        
        /// <remarks/>
        maengel,
        
        /// <remarks/>
        behoerdlich,
        
        /// <remarks/>
        ausserordentlich,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum beschickungType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum anlageDatenblattTypeBrennerArt {
        
        /// <remarks/>
        atmosphaerisch,
        
        /// <remarks/>
        geblaese,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum brennstoffverbrauchTypeBrennstoff {
        
        /// <remarks/>
        heizoelleicht,
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum staatType {
        
        /// <remarks/>
        AT,
    }
}
