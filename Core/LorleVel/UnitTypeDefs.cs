/*
 * Holds the shared codes that views, controllers, services and activity results pass to each other
 * as plain ints or enums, so that sender and receiver agree only through these values. The int
 * constants are grouped into numbered blocks, mostly without gaps, and several prefixes share one
 * block. Several enums declare alias names with equal values, which compare, switch and cast as
 * the same number. ToStatusId is the only method: an extension that folds ErledigungsStatus into
 * the four BEARBSTATUS codes.
 */
namespace LorleVel;

public static partial class UnitTypeDefs
{
	// Aktuelle Versionsangabe
	public const string KO_REQUIRED_APPVERSION = "3.8.1";

	#region Konstanten für Sonderarbeiten
	/// <summary>
	/// Each member has an explicit number from 0 to 9, so an int cast to this enum keeps its
	/// meaning only while these numbers stay fixed. A new member needs its own unused value.
	/// </summary>
	public enum Bearbeitungsart { Kehren=0, Ueberpruefen=1, Messen=2, Mangel=3, Sepa=4, Fotos=5, Befund=6,Evidenz=7, Formular=8, Notiz=9 }

	/// <summary>
	/// The four ANZ_SONDERARBEITEN codes run from 0 to 3 without gaps. The number in each name is
	/// not the value: ANZ_SONDERARBEITEN_90 is 2.
	/// </summary>
	public const int ANZ_SONDERARBEITEN_JAHR = 0;
	public const int ANZ_SONDERARBEITEN_180 = 1;
	public const int ANZ_SONDERARBEITEN_90 = 2;
	public const int ANZ_SONDERARBEITEN_60 = 3;
	#endregion

	// Defs für den Aufruf von PDF
	public enum Doctype { PDF=0,FRM=1, EXTRA=2, SC = 3,
		// names the PDF views use: a form is built, edited (Manager) and filled (Form) as FRM; NotSet lets the controller choose
		Pdf = PDF, Frm = FRM, Manager = FRM, Form = FRM, Layout = EXTRA, NotSet = -1 }

	#region Definition für MessageIds/Commands
	// nur für wDataComm
	public const int AID_NOTIFYARBEITSLISTECHANGED = 1;
	/// <summary>
	/// With AID_NOTIFYARBEITSLISTECHANGED at 1, these four take 1 to 4; the view IDs begin at 10,
	/// so 5 to 9 are still free.
	/// </summary>
	public const int AID_RELOAD_ARBEITSLISTE = 2;
	public const int AID_SHOWMESSAGE = 3;
	public const int AID_STATUSMESSAGE = 4;

	#region ID's für TabView Commands
	/// <summary>
	/// This block runs without gaps from 10 to 22, and the next one begins at 30. Because these are
	/// plain ints, the compiler would not object if a new entry repeated a value from another
	/// block.
	/// </summary>
	public const int VIEW_MAIN = 10;
	public const int VIEW_LISTTYPAUSWAHL = 11;
	public const int VIEW_LISTENAUSWAHL_ROUTE = 12;
	public const int VIEW_LISTENAUSWAHL_TERMIN = 13;
	public const int VIEW_LISTENAUSWAHL_OBJEKT = 14;
	public const int VIEW_LISTENAUSWAHL_KEHRBUCH = 15;
	public const int VIEW_LISTENAUSWAHL_OBJEKTPOOL = 16;
	public const int VIEW_OPTIONEN = 17;
	public const int VIEW_SETTINGS = 18;
	public const int VIEW_LISTENAUSWAHL_STRASSE = 19;
	public const int VIEW_AUSWAHL_ROUTE = 20;
	public const int VIEW_CHIMSERVICE = 21;
	public const int VIEW_LISTENAUSWAHL_ERLEDIGT = 22;

	public const int VIEW_ARBEITSLISTE = 30;
	public const int VIEW_SUCHE = 31;
	public const int VIEW_SMS = 32;
	public const int VIEW_STATISTIK = 33;

