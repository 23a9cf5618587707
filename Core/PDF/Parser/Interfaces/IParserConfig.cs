using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using LorleVel;

namespace PDF.Parser.Interfaces
{
    /// <summary>
    /// A data table definition: a SQL select or a condition, its placeholder parameters, an
    /// optional father table and per-category default fields.
    /// </summary>
    [System.Serializable()]
    public class ParserTable : IConfigItem, INamedItem
    {
        /// <summary>
        /// Constructor for a table with all relevant propertis set
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fatherTable"></param>
        /// <param name="sqlSelect"></param>
        /// <param name="parameters"></param>
        public ParserTable(string tableName, string fatherTable, string sqlSelect, List<ParserParameter> parameters)
        {
            TableName = tableName;
            SqlSelect = sqlSelect;
            MasterTable = fatherTable;
            Parameters = parameters;
            ConditionSpecified = false;
            SqlSelectSpecified = true;
            MasterTableSpecified = true;
        }
/// <summary>
/// Constructor for a table w/o fathertable
/// </summary>
/// <param name="tableName"></param>
/// <param name="sqlSelect"></param>
/// <param name="parameters"></param>
        public ParserTable(string tableName, string sqlSelect, List<ParserParameter> parameters)
        {
            TableName = tableName;
            SqlSelect = sqlSelect;
            Parameters = parameters;
            ConditionSpecified = false;
            SqlSelectSpecified = true;
            MasterTableSpecified = false;
        }

        /// <summary>
        /// Constructor for a table w/o sqlselect but a condition
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="parameters"></param>
        /// <param name="condition"></param>
        public ParserTable(string tableName, List<ParserParameter> parameters, string condition)
        {
            TableName = tableName;
            Condition = condition;
            Parameters = parameters;
            MasterTableSpecified = false;
            ConditionSpecified = true;
            SqlSelectSpecified = false;
        }

        /// <summary>
        /// Parameterless constructor used by the XML serializer; leaves Parameters and
        /// DefaultCategories null.
        /// </summary>
        public ParserTable() { }

        /// <summary>
        /// Name of the table
        /// </summary>
        [XmlElement("Name")] 
        public string TableName = "";

        /// <summary>
        /// SQL Statement which may use Parameters ({xyz})
        /// </summary>
        [XmlElement("SQL")]
        public string SqlSelect = "";
        /// <summary>
        /// COndition which must be fullfilled to add to the SQLSelect output
        /// </summary>
        [XmlElement("Condition")] 
        public string Condition = "";

        /// <summary>
        /// The Table, the Result of this Table, bust be written into. (based upon TableName of other table...)
        /// </summary>
        [XmlElement("FatherTable")] 
        public string MasterTable = "";

        /// <summary>
        /// Not serialized; only the constructors set it, so a table read from XML has it false and
        /// RebuildParameters then reads SqlSelect.
        /// </summary>
        [XmlIgnore]
        public bool ConditionSpecified;

        [XmlArray("DefaultCategories"), XmlArrayItem("DefaultCategory")]
        public System.Collections.Generic.List<DefaultCategory> DefaultCategories;

        /// <summary>
        /// Set, when element has been deserialized
        /// </summary>
        [XmlIgnore]
        public bool MasterTableSpecified;

        /// <summary>
        /// List of Parameters named in the SQL-Statement or Condition
        /// </summary>
        [XmlArray("Parameters"), XmlArrayItem("Parameter")]
        public List<ParserParameter> Parameters;

        [XmlIgnore()]
        public bool SqlSelectSpecified;

        /// <summary>
        /// config this field belongs to
        /// </summary>
        [XmlIgnore()]
        public IParserConfig Config { get => config; set => config=value; }

/// <summary>
/// if the field should be sent to another config, too, this list includes references to this config
/// </summary>
        [XmlIgnore()]
        public List<IParserConfig> AdditionalConfigs { get => additionalConfigs; }
        
        private List<IParserConfig> additionalConfigs = new ();
        private IParserConfig config;

        [XmlIgnore()]
        public string Name { get => TableName;  }

        /// <summary>
        /// TableName to String
        /// </summary>
        /// <returns>a string</returns>
        public override string ToString()
        {
            return TableName;
        }
        
