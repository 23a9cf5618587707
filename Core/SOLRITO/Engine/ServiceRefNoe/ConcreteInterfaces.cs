using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using SOLRITO.Engine.SolritoInterfaces;

namespace SOLRITO.Engine.ServiceRefNoe
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType = true, Namespace = "https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
	public class pruefberichtTypeMaengelFeuerstaette
	{
		private bool schadhaftField;

		private bool abgasaustrittswaechterschadhaftField;

		private bool verbrennungsluftnichtausreichendField;

		private bool verbrennungsluftnichtraumluftunabhaengigField;

		private string sonstigesField;

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public bool schadhaft
		{
			get
			{
				return schadhaftField;
			}
			set
			{
				schadhaftField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
		public bool abgasaustrittswaechterschadhaft
		{
			get
			{
				return abgasaustrittswaechterschadhaftField;
			}
			set
			{
				abgasaustrittswaechterschadhaftField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
		public bool verbrennungsluftnichtausreichend
		{
			get
			{
				return verbrennungsluftnichtausreichendField;
			}
			set
			{
				verbrennungsluftnichtausreichendField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
		public bool verbrennungsluftnichtraumluftunabhaengig
		{
			get
			{
				return verbrennungsluftnichtraumluftunabhaengigField;
			}
			set
			{
				verbrennungsluftnichtraumluftunabhaengigField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
		public string sonstiges
		{
			get
			{
				return sonstigesField;
			}
			set
			{
				sonstigesField = value;
			}
		}
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType = true, Namespace = "https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
	public class pruefberichtTypeMaengelLuftreinhaltung
	{
		private bool brennstoffbtvoField;

		private bool brennstoffnichtgeeignetField;

		private bool coemissionField;

		private bool abgasverlustField;

		private bool russzahlField;

		private string sonstigesField;

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public bool brennstoffbtvo
		{
			get
			{
				return brennstoffbtvoField;
			}
			set
			{
				brennstoffbtvoField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
		public bool brennstoffnichtgeeignet
		{
			get
			{
				return brennstoffnichtgeeignetField;
			}
			set
			{
				brennstoffnichtgeeignetField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
		public bool coemission
		{
			get
			{
				return coemissionField;
			}
			set
			{
				coemissionField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
		public bool abgasverlust
		{
			get
			{
				return abgasverlustField;
			}
			set
			{
				abgasverlustField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
		public bool russzahl
		{
			get
			{
				return russzahlField;
			}
			set
			{
				russzahlField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
		public string sonstiges
		{
			get
			{
				return sonstigesField;
			}
			set
			{
				sonstigesField = value;
			}
		}
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
	public class anlageDatenblattType : IAnlageDatenblattType
	{
		private string urlField;

		private string anlagennummerField;

		private DateTime standField;

		private anlageDatenblattTypeHeizkessel heizkesselField;

		private bool brennergetrenntField;

		private anlageDatenblattTypeBrenner brennerField;

		private anlageDatenblattTypeEinbau einbauField;

		private anlageDatenblattTypeSonstigeanlagen sonstigeanlagenField;

		private anlageDatenblattTypeAenderung aenderungField;

		private anlageDatenblattTypeBemerkungen bemerkungenField;

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public string url
		{
			get
			{
				return urlField;
			}
			set
			{
				urlField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
		public string anlagennummer
		{
			get
			{
				return anlagennummerField;
			}
			set
			{
				anlagennummerField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "date", Order = 2)]
		public DateTime stand
		{
			get
			{
				return standField;
			}
			set
			{
				standField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
		public anlageDatenblattTypeHeizkessel heizkessel
		{
			get
			{
				return heizkesselField;
			}
			set
			{
				heizkesselField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
		public bool brennergetrennt
		{
			get
			{
				return brennergetrenntField;
			}
			set
			{
				brennergetrenntField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
		public anlageDatenblattTypeBrenner brenner
		{
			get
			{
				return brennerField;
			}
			set
			{
				brennerField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 6)]
		public anlageDatenblattTypeEinbau einbau
		{
			get
			{
				return einbauField;
			}
			set
			{
				einbauField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 7)]
		public anlageDatenblattTypeSonstigeanlagen sonstigeanlagen
		{
			get
			{
				return sonstigeanlagenField;
			}
			set
			{
				sonstigeanlagenField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 8)]
		public anlageDatenblattTypeAenderung aenderung
		{
			get
			{
				return aenderungField;
			}
			set
			{
				aenderungField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 9)]
		public anlageDatenblattTypeBemerkungen bemerkungen
		{
			get
			{
				return bemerkungenField;
			}
			set
			{
				bemerkungenField = value;
			}
		}

		[XmlIgnore]
		[SoapIgnore]
		public string kehrgebiet { get; set; }

		[XmlIgnore]
		[SoapIgnore]
		public string kundennummer { get; set; }

		object IAnlageDatenblattType.heizkessel
		{
			get
			{
				return heizkessel;
			}
			set
			{
				heizkessel = value as anlageDatenblattTypeHeizkessel;
			}
		}

		object IAnlageDatenblattType.brenner
		{
			get
			{
				return brenner;
			}
			set
			{
				brenner = value as anlageDatenblattTypeBrenner;
			}
		}

		object IAnlageDatenblattType.einbau
		{
			get
			{
				return einbau;
			}
			set
			{
				einbau = value as anlageDatenblattTypeEinbau;
			}
		}

		object IAnlageDatenblattType.sonstigeanlagen
		{
			get
			{
				return sonstigeanlagen;
			}
			set
			{
				sonstigeanlagen = value as anlageDatenblattTypeSonstigeanlagen;
			}
		}

		object IAnlageDatenblattType.aenderung
		{
			get
			{
				return aenderung;
			}
			set
			{
				aenderung = value as anlageDatenblattTypeAenderung;
			}
		}

		object IAnlageDatenblattType.bemerkungen
		{
			get
			{
				return bemerkungen;
			}
			set
			{
				bemerkungen = value as anlageDatenblattTypeBemerkungen;
			}
		}
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType = true, Namespace = "https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
	public class anlageDatenblattTypeHeizkessel
	{
		private string fabrikatField;

		private heizkesselType artField;

		private string artsonstigesField;

		private beschickungType beschickungField;

		private bool beschickungFieldSpecified;

		private anlageDatenblattTypeHeizkesselPufferspeicher pufferspeicherField;

		private bool modulierendField;

		private bool modulierendFieldSpecified;

		private decimal leistungvonField;

		private bool leistungvonFieldSpecified;

		private decimal leistungbisField;

		private bool leistungbisFieldSpecified;

		private decimal nennwaermeleistungField;

		private bool nennwaermeleistungFieldSpecified;

		private string baujahrField;

		private decimal beheizbarenutzflaecheField;

		private bool beheizbarenutzflaecheFieldSpecified;

		private energietraegerType[] brennstoffeField;

		private string brennstoffsonstigeField;

		private bool warmwasserbereitungField;

		private bool warmwasserbereitungFieldSpecified;

		private anlageDatenblattTypeHeizkesselWarmwasserbereitungsanlagen warmwasserbereitungsanlagenField;

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public string fabrikat
		{
			get
			{
				return fabrikatField;
			}
			set
			{
				fabrikatField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
		public heizkesselType art
		{
			get
			{
				return artField;
			}
			set
			{
				artField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
		public string artsonstiges
		{
			get
			{
				return artsonstigesField;
			}
			set
			{
				artsonstigesField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
		public beschickungType beschickung
		{
			get
			{
				return beschickungField;
			}
			set
			{
				beschickungField = value;
			}
		}

		[XmlIgnore]
		public bool beschickungSpecified
		{
			get
			{
				return beschickungFieldSpecified;
			}
			set
			{
				beschickungFieldSpecified = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
		public anlageDatenblattTypeHeizkesselPufferspeicher pufferspeicher
		{
			get
			{
				return pufferspeicherField;
			}
			set
			{
				pufferspeicherField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
		public bool modulierend
		{
			get
			{
				return modulierendField;
			}
			set
			{
				modulierendField = value;
			}
		}

		[XmlIgnore]
		public bool modulierendSpecified
		{
			get
			{
				return modulierendFieldSpecified;
			}
			set
			{
				modulierendFieldSpecified = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 6)]
		public decimal leistungvon
		{
			get
			{
				return leistungvonField;
			}
			set
			{
				leistungvonField = value;
			}
		}

		[XmlIgnore]
		public bool leistungvonSpecified
		{
			get
			{
				return leistungvonFieldSpecified;
			}
			set
			{
				leistungvonFieldSpecified = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 7)]
		public decimal leistungbis
		{
			get
			{
				return leistungbisField;
			}
			set
			{
				leistungbisField = value;
			}
		}

		[XmlIgnore]
		public bool leistungbisSpecified
		{
			get
			{
				return leistungbisFieldSpecified;
			}
			set
			{
				leistungbisFieldSpecified = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 8)]
		public decimal nennwaermeleistung
		{
			get
			{
				return nennwaermeleistungField;
			}
			set
			{
				nennwaermeleistungField = value;
			}
		}

		[XmlIgnore]
		public bool nennwaermeleistungSpecified
		{
			get
			{
				return nennwaermeleistungFieldSpecified;
			}
			set
			{
				nennwaermeleistungFieldSpecified = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "integer", Order = 9)]
		public string baujahr
		{
			get
			{
				return baujahrField;
			}
			set
			{
				baujahrField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 10)]
		public decimal beheizbarenutzflaeche
		{
			get
			{
				return beheizbarenutzflaecheField;
			}
			set
			{
				beheizbarenutzflaecheField = value;
			}
		}

		[XmlIgnore]
		public bool beheizbarenutzflaecheSpecified
		{
			get
			{
				return beheizbarenutzflaecheFieldSpecified;
			}
			set
			{
				beheizbarenutzflaecheFieldSpecified = value;
			}
		}

		[XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 11)]
		[XmlArrayItem("brennstoff", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
		public energietraegerType[] brennstoffe
		{
			get
			{
				return brennstoffeField;
			}
			set
			{
				brennstoffeField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 12)]
		public string brennstoffsonstige
		{
			get
			{
				return brennstoffsonstigeField;
			}
			set
			{
				brennstoffsonstigeField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 13)]
		public bool warmwasserbereitung
		{
			get
			{
				return warmwasserbereitungField;
			}
			set
			{
				warmwasserbereitungField = value;
			}
		}

		[XmlIgnore]
		public bool warmwasserbereitungSpecified
		{
			get
			{
				return warmwasserbereitungFieldSpecified;
			}
			set
			{
				warmwasserbereitungFieldSpecified = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 14)]
		public anlageDatenblattTypeHeizkesselWarmwasserbereitungsanlagen warmwasserbereitungsanlagen
		{
			get
			{
				return warmwasserbereitungsanlagenField;
			}
			set
			{
				warmwasserbereitungsanlagenField = value;
			}
		}
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType = true, Namespace = "https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
	public class anlageDatenblattTypeHeizkesselPufferspeicher
	{
		private decimal volumenField;

		private bool volumenFieldSpecified;

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public decimal volumen
		{
			get
			{
				return volumenField;
			}
			set
			{
				volumenField = value;
			}
		}

		[XmlIgnore]
		public bool volumenSpecified
		{
			get
			{
				return volumenFieldSpecified;
			}
			set
			{
				volumenFieldSpecified = value;
			}
		}
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType = true, Namespace = "https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
	public class anlageDatenblattTypeHeizkesselWarmwasserbereitungsanlagen
	{
		private bool thermischesolaranlageField;

		private bool thermischesolaranlageFieldSpecified;

		private bool brauchwasserwaermepumpeField;

		private bool brauchwasserwaermepumpeFieldSpecified;

		private bool eheizpatroneField;

		private bool eheizpatroneFieldSpecified;

		private string sonstigesField;

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public bool thermischesolaranlage
		{
			get
			{
				return thermischesolaranlageField;
			}
			set
			{
				thermischesolaranlageField = value;
			}
		}

		[XmlIgnore]
		public bool thermischesolaranlageSpecified
		{
			get
			{
				return thermischesolaranlageFieldSpecified;
			}
			set
			{
				thermischesolaranlageFieldSpecified = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
		public bool brauchwasserwaermepumpe
		{
			get
			{
				return brauchwasserwaermepumpeField;
			}
			set
			{
				brauchwasserwaermepumpeField = value;
			}
		}

		[XmlIgnore]
		public bool brauchwasserwaermepumpeSpecified
		{
			get
			{
				return brauchwasserwaermepumpeFieldSpecified;
			}
			set
			{
				brauchwasserwaermepumpeFieldSpecified = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
		public bool eheizpatrone
		{
			get
			{
				return eheizpatroneField;
			}
			set
			{
				eheizpatroneField = value;
			}
		}

		[XmlIgnore]
		public bool eheizpatroneSpecified
		{
			get
			{
				return eheizpatroneFieldSpecified;
			}
			set
			{
				eheizpatroneFieldSpecified = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
		public string sonstiges
		{
			get
			{
				return sonstigesField;
			}
			set
			{
				sonstigesField = value;
			}
		}
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType = true, Namespace = "https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
	public class anlageDatenblattTypeBrenner
	{
		private anlageDatenblattTypeBrennerArt artField;

		private string fabrikatField;

		private string baujahrField;

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public anlageDatenblattTypeBrennerArt art
		{
			get
			{
				return artField;
			}
			set
			{
				artField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
		public string fabrikat
		{
			get
			{
				return fabrikatField;
			}
			set
			{
				fabrikatField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "integer", Order = 2)]
		public string baujahr
		{
			get
			{
				return baujahrField;
			}
			set
			{
				baujahrField = value;
			}
		}
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType = true, Namespace = "https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
	public class anlageDatenblattTypeEinbau
	{
		private string firmaField;

		private string anschriftField;

		private string bemerkungenField;

		private DateTime datumField;

		private bool datumFieldSpecified;

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public string firma
		{
			get
			{
				return firmaField;
			}
			set
			{
				firmaField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
		public string anschrift
		{
			get
			{
				return anschriftField;
			}
			set
			{
				anschriftField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
		public string bemerkungen
		{
			get
			{
				return bemerkungenField;
			}
			set
			{
				bemerkungenField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "date", Order = 3)]
		public DateTime datum
		{
			get
			{
				return datumField;
			}
			set
			{
				datumField = value;
			}
		}

		[XmlIgnore]
		public bool datumSpecified
		{
			get
			{
				return datumFieldSpecified;
			}
			set
			{
				datumFieldSpecified = value;
			}
		}
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType = true, Namespace = "https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
	public class anlageDatenblattTypeSonstigeanlagen
	{
		private bool elektroheizungField;

		private bool elektroheizungFieldSpecified;

		private bool zweitheizkesselField;

		private bool zweitheizkesselFieldSpecified;

		private bool zweitheizkesselabsperrungField;

		private bool zweitheizkesselabsperrungFieldSpecified;

		private bool kachelofenField;

		private bool kachelofenFieldSpecified;

		private bool solaranlageField;

		private decimal solaranlagekollektorflaecheField;

		private bool solaranlagekollektorflaecheFieldSpecified;

		private bool fernwaermeField;

		private bool fernwaermeFieldSpecified;

		private bool waermepumpeField;

		private bool waermepumpeabsperrungField;

		private bool waermepumpeabsperrungFieldSpecified;

		private bool sonstigesheizsystemField;

		private string sonstigesheizsystembeschreibungField;

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public bool elektroheizung
		{
			get
			{
				return elektroheizungField;
			}
			set
			{
				elektroheizungField = value;
			}
		}

		[XmlIgnore]
		public bool elektroheizungSpecified
		{
			get
			{
				return elektroheizungFieldSpecified;
			}
			set
			{
				elektroheizungFieldSpecified = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
		public bool zweitheizkessel
		{
			get
			{
				return zweitheizkesselField;
			}
			set
			{
				zweitheizkesselField = value;
			}
		}

		[XmlIgnore]
		public bool zweitheizkesselSpecified
		{
			get
			{
				return zweitheizkesselFieldSpecified;
			}
			set
			{
				zweitheizkesselFieldSpecified = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
		public bool zweitheizkesselabsperrung
		{
			get
			{
				return zweitheizkesselabsperrungField;
			}
			set
			{
				zweitheizkesselabsperrungField = value;
			}
		}

		[XmlIgnore]
		public bool zweitheizkesselabsperrungSpecified
		{
			get
			{
				return zweitheizkesselabsperrungFieldSpecified;
			}
			set
			{
				zweitheizkesselabsperrungFieldSpecified = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
		public bool kachelofen
		{
			get
			{
				return kachelofenField;
			}
			set
			{
				kachelofenField = value;
			}
		}

		[XmlIgnore]
		public bool kachelofenSpecified
		{
			get
			{
				return kachelofenFieldSpecified;
			}
			set
			{
				kachelofenFieldSpecified = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
		public bool solaranlage
		{
			get
			{
				return solaranlageField;
			}
			set
			{
				solaranlageField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
		public decimal solaranlagekollektorflaeche
		{
			get
			{
				return solaranlagekollektorflaecheField;
			}
			set
			{
				solaranlagekollektorflaecheField = value;
			}
		}

		[XmlIgnore]
		public bool solaranlagekollektorflaecheSpecified
		{
			get
			{
				return solaranlagekollektorflaecheFieldSpecified;
			}
			set
			{
				solaranlagekollektorflaecheFieldSpecified = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 6)]
		public bool fernwaerme
		{
			get
			{
				return fernwaermeField;
			}
			set
			{
				fernwaermeField = value;
			}
		}

		[XmlIgnore]
		public bool fernwaermeSpecified
		{
			get
			{
				return fernwaermeFieldSpecified;
			}
			set
			{
				fernwaermeFieldSpecified = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 7)]
		public bool waermepumpe
		{
			get
			{
				return waermepumpeField;
			}
			set
			{
				waermepumpeField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 8)]
		public bool waermepumpeabsperrung
		{
			get
			{
				return waermepumpeabsperrungField;
			}
			set
			{
				waermepumpeabsperrungField = value;
			}
		}

		[XmlIgnore]
		public bool waermepumpeabsperrungSpecified
		{
			get
			{
				return waermepumpeabsperrungFieldSpecified;
			}
			set
			{
				waermepumpeabsperrungFieldSpecified = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 9)]
		public bool sonstigesheizsystem
		{
			get
			{
				return sonstigesheizsystemField;
			}
			set
			{
				sonstigesheizsystemField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 10)]
		public string sonstigesheizsystembeschreibung
		{
			get
			{
				return sonstigesheizsystembeschreibungField;
			}
			set
			{
				sonstigesheizsystembeschreibungField = value;
			}
		}
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType = true, Namespace = "https://spielwiese-noe.anlagendatenbank.net/api/rfk/3.0/")]
	public class anlageDatenblattTypeAenderung
	{
		private string firmaField;

		private string anschriftField;

		private string bemerkungenField;

		private DateTime datumField;

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public string firma
		{
			get
			{
				return firmaField;
			}
			set
			{
				firmaField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
		public string anschrift
		{
			get
			{
				return anschriftField;
			}
			set
			{
				anschriftField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
		public string bemerkungen
		{
			get
			{
				return bemerkungenField;
			}
			set
			{
				bemerkungenField = value;
			}
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "date", Order = 3)]
		public DateTime datum
		{
			get
			{
				return datumField;
			}
			set
			{
				datumField = value;
			}
		}
	}
}