	/// <summary>
	/// Runs without gaps from 50 to 81, so a new entry here takes 82 or above while staying under
	/// 101, where the VIEW_EDIT codes start.
	/// </summary>
	public const int VIEW_OBJEKT = 50;
	public const int VIEW_FANG = 51;
	public const int VIEW_FEUER = 52;
	public const int VIEW_PARTEI = 53;
	public const int VIEW_TERMIN = 54;
	public const int VIEW_INFO = 55;
	public const int VIEW_UNTERSCHRIFT = 56;
	public const int VIEW_MANGEL = 57;
	public const int VIEW_NEUEMANGEL = 58;
	public const int VIEW_UEBERPRUEFUNG = 59;
	public const int VIEW_BANKEINZUG = 60;
	public const int VIEW_OBJEKTCLOSE = 61;
	public const int VIEW_KEHRUNG = 62;
	public const int VIEW_AUFGABEN = 63;
	public const int VIEW_ERLEDIGT = 64;
	public const int VIEW_ABSCHLUSS = 65;
	public const int VIEW_MANGELUEBERPR = 66;
	public const int VIEW_UNTERSCHRIFTUEBERPR = 67;
	public const int VIEW_SONDERARBEITEN = 68;
	public const int VIEW_MESSUNG = 69;
	public const int VIEW_MESSWERTE = 70;
	public const int VIEW_FOTOS = 71;
	public const int VIEW_BEFUND = 72;
	public const int VIEW_BEFUNDDETAIL = 73;
	public const int VIEW_OBJEKTDETAILS = 74;
	public const int VIEW_PREISE = 75;
	public const int VIEW_KASSANDRO = 76;
	public const int VIEW_EMPTY = 77;
	public const int VIEW_NEUES_FEUER = 78;
	public const int VIEW_FRMLAUNCHER = 79;
	public const int VIEW_NOTIZ = 80;
	public const int VIEW_NEUER_FANG = 81;
	

	/// <summary>
	/// Runs from 101 to 114 without gaps, mostly VIEW_EDIT names.
	/// </summary>
	public const int VIEW_EDITTERMIN = 101;
	public const int VIEW_EDITMANGEL = 102;
	public const int VIEW_EDITWUNSCHZEIT = 103;
	public const int VIEW_EDITTELEFON = 104;
	public const int VIEW_EDITFEUER = 105;
	public const int VIEW_EDITFANG = 106;
	public const int VIEW_EDITINFO = 107;
	public const int VIEW_EDITLEISTUNG = 108;
	public const int VIEW_EDITPARTEI = 109;
	public const int VIEW_EDITPERSON = 110;
	public const int VIEW_EDITPREIS = 111;
	public const int VIEW_GOOGLEMAPS = 112;
	public const int VIEW_SKETCHCHIM = 113;
	public const int VIEW_EDITNOTIZ = 114;
	
	/// <summary>
	/// From 150 on, VIEW_ and AID_ names share one sequence up to 174, and no name holds 158. The
	/// prefix therefore marks no range of its own; AID_ONPAUSE sits at 157 between two views.
	/// </summary>
	public const int VIEW_MANGELKATALOG = 150;
	public const int VIEW_MANGELDETAIL = 151;
	public const int VIEW_TARIFKATALOG = 152;
	public const int VIEW_STOREPOOL = 153;
	public const int VIEW_OBJEKTSUCHE = 154;
	public const int VIEW_TELEFON = 155;
	public const int VIEW_UNTERSCHRIFTNOTIZ = 156;
	public const int AID_ONPAUSE = 157;
	public const int VIEW_SQL = 159;
	public const int VIEW_SHOWDEVICEID = 160;
	public const int VIEW_SHOWANWENDER = 161;
	public const int VIEW_ANWENDERSELECTED = 162;
	public const int AID_GOTOLEISTUNG = 163;
	public const int VIEW_BEFUNDAUSWAHL = 164;
	public const int VIEW_PDFMASTERAUSWAHL = 165;
	public const int VIEW_FOTODETAILS = 166;
	public const int AID_PARTEIENZUOBJEKT = 167;
	public const int AID_ARBEITSLISTENEXT = 168;
	public const int AID_OBJEKTZUPOOL = 169;
	public const int AID_OBJEKTAUSPOOL = 170;
	public const int AID_OBJEKTAUSLISTEENTFERNEN = 171;
	public const int VIEW_BACKUPGENERATOR = 172;
	public const int VIEW_ANLAGENEXPLORER = 173;
	public const int VIEW_ANALYSEDATEN = 174;