        /// <summary>
        /// Loads possible parameters from the given masterrec into the table (and saves them inside the table)
        /// </summary>
        /// <param name="masterRec">master record containing all params</param>
        /// <param name="writeParamAction">saving the param to the "variable stack" for later use as templates</param>
        public void LoadMasterParams(IBefundParams masterRec, System.Action<string, object> writeParamAction)
        {
            // Parameters must not be null here; RebuildParameters is what creates the list when it
            // is missing.
            foreach (var param in Parameters)
            {
                // Only these ten names are filled from the master record; any other parameter
                // keeps its current Value and nothing is written for it. Names match without
                // regard to case, and the stored key drops the "@".
                if (param.Name.Equals("@Id", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    param.Value = masterRec.Id ;
                    writeParamAction("Id", param.Value);
                }
                else if (param.Name.Equals("@Objekt", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    param.Value = masterRec.Objekt;
                    writeParamAction("Objekt", param.Value);
                }
                else if (param.Name.Equals("@Objektid", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    param.Value = masterRec.ObjektId;
                    writeParamAction("ObjektId", param.Value);
                }
                else if (param.Name.Equals("@Parteiid", System.StringComparison.InvariantCultureIgnoreCase)) 
                {
                    param.Value = masterRec.ParteiId;
                    writeParamAction("ParteiId", param.Value);
                }
                else if (param.Name.Equals("@Rauchfangid", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    param.Value = masterRec.RauchfangId;
                    writeParamAction("RauchfangId", param.Value);
                }
                else if (param.Name.Equals("@Feuerstaetteid", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    param.Value = masterRec.FeuerstaetteId;
                    writeParamAction("FeuerstaetteId", param.Value);
                }
                else if (param.Name.Equals("@Terminid", System.StringComparison.InvariantCultureIgnoreCase)) 
                {
                    param.Value = masterRec.TerminId;
                    writeParamAction("TerminId", param.Value);
                }
                else if (param.Name.Equals("@Erledigtid", System.StringComparison.InvariantCultureIgnoreCase)) 
                {
                    param.Value = masterRec.ErledigtId;
                    writeParamAction("ErledigtId", param.Value);
                }
                else if (param.Name.Equals("@Messungid", System.StringComparison.InvariantCultureIgnoreCase)) 
                {
                    param.Value = masterRec.MessungId;
                    writeParamAction("MessungId", param.Value);
                }
                else if (param.Name.Equals("@Kbid", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    param.Value = masterRec.KbId;
                    writeParamAction("KbId", param.Value);
                }
            }
        }

        /// <summary>
        /// Fills/Updates the Parameterslist in this table
        /// </summary>
        public void RebuildParameters()
        {
            // Placeholders come from Condition when ConditionSpecified is set, otherwise from
            // SqlSelect, never from both. The text is upper-cased first, so the names returned are
            // upper-case.
            var queryparams = StringHelper.ExtractParameters((ConditionSpecified ? Condition : SqlSelect).ToUpperInvariant());
            // Configs written without a parameter list get an empty one.
            if (Parameters == null) { Parameters = new List<ParserParameter>(); }
            // Any placeholder found in the query text but not yet in Parameters is added with a
            // fresh ParserParameter; existing entries keep their values because the name match
            // ignores case.
            foreach (var placeholder in queryparams)
            {
                if ((from p in Parameters where p.Name.Equals(placeholder, System.StringComparison.InvariantCultureIgnoreCase) select p).FirstOrDefault() == null)
                {
                    Parameters.Add(new ParserParameter(placeholder));
                }
            }
            // Iterates over a snapshot because entries are removed from Parameters inside the
            // loop; removing while enumerating the live list would throw.
            foreach (var parserParameter in Parameters.ToArray())
            {
                // Parameters no longer named in the query are dropped, so after this call the list
                // matches the query's placeholders one to one, ignoring case.
                if (!queryparams.Contains(parserParameter.Name, System.StringComparer.InvariantCultureIgnoreCase))
                {
                    Parameters.Remove(parserParameter);
                }
            }
        }

        public void ChangeDefault(string category, TemplateField field)
        {
            // Null DefaultCategories is created lazily, as deserialized or
            // parameterless-constructed tables may carry no list.
            if (DefaultCategories == null)
            {
                DefaultCategories = new System.Collections.Generic.List<DefaultCategory>();
            }
            var defCat =
                (from c in DefaultCategories
                    where c.When.Equals(category, System.StringComparison.InvariantCultureIgnoreCase)
                    select c).FirstOrDefault();
            // A category is created on first use and starts with the given field itself, not a
            // copy.
            if (defCat == null)
            {
                defCat = new DefaultCategory(category);
                DefaultCategories.Add(defCat);
                defCat.Defaults.Add(field);
            }
            else
            {
                // Defaults are matched by field name regardless of case, so a category holds at
                // most one default per field name when added through this method.
                var _default=(
                            from d in defCat.Defaults
                            where d.Name.Equals(field.Name, System.StringComparison.InvariantCultureIgnoreCase)
                            select d)
                            .FirstOrDefault();
                // An existing default is updated in place (name and writeback script only) rather
                // than replaced, so any other state on that object is kept.
                if (_default != null)
                {
                    _default.TemplateName = field.Name;
                    _default.WritebackScript = field.WritebackScript;
                }
                else
                {
                    defCat.Defaults.Add(field);                    
                }
            }
        }

        public void RemoveDefault(string category, TemplateField field)
        {
            if (DefaultCategories == null)
            {
                DefaultCategories = new System.Collections.Generic.List<DefaultCategory>();
            }
            var defCat =
                (from c in DefaultCategories
                    where c.When.Equals(category, System.StringComparison.InvariantCultureIgnoreCase)
                    select c).FirstOrDefault();
            if (defCat!=null)
            {
                var idx=defCat.Defaults.FindIndex(f=>f.Name.Equals(field.Name,System.StringComparison.InvariantCultureIgnoreCase));
                if (idx >= 0)
                {
                    defCat.Defaults.RemoveAt(idx);
                    // A category left with no defaults is removed, so DefaultCategories never
                    // keeps an empty category through this method.
                    if(!defCat.Defaults.Any())
                    {
                        DefaultCategories.Remove(defCat);
                    }
                }
            }
        }
    }

    /// <summary>
    /// A Templatefield by its definition from a Template
    /// </summary>
    [System.Serializable()]
    public class TemplateField : INamedItem, IConfigItem
    {
        /// <summary>
        /// Name as it was found in the Template
        /// </summary>
        [System.Xml.Serialization.XmlElement("TemplateName")] 
        public string TemplateName;

        [System.Xml.Serialization.XmlElement("DocScript")] 
        public string DocScript;

        /// <summary>
        /// endpoint of the projection
        /// </summary>
        [System.Xml.Serialization.XmlElement("WritebackScript")]
        public string WritebackScript;

        /// <summary>
        /// intermediate step to calculate a new value
        /// </summary>
        [System.Xml.Serialization.XmlElement("Script")] 
        public string Script;

        [System.Xml.Serialization.XmlElement("FieldType")] 
        public FieldType Fieldtype;

        [System.Xml.Serialization.XmlIgnore()]
        public IParserConfig Config { get => config; set => config=value; }

        [System.Xml.Serialization.XmlIgnore()]
        public List<IParserConfig> AdditionalConfigs { get => additionalConfigs; }
        
        private List<IParserConfig> additionalConfigs = new ();
        private IParserConfig config;

        /// <summary>
        /// Calculated values which may be picked up, when filling out the form (stored here after running the script)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Dictionary<string, object> CalculatedValues { get; } = new Dictionary<string, object>();

        /// <summary>
        /// creates a new templatefield
        /// </summary>
        /// <param name="name"></param>
        public TemplateField(string name)
        {
            TemplateName = name;
            Unchangeable = false;
            PageDependent = false;
        }
        /// <summary>
        /// creates a new template field
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        public TemplateField(string name, FieldType type)
        {
            TemplateName = name;
            Unchangeable = false;
            PageDependent = false;
            Fieldtype = type;
        }
        public TemplateField()
        {
            Unchangeable = false;
            PageDependent = false;
        }
        /// <summary>
        /// creates a copy
        /// </summary>
        /// <param name="tf"></param>
        public TemplateField(TemplateField tf)
        {
            Fieldtype = tf.Fieldtype;
            TemplateName = tf.TemplateName;
            Unchangeable = tf.Unchangeable; 
            PageDependent = tf.PageDependent;
            Script = tf.Script;
            WritebackScript = tf.WritebackScript;
            DocScript = tf.DocScript;
        }
        /// <summary>
        /// hidden
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool Unchangeable { get; set; }
        /// <summary>
        /// hidden
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool PageDependent { get; set;  }

        /// <summary>
        /// prints the templatename to a string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return TemplateName;
        }
        /// <summary>
        /// Writes the calculated value to the dictionaire
        /// </summary>
        /// <param name="key">The Var-Name the some other template field could look after inside its script</param>
        /// <param name="val">The value this field holds</param>
        /// <returns>true, when something has been overwritten</returns>
        public bool WriteValue(string key, object val)
        {
            var replaced = false;
            // An existing key is removed first because Dictionary.Add throws on a duplicate key;
            // the return value tells the caller an earlier value was replaced.
            if (CalculatedValues.ContainsKey(key))
            {
                CalculatedValues.Remove(key);
                replaced = true;
            }
            CalculatedValues.Add(key,val);
            return replaced;
        }
        /// <summary>
        /// returns the name w/o a possible suffix after #
        /// </summary>
        /// <returns></returns>
        public string NonUniqueName() 
        {
            // A "#" at position 0 is not treated as a suffix marker, so e.g. "#A" is returned
            // whole while "Temp#2" gives "Temp".
            int cut = TemplateName.IndexOf("#", System.StringComparison.Ordinal);
            if (cut > 0)
            {
                return TemplateName.Substring(0,cut);
            }
            return TemplateName;
        }

        [XmlIgnore()]
        public string Name => TemplateName;

        public bool HasScript()
        {
            return !string.IsNullOrEmpty(Script) || !string.IsNullOrEmpty(WritebackScript) || !string.IsNullOrEmpty(DocScript);
        }

        /// <summary>
        /// returns true, if one of the scripts contains this token
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public bool Contains(string token)
        {
            // Search is ordinal and case-sensitive; a null script is skipped, since the
            // null-conditional result compared with 0 is false.
            if ((Script?.IndexOf(token) >=0) ||
                 (WritebackScript?.IndexOf(token) >=0) ||
                 (DocScript?.IndexOf(token) >=0) ||
                 (TemplateName?.IndexOf(token) >=0) )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// takes over scripts, name, type and flags of the given field
        /// </summary>
        /// <param name="field"></param>
        public void CopyFrom(TemplateField field)
        {
            Script = field.Script;
            WritebackScript = field.WritebackScript;
            DocScript = field.DocScript;
            TemplateName = field.TemplateName;
            Fieldtype = field.Fieldtype;
            Unchangeable = field.Unchangeable;
            PageDependent = field.PageDependent;
        }
    }

    /// <summary>
    /// implements a reference to the field and the file
    /// </summary>
    public class XmlTemplateField
    {
        /// <summary>
        /// field is read only
        /// </summary>
        public TemplateField Field { get; }
        /// <summary>
        /// xmlFile holds the filename + relative path
        /// </summary>
        public string XmlFile { get; }

        public XmlTemplateField(TemplateField field, string xmlFile)
        {
            Field = field;
            XmlFile = xmlFile;
        }

        public override string ToString()
        {
            return XmlFile;
        }
    }
    public class TemplateFieldUsage
    {
        public List<XmlTemplateField> Fields { get;}
        public List<string> FrmFiles { get;}

        /// <summary>
        /// A null field gives a usage with empty lists, so callers can create an entry before any
        /// field is known.
        /// </summary>
        public TemplateFieldUsage(TemplateField field, string xmlFile)
        {
            Fields = new ();
            FrmFiles = new ();
            if (field != null)
            {
                Fields.Add(new XmlTemplateField(field, xmlFile));
            }
        }
    }
}
