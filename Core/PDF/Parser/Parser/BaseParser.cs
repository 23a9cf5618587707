/*
 * Fills a document's fields from database records and later writes the edited values back to the
 * database, leaving rendering, saving and function handlers to derived classes. FillOut opens the
 * document, loads the data module, finds a master table, orders the other tables, builds a
 * ScriptExecuter and runs each field's Script before the hooks fill and save. MoveBack reads the
 * control values into FINALVALUE, runs each field's WritebackScript, which writes records, and
 * then posts all changes. The steps share Doc, Data, the ScriptExecuter, the current script pass
 * and one DestinationInfo. MakeScriptExecuter has to run before PrepareFields or CalculateGlobal,
 * because both execute scripts.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using BraneRa;
using PDF.Parser.FunctionHandler;
using PDF.Parser.Interfaces;
using ScriptEngine;
using ScriptEngine.FunctionHandlers;
using LorleVel;
using MeldaVex.DBConnection;

namespace PDF.Parser.Parser
{
    public abstract class BaseParser : IParser
    {
        /// <summary>
        /// Creates the data module by name. When it is null, LoadDataModul leaves data as it was,
        /// and PrepareDataModul then throws if Data is still null.
        /// </summary>
        private readonly IDataModulProvider dataProv;
        public string ConfigFolder;
        /// <summary>
        /// Set by PrepareFields before each pass. CalculateGlobal reads it to choose between a
        /// template's WritebackScript and its Script.
        /// </summary>
        private Scripttype currentScriptType;
        protected FunctionHolder functionHolder;
        /// <summary>
        /// Cleared whenever a new document opens. It is set only when OpenTables finds no master,
        /// so that the next FillOut merges that master record into the new one.
        /// </summary>
        protected IBefundParams oldMasterRec;
        private IParserData data;
        private ScriptExecuter scriptExecuter;
        private IDocument doc;
        /// <summary>
        /// Starts as an empty RecObj and is replaced by the master record of each fill in
        /// ResetDataModul.
        /// </summary>
        private IBefundParams preservedMasterRec = new RecObj();
        /// <summary>
        /// Default module name. PrepareDataModul overwrites it when /DATAMODUL holds exactly one
        /// entry, and the new value stays for later fills of this parser.
        /// </summary>
        protected string dataModulName = "ParserDataObjekt";

        protected BaseParser(IDataModulProvider dataProvider, string configfolder)
        {
            ConfigFolder = configfolder;
            dataProv = dataProvider;
        }

        /// <summary>
        /// Set by LoadDataModul or SetParserData. Most steps dereference it without a null check,
        /// so it must be loaded before tables, fields or writeback are touched.
        /// </summary>
        public IParserData Data
        {
            get { return data; }
        }

        protected void SetParserData(IParserData newData)
        {
            data = newData;
        }

        /// <summary>
        /// Null while no document is open; PrepareFields checks this, but most other callers assume
        /// a document is present.
        /// </summary>
        protected IParserConfig MainConfig
        {
            get { return Doc?.MainConfig; }
        }

        protected ScriptExecuter ScriptExecuter
        {
            get { return scriptExecuter; }
        }

        protected FunctionHolder FunctionHolder
        {
            get { return functionHolder; }
        }

        public enum Scripttype
        {
            Script,
            Document,
            Writeback
        }

        /// <summary>
        /// A single instance per parser. FillOut and MoveBack change and return this same object,
        /// so a status or error from an earlier call stays until it is overwritten.
        /// </summary>
        public ParserFileInfo DestinationInfo { get; } = new ParserFileInfo();

        public virtual void ChangePdfFileName(string fileName)
        {
            DestinationInfo.OpenPDFFileName = fileName;
        }

        public IDocument Doc
        {
            get { return doc; }
        }

        public void SetDoc(IDocument newDoc)
        {
            doc = newDoc;
        }

        public IBefundParams GetPreservedmasterRec()
        {
            return preservedMasterRec;
        }

        /// <summary>
        /// Creates a new document only when none is open or Doc.FileInfo differs from fileInfo by
        /// !=. A null fileInfo keeps the current document, and the result is still true if one is
        /// loaded.
        /// </summary>
        public virtual bool OpenParserDocument(FileInfo fileInfo)
        {
            if (fileInfo != null)
                if (Doc == null || Doc.FileInfo != fileInfo)
                    try
                    {
                        // Resetting the kept master record stops values from another document
                        // being merged into the next fill.
                        doc = CreateParserDocument(fileInfo);
                        oldMasterRec = null;
                    }
                    catch (Exception e)
                    {
                        SingletonProvider<ErrorList>.Instance.Add(e);
                        // A failed open leaves no document, so the method returns false and
                        // FillOut returns null.
                        doc = null;
                    }

            return Doc != null;
        }

        protected abstract IDocument CreateParserDocument(FileInfo fileInfo);
        protected abstract bool PrepareDestination(IParserDestination destination);

        /// <summary>
        /// Returns null when the document cannot be opened, the destination is rejected,
        /// FieldsReady fails or the progress handler cancels. Otherwise it returns DestinationInfo
        /// with a status, including Error when a step throws. masterRec must not be null because
        /// Merge is called on it.
        /// </summary>
        public virtual ParserFileInfo FillOut(FileInfo fi, IParserDestination destination, IBefundParams masterRec, IProgressHandler progressHandler
        )
        {
            try
            {
                if (!OpenParserDocument(fi))
                    return null;

                DestinationInfo.Success = ParserSucess.Open;
                DestinationInfo.ErrorInfo = null;
                DestinationInfo.MasterRec = masterRec;
                if (!PrepareDestination(destination)) return null;
                DestinationInfo.Success = ParserSucess.Progress;
                // CheckProgress returning -1 counts as a cancel; a null handler never cancels.
                if (progressHandler?.CheckProgress("Lade Tabellen..") == -1) return null;
                // Throws BefundException when the module cannot be loaded, which the catch below
                // records as Error.
                PrepareDataModul(masterRec);
                masterRec.Merge(oldMasterRec);
                // With no usable master the current master record is kept, so a later FillOut
                // merges it in through Merge above.
                if (!OpenTables(masterRec))
                {
                    DestinationInfo.Success = ParserSucess.NoRecord;
                    oldMasterRec = masterRec;
                    return DestinationInfo;
                }

                // Built only after the tables are open, so the executer works on the loaded Data.
                // Each fill gets a fresh executer and function holder.
                MakeScriptExecuter();

                if (progressHandler?.CheckProgress("Bereite Felder vor..") == -1) return null;
                PrepareFields(Scripttype.Script);
                if (progressHandler?.CheckProgress("Befülle Felder..") == -1) return null;
                if (!FieldsReady()) return null;
                FillFileFields();
                // PrepareFields already ran the table events; they run again here so that changes
                // made by FillFileFields are handled too.
                HandleTableEvents();
                if (progressHandler?.CheckProgress("Erstelle Ergebnis..") == -1) return null;
                DestinationInfo.Success = Save() ? ParserSucess.Save : ParserSucess.SaveError;
                DestinationInfo.Properties = Data.Properties;
            }
            catch (Exception e)
            {
                DestinationInfo.Success = ParserSucess.Error;
                DestinationInfo.ErrorInfo = e.Message;
                SingletonProvider<ErrorList>.Instance.Add(e);
            }

            return DestinationInfo;
        }


        /// <summary>
        /// A read-only document returns at once with MovedBack, set by IsReadOny. Otherwise
        /// Data.Prepare(false) runs, which differs from the Prepare(true) in ResetDataModul, and
        /// then values are collected and posted. DoAfterMoveBack runs only when PostAll succeeds.
        /// </summary>
        public ParserFileInfo MoveBack(IProgressHandler progressHandler, System.Collections.Generic.List<IRecBase> recordsToRefresh)
        {
            try
            {
                if (IsReadOny(DestinationInfo)) return DestinationInfo;

                Data.Prepare(false);
                if (!Store(progressHandler)) return DestinationInfo;

                if (progressHandler?.CheckProgress("Übertrage Werte.. ") == -1) return DestinationInfo;
                if (Data.PostAll(DestinationInfo, recordsToRefresh))
                {
                    DoAfterMoveBack(progressHandler);
                }
            }
            catch (Exception e)
            {
                DestinationInfo.ErrorInfo = e.Message;
                DestinationInfo.Success = ParserSucess.Error;
                SingletonProvider<ErrorList>.Instance.Add(e);
            }

            return DestinationInfo;
        }

        /// <summary>
        /// Returns false only when the user cancels. Errors while collecting values or running
        /// scripts are recorded in DestinationInfo instead, so true does not mean the writeback
        /// succeeded.
        /// </summary>
        public bool Store(IProgressHandler progressHandler)
        {
            if (progressHandler?.CheckProgress("Bereite Werte vor .. ") == -1) return false;
            CollectFilledValues();
            PrepareFields(Scripttype.Writeback);
            return true;
        }

        /// <summary>
        /// The table is matched by name ignoring case. A table that is not configured throws
        /// BefundException instead of being skipped.
        /// </summary>
        public void PrepareLoad(IRecordList recList, IDataTransaction trans)
        {
            var table = GetParserTable(recList.Table.Name);
            if (table != null)
                Data.PrepareParams(recList, trans, table);
            else
                throw new BefundException("TABLENOTDEFINED",
                    "Tabelle ( " + recList.Table.Name + ") ist nicht definiert in den Xml-Files!");
        }

        /// <summary>
        /// Finds a template global by name ignoring case and clears its old results before each
        /// run. For example, in the Writeback pass with a non-empty WritebackScript that script
        /// runs, otherwise Script runs. A blank script returns the template with cleared values and
        /// no global set. The VALUE result is stored as a global under the upper-case name, as null
        /// when missing. Script errors are logged and the template is still returned; an unknown
        /// name returns null.
        /// </summary>
        public TemplateField CalculateGlobal(string name)
        {
            var template = MainConfig.TemplateGlobals.FirstOrDefault(t => t.TemplateName.Equals(name, StringComparison.InvariantCultureIgnoreCase));
            if (template != null)
            {
                try
                {
                    template.CalculatedValues.Clear();
                    var script = currentScriptType == Scripttype.Writeback && !string.IsNullOrEmpty(template.WritebackScript)
                        ? template.WritebackScript
                        : template.Script;
                    if (string.IsNullOrWhiteSpace(script))
                    {
                        return template;
                    }
                    ScriptExecuter.Execute(script, template, template.CalculatedValues);
                    template.CalculatedValues.TryGetValue("VALUE", out var val);
                    Data.AddGlobal(template.TemplateName.ToUpper(), val);
                }
                catch (Exception e)
                {
                    SingletonProvider<ErrorList>.Instance.Add(e);
                }
            }

            return template;
        }

        /// <summary>
        /// Returns null when rec is not an IRecBase or its table is not configured, and an empty
        /// list when no category matches when, ignoring case. Only the first matching category is
        /// used. A default whose script throws is logged and left out of the list; a default
        /// without a WritebackScript is added with cleared values.
        /// </summary>
        public System.Collections.Generic.List<TemplateField> GetDefaults(IRec rec, string when)
        {
            var table = GetParserTable((rec as IRecBase)?.Table.Name);
            if (table == null) return null;

            var result = new System.Collections.Generic.List<TemplateField>();
            var defs = table.DefaultCategories.FirstOrDefault(x =>
                    x.When.Equals(when, StringComparison.InvariantCultureIgnoreCase))
                ;
            if (defs != null)
            {
                foreach (var def in defs.Defaults)
                    try
                    {
                        def.CalculatedValues.Clear();
                        if (!string.IsNullOrEmpty(def.WritebackScript))
                        {
                            ScriptExecuter.Execute(def.WritebackScript, rec, def.CalculatedValues);
                        }
                        result.Add(def);
                    }
                    catch (Exception e)
                    {
                        SingletonProvider<ErrorList>.Instance.Add(new Exception("Config-Default Feld " +
                                                                                    def.TemplateName + " in " +
                                                                                    defs.When + ": \n" + e.Message));
                    }
            }

            return result;
        }

        public TemplateField GetTemplateField(string fieldname)
        {
            return Doc.GetTemplateField(fieldname);
        }

        /// <summary>
        /// Marks success only after PostAll has returned true; derived classes can add more steps.
        /// </summary>
        protected virtual void DoAfterMoveBack(IProgressHandler progressHandler)
        {
            DestinationInfo.Success = ParserSucess.MovedBack;
        }

        /// <summary>
        /// CreateFunctionHandler returns null unless a derived class overrides it, so the executer
        /// may get no function holder.
        /// </summary>
        protected void MakeScriptExecuter()
        {
            functionHolder = CreateFunctionHandler(Data);
            scriptExecuter = new ScriptExecuter(Data, functionHolder);
        }

        protected virtual void CopyPages(int pages)
        {
        }

        /// <summary>
        /// Returning false makes FillOut return null before any field is filled.
        /// </summary>
        protected virtual bool FieldsReady()
        {
            return true;
        }

        protected virtual void FillFileFields()
        {
        }

        protected virtual bool Save()
        {
            return true;
        }

        protected virtual void CopyTemplatePages()
        {
        }

        protected virtual FunctionHolder CreateFunctionHandler(IScriptData data)
        {
            return null;
        }

        protected virtual void PrepareSpecifiedFields()
        {
        }

        /// <summary>
        /// The document script runs only when tf has a DocScript and the function holder offers an
        /// IDocumentFunctionHandler. Docfield is set before execution so the functions act on this
        /// control, and the results are copied into tf. The list-box cleanup also runs when there
        /// is no DocScript, but not when a DocScript exists and no handler is found, because of the
        /// early return.
        /// </summary>
        protected void HandleDocFunction(TemplateField tf, IParserControl field)
        {
            if (!string.IsNullOrEmpty(tf?.DocScript))
            {
                if (FunctionHolder?.GetFunctionHandler<IDocumentFunctionHandler>() is not IDocumentFunctionHandler
                    doc) return;
                doc.Docfield = field;
                var script = PDF.Parser.FunctionHandler.DocFunctionCaller.CutAndInjectDocFunction(field, tf.DocScript);
                var ret = ScriptExecuter.Execute(script, field);
                foreach (var item in ret)
                    tf.WriteValue(item.Key, item.Value);
                PDF.Parser.FunctionHandler.DocFunctionCaller.ActivateDocFunctions(ScriptExecuter, Data, field);
            }

            if (field is IParserListBoxControl)
                PDF.Parser.FunctionHandler.DocFunctionCaller.DeleteUnusedListButtons((IParserListBoxControl)field);
        }

        private void ResetDataModul(IBefundParams masterRec)
        {
            // Runs after Data.MasterRec is set, and clears the module and the configured tables
            // before the new tables are opened.
            Data.Prepare(true);
            preservedMasterRec = masterRec;
            Doc.MainConfig.ResetParserTables();
        }


        /// <summary>
        /// A /READONLY value starting with TRUE, ignoring case, makes the document read-only;
        /// "true" and "TRUE1" both match. The status is set to MovedBack so that callers treat the
        /// writeback as done.
        /// </summary>
        protected virtual bool IsReadOny(ParserFileInfo parserFileInfo)
        {
            var prop = Doc.GetProperty("/READONLY");
            if (string.IsNullOrEmpty(prop?.Value)) return false;
            if (prop.Value.StartsWith("TRUE", StringComparison.InvariantCultureIgnoreCase))
            {
                parserFileInfo.Success = ParserSucess.MovedBack;
                return true;
            }

            return false;
        }

        private void LoadDataModul(string dataModulName)
        {
            if (dataProv != null)
            {
                data = dataProv.CreateDataModul(dataModulName) as IParserData;
                // Registers the new module as the provider's module in use.
                dataProv.UsedDataModul = Data;
            }
        }

        /// <summary>
        /// The Document pass does nothing here. For the other passes the ID field is ensured first.
        /// CURRENTPAGE is set to the 1-based page number before that page's fields run, and
        /// GetParserRecord reads it later. The Script pass stores results in CalculatedValues
        /// directly, while the Writeback pass copies the returned values and then writes the
        /// record. A failing field is logged and the loop goes on.
        /// </summary>
        private void CalculateTemplateFields(Scripttype type)
        {
            if (type == Scripttype.Document) return;
            AddIdField();
            for (var i = 0; i < MainConfig.TemplatePages.Count; i++)
            {
                Data.AddGlobal("CURRENTPAGE", i + 1);
                foreach (var tf in MainConfig.TemplatePages[i].TemplateFields)
                    try
                    {
                        if (type.Equals(Scripttype.Script) && !string.IsNullOrEmpty(tf.Script))
                            ScriptExecuter.Execute(tf.Script, tf, tf.CalculatedValues);
                        else if (type.Equals(Scripttype.Writeback) && !string.IsNullOrEmpty(tf.WritebackScript))
                        {
                            var res = ScriptExecuter.Execute(tf.WritebackScript, tf);
                            foreach (var item in res)
                                tf.WriteValue(item.Key, item.Value);
                            WriteParserRecord(tf);
                        }
                    }
                    catch (Exception e)
                    {
                        SingletonProvider<ErrorList>.Instance.Add(new Exception("Feld " + tf.TemplateName + ": " +
                                                                                    e.Message));
                    }
            }
        }

        protected void CollectFilledValues()
        {
            try
            {
                // With no view or no tabs, nothing is collected and FINALVALUE keeps its previous
                // values.
                if (Doc.DocView?.Tabs == null) return;
                for (var i = 0; i < Doc.DocView.Tabs.Count; i++)
                {
                    // Tabs are numbered from 1, matching the page numbers used in
                    // CalculateTemplateFields.
                    Data.AddGlobal("CURRENTPAGE", i + 1);
                    foreach (var parserControl in Doc.DocView.Tabs[i].GetAllControls())
                        RetrieveValueFromControl(parserControl);
                }
            }
            catch (Exception e)
            {
                DestinationInfo.Success = ParserSucess.Error;
                DestinationInfo.ErrorInfo = e.Message;
                SingletonProvider<ErrorList>.Instance.Add(e);
            }
        }

        void RetrieveValueFromControl(IParserControl parserControl)
        {
            try
            {
                // Prefers the template saved on the control and falls back to a lookup by field
                // name. A null control value leaves the existing FINALVALUE untouched.
                var template = parserControl.SavedTemplateField ?? GetTemplateField(parserControl.FieldName);
                if (template == null) return;
                var val = parserControl.Value;
                if (val != null)
                    template.WriteValue("FINALVALUE", val);
            }
            catch
            {
                // ignored
            }
        }
        

        /// <summary>
        /// Writes only fields whose REFERENCE resolves to a record. A WRITEBACK entry that is empty
        /// or "False" stops the write, while a missing entry lets it go on. A non-boolean string
        /// makes Convert.ToBoolean throw, which is logged per field by the caller. Nothing is
        /// written unless a FINALVALUE key exists, because the else below belongs to the inner if.
        /// </summary>
        private void WriteParserRecord(TemplateField tf)
        {
            var record = GetParserRecordFromValues(tf);
            if (record != null)
            {
                tf.CalculatedValues.TryGetValue("VALUE", out var val);
                if (tf.CalculatedValues.TryGetValue("WRITEBACK", out var writeBack))
                    if (string.IsNullOrWhiteSpace(writeBack?.ToString()) ||
                        !Convert.ToBoolean(writeBack.ToString()))
                        return;

                if (tf.CalculatedValues.TryGetValue("FINALVALUE", out var finalVals))
                    // SomeType ist ein Array, aber kein byte[]
                    if (finalVals is IList && !(finalVals.GetType().GetElementType() == typeof(byte)))
                    {
                        foreach (var finalVal in (IList)finalVals)
                            if (finalVal is IRecBase rec)
                                Data.InsertOrUpdateRecord(rec);

                        if (finalVals is IRecordList rl)
                            foreach (var del in rl.DeletedRecords)
                                if (del is IRecBase rec)
                                    Data.DeleteRecord(rec);
                    }
                    else if (finalVals != null || val != null)
                    {
                        // Reached when FINALVALUE is not such a list and either FINALVALUE or
                        // VALUE is set. In that case finalVals may be null and is written as null.
                        Data.WriteRecord(record, finalVals);
                    }
            }
        }


        /// <summary>
        /// A /DATAMODUL property is used only when it splits into exactly one entry; otherwise the
        /// last name used stays. Any failure sets Error and is thrown again as BefundException.
        /// </summary>
        protected void PrepareDataModul(IBefundParams masterRec)
        {
            var prop = Doc?.GetSplittedStringProperty("/DATAMODUL");
            if (prop != null && prop.Count == 1)
            {
                dataModulName = prop[0];
            }

            try
            {
                LoadDataModul(dataModulName);
                if (Data == null)
                    throw new Exception("Data is null");
                Data.MasterRec = masterRec;
                ResetDataModul(masterRec);
            }
            catch (Exception ex)
            {
                DestinationInfo.Success = ParserSucess.Error;
                DestinationInfo.ErrorInfo = ex.Message;
                throw new BefundException($"DATAMODUL", $"Error opening data module:\nExact Error-Message: {ex.Message}");
            }
        }

        /// <summary>
        /// Adds an ID text field to the first page when none exists, then sets both of its scripts
        /// on every call, replacing any configured ones. With no pages, the Add throws and only a
        /// log entry follows.
        /// </summary>
        private void AddIdField()
        {
            try
            {
                var tf = GetTemplateField("ID");
                if (tf == null)
                {
                    tf = new TemplateField("ID", FieldType.Text);
                    MainConfig.TemplatePages[0].TemplateFields.Add(tf);
                }
                tf.Script = "Value = [MASTER.ID];";
                tf.WritebackScript = "Reference = '[MASTER.ID]';";
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(new Exception("Error adding a new MASTER ID field" + ex.Message));
            }
        }

        /// <summary>
        /// Returns false when no tables are configured or no candidate is accepted. Candidates are
        /// tried at index 0, 1, 2 and so on until SetMasterTable accepts one. A null candidate or
        /// one without parameters ends the search. LoadMasterParams reports each parameter through
        /// WriteMainParam, which copies it into the document properties.
        /// </summary>
        protected bool OpenTables(IBefundParams mainParam)
        {
            try
            {
                if (MainConfig.ParserTables == null || MainConfig.ParserTables.Count <= 0)
                    return false;
                Data.Subscribe(this);
                var masterFound = false;
                var index = -1;
                while (!masterFound)
                {
                    var master = MainConfig.GetMaster(++index);
                    if (master == null || master.Parameters.Count == 0)
                        return false;
                    master.LoadMasterParams(mainParam, WriteMainParam);
                    masterFound = Data.SetMasterTable(master);
                    if (masterFound)
                        RearrangeParserTables(master, index);
                }

                FillParserTableParameters();
                return true;
            }
            catch (Exception e)
            {
                DestinationInfo.Success = ParserSucess.Error;
                DestinationInfo.ErrorInfo = e.Message;
                SingletonProvider<ErrorList>.Instance.Add(e);
                return false;
            }
        }


        /// <summary>
        /// The key is the upper-case name with a leading slash, for example "patid" becomes
        /// "/PATID". An existing property with exactly that key is updated, otherwise a new one is
        /// added, and a null value is stored as null.
        /// </summary>
        private void WriteMainParam(string paramName, object paramValue)
        {
            try
            {
                var pName = "/" + paramName.ToUpper();
                var prop = Doc.Properties.Items.FirstOrDefault(p => p.Key.Equals(pName));
                if (prop == null)
                    Doc.Properties.Add(pName, paramValue?.ToString());
                else
                    prop.Value = paramValue?.ToString();
            }
            catch (Exception e)
            {
                DestinationInfo.Success = ParserSucess.Error;
                DestinationInfo.ErrorInfo = e.Message;
                SingletonProvider<ErrorList>.Instance.Add(e);
            }
        }

        protected IBefundParams GetMasterRec()
        {
            try
            {
                return new RecObj(Doc);
            }
            catch (Exception e)
            {
                DestinationInfo.Success = ParserSucess.Error;
                DestinationInfo.ErrorInfo = e.Message;
                SingletonProvider<ErrorList>.Instance.Add(e);
                return null;
            }
        }

        /// <summary>
        /// Moves the master to the front and drops tables meant for other master candidates. For
        /// index 0 it keeps the names equal to their own GetAlphaPart(); for any other index it
        /// keeps names containing the index digits. Tables sharing an alpha part with a kept name,
        /// and tables whose GetNumPart differs from the index, are removed. All names are then
        /// reduced to their alpha part. Errors are logged and not thrown again, so OpenTables goes
        /// on with whatever order results.
        /// </summary>
        private void RearrangeParserTables(ParserTable master, int masterIndex)
        {
            var countItterations = 0;
            try
            {
                MainConfig.ParserTables.Remove(master);
                MainConfig.ParserTables.Insert(0, master);

                var list = new System.Collections.Generic.List<string>();
                foreach (var pt in MainConfig.ParserTables)
                {
                    if (masterIndex == 0 && pt.TableName.Equals(pt.TableName.GetAlphaPart(),StringComparison.InvariantCultureIgnoreCase))
                    {
                        list.Add(pt.TableName);
                    }
                    else if (pt.TableName.Contains(masterIndex.ToString()))
                        list.Add(pt.TableName);
                }

                foreach (var name in list)
                    while (true)
                    {
                        var table = MainConfig.ParserTables.FirstOrDefault(p => p.TableName.EqualsAlpha(name) && !p.TableName.Equals(name));
                        if (table != null) MainConfig.ParserTables.Remove(table);
                        else break;
                    }

                var numPart = "" + masterIndex;
                while (true)
                {
                    var table =
                        MainConfig.ParserTables.FirstOrDefault(p =>
                            !string.IsNullOrEmpty(p.TableName.GetNumPart()) && !p.TableName.GetNumPart().Equals(numPart));
                    if (table != null)
                        MainConfig.ParserTables.Remove(table);
                    else break;
                }

                master.TableName = master.TableName.GetAlphaPart();
                // When a table has a parameter drawn from a table further back, the two swap
                // places and the scan restarts at index 1. The counter counts every outer pass,
                // restarts included, so more than 100 passes in total raises the dependency error.
                for (var i = 1; i < MainConfig.ParserTables.Count; i++)
                {
                    countItterations++;
                    var t0 = MainConfig.ParserTables[i];
                    t0.TableName = t0.TableName.GetAlphaPart();
                    for (var p = 0; p < t0.Parameters.Count; p++)
                    {
                        var param = t0.Parameters[p];
                        for (var j = i + 1; j < MainConfig.ParserTables.Count; j++)
                        {
                            var t1 = MainConfig.ParserTables[j];
                            if (!string.IsNullOrEmpty(param.FromTable) && param.FromTable.Equals(t1.TableName,StringComparison.InvariantCultureIgnoreCase))
                            {
                                var temp = t0;
                                MainConfig.ParserTables[i] = t1;
                                MainConfig.ParserTables[j] = temp;
                                // Set to 0 rather than 1 because the loop's i++ runs before the
                                // next check; together with the p assignment this leaves both
                                // inner loops and restarts the scan right after the master.
                                i = 0;
                                p = t0.Parameters.Count;
                                break;
                            }
                        }
                    }

                    if (countItterations > 100)
                        throw new Exception(
                            "Two Tables have a dependency to each other in the parameters and try to get each others values which results in an endless loop!");
                }
            }
            catch (Exception e)
            {
                SingletonProvider<ErrorList>.Instance.Add(new Exception(
                    "Error in Rearranging Parsertables " + e.Message));
            }
        }

        /// <summary>
        /// Index 0 is the master and is skipped. A parameter without FromTable but with
        /// NameInOtherTable takes that name as a literal value. FromTable "GLOBAL", matched by
        /// case, takes a date value. Any other FromTable takes the named field from the first
        /// record of that table in Data as a string, and an empty or missing table leaves Value
        /// unchanged. Tables with an SQL select and no condition are then added to Data.
        /// </summary>
        private void FillParserTableParameters()
        {
            try
            {
                for (var i = 1; i < MainConfig.ParserTables.Count; i++)
                {
                    var pt = MainConfig.ParserTables[i];
                    foreach (var param in pt.Parameters)
                        if (string.IsNullOrWhiteSpace(param.FromTable) && !string.IsNullOrWhiteSpace(param.NameInOtherTable))
                        {
                            param.Value = param.NameInOtherTable;
                        }
                        else if ("GLOBAL".Equals(param.FromTable))
                        {
                            param.Value = GetGlobalParam(param.NameInOtherTable);
                        }
                        else if (!string.IsNullOrEmpty(param.FromTable))
                        {
                            var otherTable = Data.GetTable(param.FromTable);
                            if (otherTable == null || otherTable.Count <= 0) continue;
                            var oldVal = (otherTable[0] as IRecBase)?.GetValueIC(param.NameInOtherTable.ToUpper());
                            if (oldVal != null) param.Value = oldVal + "";
                        }

                    if (pt.SqlSelectSpecified && !pt.ConditionSpecified)
                        Data.AddSqlTable(pt);
                }
            }
            catch (Exception e)
            {
                SingletonProvider<ErrorList>.Instance.Add(e);
            }
        }

        /// <summary>
        /// The match is case-sensitive. "JAHR" gives the four-digit current year, "TAG" gives today
        /// as dd.MM.yyyy, and any other name gives null.
        /// </summary>
        private string GetGlobalParam(string globalValue)
        {
            switch (globalValue)
            {
                case "JAHR":
                    return DateTime.Today.Year.ToString();
                case "TAG":
                    return DateTime.Today.ToString("dd.MM.yyyy");
            }

            return null;
        }


        /// <summary>
        /// Without a config the pass type is not updated. The type is stored before the scripts run
        /// so that CalculateGlobal, when called during this pass, picks the matching script.
        /// </summary>
        protected void PrepareFields(Scripttype type)
        {
            try
            {
                if (MainConfig == null) return;
                currentScriptType = type;
                PrepareSpecifiedFields();
                CalculateTemplateFields(type);
                HandleTableEvents();
            }
            catch (Exception e)
            {
                DestinationInfo.Success = ParserSucess.Error;
                DestinationInfo.ErrorInfo = e.Message;
                SingletonProvider<ErrorList>.Instance.Add(e);
            }
        }

        private void HandleTableEvents()
        {
            Data.HandleTableEvents();
        }

        /// <summary>
        /// Compares upper-cased names, so "lab" finds "LAB"; a null name gives null.
        /// </summary>
        private ParserTable GetParserTable(string table)
        {
            if (table == null) return null;
            return MainConfig.ParserTables.FirstOrDefault(x => x.TableName.ToUpper() == table.ToUpper());
        }

        /// <summary>
        /// Returns null when REFERENCE is missing or empty; otherwise GetParserRecord decides.
        /// </summary>
        private ParserRecord GetParserRecordFromValues(TemplateField tf)
        {
            if (tf.CalculatedValues.TryGetValue("REFERENCE", out var val))
                if (!string.IsNullOrEmpty(val?.ToString()))
                    return GetParserRecord(val.ToString(), tf);
            return null;
        }

        /// <summary>
        /// Accepts only a reference wrapped in one pair of brackets. For example, "[MASTER.ID]" has
        /// its single ']' at index 10, so Substring(1, 9) gives "MASTER.ID", while "[A][B]" returns
        /// null. The CURRENTPAGE global must hold an int for the cast to work.
        /// </summary>
        private ParserRecord GetParserRecord(string function, TemplateField tf)
        {
            if (function.StartsWith("[") && function.EndsWith("]"))
                if (function.Count(x => x == ']') == 1)
                {
                    function = function.Substring(1, function.IndexOf("]", StringComparison.Ordinal) - 1);
                    var rec = new ParserRecord(function, (int)Data.GetGlobal("CURRENTPAGE"));

                    // A field's own INDEX wins over the global INDEX. Either is used only when the
                    // ParserRecord constructor left RecordNo empty.
                    if (!tf.CalculatedValues.TryGetValue("INDEX", out var index)) index = Data.GetGlobal("INDEX");
                    if (!rec.RecordNo.HasValue && index != null)
                        if (index is int reci)
                        {
                            rec.RecordNo = reci;
                        }
                        else
                            try
                            {
                                // A non-int index such as the string "3" is converted. A failed
                                // conversion is logged and leaves RecordNo empty.
                                rec.RecordNo = Convert.ToInt32(index);
                            }
                            catch (Exception e)
                            {
                                SingletonProvider<ErrorList>.Instance.Add(e);
                            }
                    else if (!rec.RecordNo.HasValue) rec.RecordNo = 0;

                    return rec;
                }

            return null;
        }
    }
}