	/// <summary>
	/// Runs from 200 to 218 without gaps; VIEW_NACHKEHRTERMIN is the only VIEW_ name in this block.
	/// </summary>
	public const int VIEW_NACHKEHRTERMIN = 200;
	public const int AID_POSTUNTERSCHRIFT = 201;
	public const int AID_STOREOBJEKTPOOL = 202;
	public const int AID_INSERTNEWTERMIN = 203;
	public const int AID_TERMINDLG = 204;
	public const int AID_MASTERVIEW_CHANGED = 205;
	public const int AID_DETAILVIEW_CHANGED = 206;
	public const int AID_FOCUSCHANGED = 207;
	public const int AID_REBUILD_LOG = 208;
	public const int AID_INVOKESMS = 209;
	public const int AID_INVOKETELEFON = 210;
	public const int AID_MOVE_ALLEFT = 211;
	public const int AID_MOVE_ALRIGHT = 212;
	public const int AID_STATISTIK = 213;
	public const int AID_SWITCHTERMINTYP = 214;
	public const int AID_SETFORMULARTERMIN = 215;
	public const int AID_FINISHFORMULAR = 216;
	public const int AID_LOAD_CURRENT_RECORD = 217;
	public const int AID_CLEAR_POOL = 218;
	#endregion
	
	#region IDs für Avalonia Service Commands
	/// <summary>
	/// Service commands begin at 300 and run without gaps to 321.
	/// </summary>
	public const int SRV_STARTINSTALLUPDATES = 300;

	public const int SRV_TAGLADEN_DLG = 301;
	public const int SRV_TAGLADEN_OK = 302;
	public const int SRV_MENUITEMCLICK = 303;
	public const int SRV_NEUESJAHR_DLG = 304;
	public const int SRV_NEUESJAHR_OK = 305;
	public const int SRV_NEUESDEVICE_DLG = 306;
	public const int SRV_CHANGEDEVICENAME_DLG = 307;
	public const int SRV_DEVICEDELETE_DLG = 308;
	public const int SRV_NEUESJAHR_RESULT = 309;
	public const int SRV_CLOSE = 310;
	public const int SRV_RESENDCHANGES = 311;
	public const int SRV_SYNC = 312;
	public const int SRV_RESET = 313;
	public const int SRV_SYNC_MANUELL = 314;
	public const int SRV_CANCEL = 315;
	public const int SRV_SQLCOMMAND = 316;
	public const int SRV_CANCELSYNC = 317;
	public const int SRV_REQUESTDB = 318;
	public const int SRV_SWITCHDEMO = 319;
	public const int SRV_SETTINGS_CHANGED = 320;
	public const int SRV_INSTALL_PDF = 321;

	/// <summary>
	/// A second service group at 350, 351, 360 to 362 and 365; CTRL_MESSAGE_TO_SYNC has a CTRL_
	/// prefix but a value inside this group.
	/// </summary>
	public const int SRV_BIND = 350;
	public const int SRV_UNBIND = 351;
	public const int SRV_MESSAGETOSYNC = 360;
	public const int SRV_NOTIFY = 361;
	public const int SRV_NOTIFYDBCHANGEREQUEST = 362;
	public const int CTRL_MESSAGE_TO_SYNC = 365;

	#endregion
	#region Definition der Activity mit Rückgabeparameter
	/// <summary>
	/// Runs from 401 to 411 without gaps, with SEARCH_IMAGE at 406 inside the START_ run.
	/// </summary>
	public const int START_MRU4U = 401;
	public const int START_TESTO = 402;
	public const int START_AFRISO = 403;
	public const int START_WOEHLER = 404;
	public const int START_FOTO = 405;
	public const int SEARCH_IMAGE = 406;
	public const int START_WOEHLER450 = 407;
	public const int START_ECOM = 408;
	public const int START_TIMECHIM_BROADCAST = 409;
	public const int START_APPCHIM_BROADCAST = 410;
	public const int START_SCANNER = 411;

	/// <summary>
	/// DCID_ codes run from 501 to 512, and the sequence goes on from 513 to 527 with MSG_ and CTR_
	/// names mixed in, so 528 is the next free value after this group.
	/// </summary>
	public const int DCID_LISTENAUSWAHL = 501;
	public const int DCID_FINISHOBJEKT = 502;
	public const int DCID_MANGELCHANGED = 503;
	public const int DCID_NOTIZCHANGED = 504;
	public const int DCID_FANGCHANGED = 505;
	public const int DCID_PARTEICHANGED = 506;
	public const int DCID_LEISTUNGCHANGED = 507;
	public const int DCID_FEUERCHANGED = 508;
	public const int DCID_EVIDENZCHANGED = 509;
	public const int DCID_INFOCHANGED = 510;
	public const int DCID_PERSONCHANGED = 511;
	public const int DCID_TARIFCHANGED = 512;


	public const int MSG_STARTCHIMSERVICE = 513;
	public const int CTR_NOTIFY_KEHRMODUS = 514;
	public const int CTR_NOTIFYTELEFONLIST = 515;
	public const int DCID_TERMINAUSWAHL_CHANGED = 516;
	public const int DCID_KUNDEPERSON = 517;
	public const int DCID_KUNDENEUEPERSON = 518;
	public const int DCID_LASTSCHRIFT_DELETED = 519;
	public const int DCID_BEFUNDCHANGED = 520;
	public const int DCID_REQUESTBEFUND = 521;
	public const int DCID_OPENBEFUND = 522;
	public const int DCID_GETSERVICECONTROLLER = 523;
	public const int DCID_SMSCHANGED = 524;
	public const int DCID_TELCHANGED = 525;
	public const int DCID_PREISCHANGED = 526;
	public const int DCID_CLEARPREISE = 527;

	/// <summary>
	/// Holds 702 and 703; no name holds 701, and 704 onward continues after the tab sets.
	/// </summary>
	public const int AID_MESSUNG=702;
	public const int AID_FEUERUNGSANLAGEDETAILS=703;

	/// <summary>
	/// Tab indexes restart at 0, so their values repeat those of the ANZ_SONDERARBEITEN codes and
	/// of the MESSUNG tab set. An int 1 alone cannot tell TAB_KESSEL from TAB_EMISSION_MESSUNG.
	/// </summary>
	public const int TAB_ALLGEMEIN = 0;
	public const int TAB_KESSEL = 1;
	public const int TAB_BRENNER = 2;
	public const int TAB_SONSTIGES = 3;
	public const int TAB_KONTAKTE = 4;
	public const int TAB_MESSUNGEN = 5;
	/// <summary>
	/// SAVE_CHANGES continues the tab sequence as 6, the position right after TAB_MESSUNGEN at 5.
	/// </summary>
	public const int SAVE_CHANGES = 6;

	/// <summary>
	/// A second tab set from 0 to 4, with TAB_SAVE_MESSUNG one after the last tab, as SAVE_CHANGES
	/// is above.
	/// </summary>
	public const int TAB_PRUEFUNG_MESSUNG = 0;
	public const int TAB_EMISSION_MESSUNG = 1;
	public const int TAB_BERECHNET_MESSUNG = 2;
	public const int TAB_VISUELL_MESSUNG = 3;
	public const int TAB_SAVE_MESSUNG = 4;


	/// <summary>
	/// Runs from 704 to 718 without gaps, mixing ACTFORRESULT_, VIEW_ and AID_ names in one
	/// sequence.
	/// </summary>
	public const int ACTFORRESULT_BLUETOOTH = 704;
	public const int ACTFORRESULT_PDFPARAM = 705;
	public const int ACTFORRESULT_UNTERSCHRIFT = 706;
	public const int ACTFORRESULT_MRUAPP = 707;
	public const int VIEW_PDFVORSCHAU = 708;
	public const int ACTFORRESULT_FOTO = 709;
	public const int AID_PIPEMESSAGE = 710;
	public const int AID_SELECTFIELD_FRM_CONFIG = 711;
	public const int AID_REFRESHFIELDS_FRM_CONFIG = 712;
	public const int AID_REFRESHLISTS = 713;
	public const int AID_SELECTFIELD_CONFIG_FRM = 714;
	public const int ACTFORRESULT_ECOM = 715;
	public const int ACTFORRESULT_SKETCHCHIM = 716;
	public const int ACTFORRESULT_TIMECHIM = 717;
	public const int AID_GOTOTAB = 718;

	public const int AID_FRMDETAILS = 800;
	public const int AID_BARCODESCANNER = 801;
	public const int AID_KASSANDRO_RESULT = 802;
	public const int AID_RESUME_ACTIVITY = 803;

	/// <summary>
	/// Runs from 900 to 918 without gaps; FRM_PREVIEWPDF_FINISHED at 918 directly follows
	/// FRM_PREVIEWPDF at 917.
	/// </summary>
	public const int EMPTY_FRM=900;
	public const int SHOW_FRM=901;
	public const int SHOW_FRMLISTADD=902;
	public const int FRMADDMANGEL = 903;
	public const int FRMEDITMANGEL = 904;
	public const int FRMDELETEMANGEL = 905;
	public const int FRMSEARCHIMAGE = 906;
	public const int IMPORT_MESSGERAETEDATA = 907;
	public const int FRMMESSUNG = 908;
	public const int FRM_ADRESSBUCH = 909;
	public const int FRM_PARTEI = 910;
	public const int FRM_COMBOSUCHE = 911;
	public const int FRM_KESA = 912;
	public const int FRM_PERSON = 913;
	public const int FRM_FEUERANLAGE = 914;
	public const int FRM_EDIT_FEUERANLAGE = 915;
	public const int FRM_APPLY_ANLAGE = 916;
	public const int FRM_PREVIEWPDF = 917;
	public const int FRM_PREVIEWPDF_FINISHED = 918;

	#endregion
	
	// Dialogresult's
	public enum DlgResult { Ok = 0, Cancel = 1, Yes = 2, No = 3, None = 4, OK = Ok, CANCEL = Cancel, YES = Yes, NO = No, NONE = None };
	#endregion
	
	#region Definitionen der BearbeitungsStati und Evidenz Obj-Status

	public enum ObjektStatus { NichtBearbeitet = 0, TerminErledigt = 1, TerminNichtErledigt = 2 };

	/// <summary>
	/// ToStatusId turns these into BEARBSTATUS codes. Unbekannt has no case there, so, like any
	/// value outside 0 to 7, it ends in the default, 100.
	/// </summary>
	public enum ErledigungsStatus
	{
		Unterschrift = 0,
		ArbeitDurchgefuehrt = 1,
		Kehrversuch = 2,
		KehrversuchMitNachtermin = 3,
		Nachkehrtermin = 4,
		Abschliessen = 5,
		Verweigerung = 6,
		Unbekannt = 7
	};
	#endregion

	#region Definition des Users und der erlaubten Functionen

	/// <summary>
	/// The names mirror ErledigungsStatus, but ArbeitDurchgefuehrt is missing, so every later value
	/// is one lower. Kehrversuch is 1 here and 2 there, and UnterschriftPDF at 6 equals
	/// Verweigerung at 6 there, so a cast between the two enums by number changes the meaning.
	/// </summary>
	public enum UnterschriftAdapterIndices
	{
		Unterschrift = 0,
		Kehrversuch = 1,
		KehrversuchMitNachtermin = 2,
		Nachkehrtermin = 3,
		Abschliessen = 4,
		Verweigerung = 5,
		UnterschriftPDF = 6
	}
	#endregion


	#region Definitionen String Resoourcen

	// Anzeigetypen der Listenauswahl
	public static readonly string[] LI_TYPEN =
	{
		"Kehren mit Nachkehrungen",
		"Kehren OHNE Nachkehrungen",
		"Diverse Aufgaben (Me,Übpr,Fb, etc.)",
		"Überprüfungen",
		"Messungen",
		"Feuerbeschau",
		"Sonderarbeiten",
		"Aufträge",
		"Sonstige Termine",
		"Ausgewählte Tarifkategorie",
		"Alle Termine außer Messung"
	};

	/// <summary>
	/// Holds 11 entries, as LI_TYPEN does, and entry i here pairs with entry i there; an entry
	/// added to only one array breaks that pairing for any code that indexes both.
	/// </summary>
	public static readonly string[] LI_TYPEN_SHORT =
	{
		"NK",
		"Monatskehrungen",
		"Aufgaben",
		"Überprüfungen",
		"Messungen",
		"Feuerbeschau",
		"Sonderarbeiten",
		"Aufträge",
		"Termine",
		"Tarifkategorie",
		"Keine Messung"
	};

	#endregion

	/// <summary>
	/// Eleven members with implicit values 0 to 10, so inserting one shifts every value after it.
	/// </summary>
	public enum ListenTyp
	{
		Termin,
		Tagesarbeit,
		ObjektNr,
		Kehrbuch,
		Route,
		Objektpool,
		Strasse,
		Objektauswahl,
		Suche,
		Reste,
		Erledigt
	}

	public enum LoadNextObjektStatus
	{
		None = 0,
		GotoNext = 1,
		GotoPrev = 2
	}

	/// <summary>
	/// Each alias takes one of the four base values, so Fehler, Stop and Error are equal and switch
	/// as one case. ToString on an aliased value returns one of the names that share it, which need
	/// not be the name written in the source.
	/// </summary>
	public enum MessageTyp
	{
		/// <summary>
		/// Ein unlösbarer Fehler
		/// </summary>
		Error,

		/// <summary>
		/// nur ein Hinweis
		/// </summary>
		Warning,

		/// <summary>
		/// Info-Message
		/// </summary>
		Info,

		/// <summary>
		/// Frage(OK/ABBRUCH)
		/// </summary>
		Question,

		// Names the callers use for the same types.
		Fehler = Error, Stop = Error,
		/// <summary>
		/// OK is an alias of Warning, not of Info or Question, so a message of type OK is handled
		/// as a warning.
		/// </summary>
		OK = Warning,
		Information = Info, MtInformation = Info, EinstellungsInfo = Info, Message = Info,
		OK_NOK = Question, YesNo = Question
	}
	/// <summary>
	/// Unlike the const strings here, these two are non-readonly static fields. Their values can be
	/// reassigned at run time, and they cannot stand where a compile-time constant is required,
	/// such as a case label.
	/// </summary>
	public static String URL_TIMECHIM = "com.beldadex.timechim";
	public static String URL_SKETCHCHIM = "beldadex.SketchChim";
	public const string KO_BUCKETNAME = "Appchim";

	public enum TimeChimMessages
	{
		Start = 0, StartWork = 1, StopStart = 2, Stop = 3, Pause = 4, Status = 5, Show = 6
	}

	public enum MessungsParser { Default=0, QRCode=1, TestoFormat=2}


	#region BearbeitungsArt

	/// <summary>
	/// The four codes that ToStatusId returns, 100 to 103.
	/// </summary>
	public const int BEARBSTATUS_KK = 100;
	public const int BEARBSTATUS_OK = 101;
	public const int BEARBSTATUS_KV = 102;
	public const int BEARBSTATUS_NZ = 103;

	/// <summary>
	/// Extension method, called as status.ToStatusId(); the int constants fit in a short, so
	/// returning them compiles without a cast. For example, Kehrversuch (2) gives BEARBSTATUS_NZ,
	/// 103, while Unbekannt (7) or a cast value with no member, such as (ErledigungsStatus)42,
	/// reaches the default and gives 100.
	/// </summary>
	public static short ToStatusId(this UnitTypeDefs.ErledigungsStatus erlStatus)
	{
		switch(erlStatus)
		{
			case UnitTypeDefs.ErledigungsStatus.Unterschrift:
			case UnitTypeDefs.ErledigungsStatus.ArbeitDurchgefuehrt: return BEARBSTATUS_OK; 
			// Kehrversuch, KehrversuchMitNachtermin and Nachkehrtermin all give 103, so the result
			// does not tell which of the three it was.
			case UnitTypeDefs.ErledigungsStatus.Kehrversuch: return BEARBSTATUS_NZ; 
			case UnitTypeDefs.ErledigungsStatus.KehrversuchMitNachtermin: return BEARBSTATUS_NZ; 
			case UnitTypeDefs.ErledigungsStatus.Nachkehrtermin: return BEARBSTATUS_NZ; 
			// Abschliessen gives the same 100 as the default, so once converted it cannot be told
			// apart from Unbekannt.
			case UnitTypeDefs.ErledigungsStatus.Abschliessen: return BEARBSTATUS_KK; 
			case UnitTypeDefs.ErledigungsStatus.Verweigerung: return BEARBSTATUS_KV; 
			default: return BEARBSTATUS_KK;
		}
	}

	#endregion

	#region Service TimeChim

	// externe TimeChim Broadcast
	
	// Biete Client an
	public const int APPCHIMTIMECHIMCODE_STOP = 1000;
	/// <summary>
	/// The two int codes are 1000 and 1001; the codes below are strings, matched by exact,
	/// case-sensitive text rather than by number.
	/// </summary>
	public const int APPCHIMTIMECHIMCODE_START = 1001;

	public const string APPCHIMTIMECHIMCODE_KEHRUNG = "5f33c744-92b6-4779-bc39-790fdd6f1893";
	public const string APPCHIMTIMECHIMCODE_PAUSE = "54b5136e-5913-4bc7-a5f5-cd925d473b1c";
	public const string APPCHIMTIMECHIMCODE_ANFAHRT = "ab552de2-e5cf-4b6b-bbfc-884b63082904";
	public const string APPCHIMTIMECHIMCODE_UEBERPRUEFUNG = "7303e703-0dd5-4009-9e15-61b78b6af845";
	public const string APPCHIMTIMECHIMCODE_ARBEITSZEIT = "cf821ffc-fd5c-46b9-85b2-2f35655c8a52";
	public const string APPCHIMTIMECHIMCODE_FREIZEIT = "59f8fa95-c41b-41d7-b574-3bc007a60973";
	public const string APPCHIMTIMECHIMCODE_REQUESTACTIVITYTYPES = "737be6fa-b10a-4ea1-838a-68fe444e2933";

	public const string APPCHIMTIMECHIMCODE_LOGGEDOUT = "deb028c8-e1d7-4424-a52c-78cf3f82b0f7";

	/// <summary>
	/// These are const, so each assembly that uses them copies the text in at compile time; after a
	/// change here, callers in other assemblies keep the old text until they are rebuilt.
	/// </summary>
	public const string TIMECHIM_ACTIVITY = "beldadex.TimeChim.TimeChim.MainActivity";
	public const string TIMECHIM_BROADCAST = "beldadex.TimeChim.TimeChim.Broadcast";
	public const string APPCHIM_BROADCAST = "beldadex.AppChim.AppChim.Broadcast";
	public const string SKETCHCHIM_ACTIVITY = "beldadex.SketchChim.SketchChim.Droid.MainActivity";

	#endregion


	/// <summary>
	/// CheckRunningProcess on IWinPlattformAdapter takes one of these; the first five members have
	/// the implicit values 0 to 4.
	/// </summary>
	public enum StartingOption
	{
		StartIfNotRunning,
		ShowRunningProcess,
		StartOrShowProcess,
		KillProcess,
		DoNothing,
		// Names the process check uses: the two forced starts are options of their own.
		START_NEW_IF_WASNT_ALIVE = StartIfNotRunning,
		FORCE_START_BUT_KILL_EXISTING_PROCESS = KillProcess,
		FORCE_START_NEW,
		FORCE_START_BUT_LET_EXISTING_PROCESS_RUN
	}
}
