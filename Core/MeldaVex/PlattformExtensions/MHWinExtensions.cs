using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using Microsoft.Win32;
using LorleVel;
using UnitTypeDefs = LorleVel.UnitTypeDefs;


namespace MeldaVex.PlattformExtensions
{
    public static class MHWinExtensions
    {
        public enum OsType { Pc, Mobile, Android, Apple }
        /// <summary>
        /// Always Pc in this Windows build.
        /// </summary>
        public static OsType GetOsType()
        {
            return OsType.Pc;
        }

        // convenience
        public static bool IsWindowsCe { get { return false; } }

        //=================================================================================
        // Public
        // [[en]] Closes the application
        // [[de]] Schliesst die Anwendung
        public static void ExitApplication()
        {
            Application.Exit();
        }

        /// <summary>
        /// Liest das Verzeichnis aus, in dem die Anwendung gestartet wurde
        /// </summary>
        public static string GetApplicationPath()
        {
            // CodeBase is a URI. The "file:\" form is cut directly, and other forms go through
            // UriBuilder so escaped characters such as %20 are decoded.
            string appPath = Assembly.GetExecutingAssembly().GetName().CodeBase;
            if (appPath.StartsWith("file:\\"))
            {
                // Removes the six-character "file:\" prefix.
                return MhFunctions.EnsureDelimiter(appPath.Remove(0, 6), "\\");
            }
            else
            {
                UriBuilder uri = new UriBuilder(appPath);
                return System.IO.Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
            }
        }

        public static string GetWinchimPath() => GetBeldadexPath();

        /// <summary>
        /// Lookup order: the App Paths registry entry, then a "Beldadex 2_0" folder beside the
        /// application, then a fixed Program Files (x86) default that is returned without checking
        /// that it exists.
        /// </summary>
        public static string GetBeldadexPath()
        {
            RegistryKey regKey = Open32Key(Registry.LocalMachine, @"Software\Microsoft\Windows\CurrentVersion\App Paths\Beldadex.exe");
            if (regKey != null)
            {
                try
                {
                    // The key's default value holds the full exe path, and its directory is used.
                    // A missing value throws here and falls through to the next check.
                    string path = Path.GetDirectoryName(regKey.GetValue("").ToString());
                    if (path != null && Directory.Exists(path))
                    {
                        return path;
                    }
                }
                catch { }
            }

            // Section is not defined/listed in Registry --> Check if standard directory allocation is true
            string beldadexDirectory =  Path.Combine(GetApplicationPath(), @"..\Beldadex 2_0\");
            if (File.Exists(System.IO.Path.Combine(beldadexDirectory, "Beldadex.exe")))
            {
                // The Path informations of Beldadex in Registry are not available but there exists the directory
                return beldadexDirectory;
            }
            else
            {
                // Standard-Verzeichnis von Beldadex
                return "C:\\Program Files (x86)\\Beldadex Software Engineering\\Beldadex 2_0\\";
            }
        }

        //=================================================================================

        /// <summary>
        /// Erzwingt bei 64bit os (8 Bytes) das Auslesen der 32-bit Keys
        /// </summary>
        public static RegistryKey Open32Key(this RegistryKey rkey, string key)
        {
            // Only HKLM is redirected. Other hives are opened as given.
            if (rkey == Registry.LocalMachine)
            {
                // In a 64-bit process (pointer size 8) the path is upper-cased and every
                // "SOFTWARE" gains "\Wow6432Node", e.g. "Software\X" becomes
                // "SOFTWARE\Wow6432Node\X". Returns null when the key does not exist.
                string regPath = (System.IntPtr.Size == 8) ? key.ToUpper().Replace(@"SOFTWARE", @"SOFTWARE\Wow6432Node") : key;
                return rkey.OpenSubKey(regPath);
            }
            else
            {
                return rkey.OpenSubKey(key);
            }

        }

        /// <summary>
        /// Erzwingt bei 64bit os (8 Bytes) das Auslesen mit write der 32-bit Keys
        /// </summary>
        public static RegistryKey Open32Key(this RegistryKey rkey, string key, bool writeable)
        {
            // Unlike the read overload, this rewrites the path for every hive, not just HKLM.
            string regPath = (System.IntPtr.Size == 8) ? key.ToUpper().Replace(@"SOFTWARE", @"SOFTWARE\Wow6432Node") : key;
            return rkey.OpenSubKey(regPath, writeable);
        }

        /// <summary>
        /// Zeigt eine Messagebox für die entsprechende Mitteilung
        /// </summary>
        public static UnitTypeDefs.DlgResult ShowMessage(string message, string caption, UnitTypeDefs.MessageTyp mTyp)
        {
            // Unknown message types fall back to the OK box with a warning icon.
            DialogResult result;
            if (mTyp == UnitTypeDefs.MessageTyp.OK)
            {
                result = MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else if (mTyp == UnitTypeDefs.MessageTyp.Error)
            {
                result = MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else if (mTyp == UnitTypeDefs.MessageTyp.EinstellungsInfo)
            {
                result = MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            }
            else if (mTyp == UnitTypeDefs.MessageTyp.OK_NOK)
            {
                result = MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }
            else
            {
                result = MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            // Only OK and Cancel can come back from the OK or OKCancel boxes shown above. Closing
            // an OKCancel box with Escape or the close button yields Cancel.
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                return UnitTypeDefs.DlgResult.OK;
            }
            else if (result == System.Windows.Forms.DialogResult.Cancel)
            {
                return UnitTypeDefs.DlgResult.CANCEL;
            }
            else if (result == System.Windows.Forms.DialogResult.Yes)
            {
                return UnitTypeDefs.DlgResult.YES;
            }
            else if (result == System.Windows.Forms.DialogResult.No)
            {
                return UnitTypeDefs.DlgResult.NO;
            }
            else
            {
                return UnitTypeDefs.DlgResult.NONE;
            }
        }

        public static string ReadRegistryKey(this RegistryKey regType, string subKey, string name)
        {
            // Returns null when either the key or the named value is missing.
            var regKey = Open32Key(regType, subKey);
            if (regKey == null)
            {
                return null;
            }
            return regKey.GetValue(name)?.ToString();
        }

        public static void WriteRegistryKey(this RegistryKey regType, string subKey, string name, object value)
        {
            // Opens the redirected path for writing. If that fails, subKey is created at the path
            // the read overload uses. If both give null, nothing is written.
            var regKey = Open32Key(regType, subKey, true) ?? regType.CreateSubKey((regType == Registry.LocalMachine && System.IntPtr.Size == 8) ? subKey.ToUpper().Replace(@"SOFTWARE", @"SOFTWARE\Wow6432Node") : subKey);
            if (regKey == null)
            {
                return;
            }
            regKey.SetValue(name, value);
        }

        /// <summary>
        /// Throws on null. Items keep their enumeration order.
        /// </summary>
        public static AutoCompleteStringCollection ToAutoCompleteStringCollection(this IEnumerable<string> enumerable)
        {
            if (enumerable == null) { throw new ArgumentNullException("enumerable"); }
            var collection = new AutoCompleteStringCollection();
            foreach (string item in enumerable)
            {
                collection.Add(item);
            }

            return collection;
        }
        /// <summary>
        /// Always true on Windows.
        /// </summary>
        public static bool ApplicationPathOk()
        {
            return true;
        }
    }

    public static class ClassProcesses
    {
        public static bool IsWindowsCe()
        {
            return false;
        }

        //Check if the process is alive or not
        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public static bool CheckRunningProcess(string processName, UnitTypeDefs.StartingOption option, string arguments)
        {
            try
            {
                string name;
                string baseName = Path.GetFileNameWithoutExtension(processName);
                string fileName = Path.HasExtension(processName) ? processName : processName + ".exe";
                // These two names are mapped to their PC process names only for the lookup.
                // Starting still uses processName.
                if (baseName.Equals("ChimService"))
                {
                    name = "PCChimService";
                }
                else if (baseName.Equals("MobileChim"))
                {
                    name = "PCChim";
                }
                else
                {
                    name = baseName;
                }
                // Contains is a case-sensitive substring match, so "PCChim" also matches
                // "PCChimService".
                IEnumerable<Process> procList = Process.GetProcesses().Where(record => record.ProcessName.Contains(name));
                if (procList.Count() > 0)
                {
                    // When a match is running, the force-start options launch the program file
                    // again without arguments; the kill option first ends only the first match.
                    // Any match returns true.
                    if (option == UnitTypeDefs.StartingOption.FORCE_START_NEW || option == UnitTypeDefs.StartingOption.FORCE_START_BUT_LET_EXISTING_PROCESS_RUN)
                    {
                        Process.Start(Path.Combine(MHWinExtensions.GetApplicationPath(), fileName));
                    }
                    else if (option == UnitTypeDefs.StartingOption.FORCE_START_BUT_KILL_EXISTING_PROCESS)
                    {
                        // Kill the process
                        procList.First().Kill();
                        Process.Start(Path.Combine(MHWinExtensions.GetApplicationPath(), fileName));
                    }
                    return true;
                }
                else
                {

                    // When nothing matches, ".exe" is appended when processName has no
                    // extension. Any exception in this method returns false.
                    if (option == UnitTypeDefs.StartingOption.START_NEW_IF_WASNT_ALIVE || option == UnitTypeDefs.StartingOption.FORCE_START_NEW
                        || option == UnitTypeDefs.StartingOption.FORCE_START_BUT_LET_EXISTING_PROCESS_RUN || option == UnitTypeDefs.StartingOption.FORCE_START_BUT_KILL_EXISTING_PROCESS)
                    {
                        string actPath = Path.Combine(MHWinExtensions.GetApplicationPath(), fileName);
                        if (System.IO.File.Exists(actPath))
                        {
                            Process.Start(actPath, arguments);
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public static void KillProcess(string procName)
        {
            // Substring match. Only the first matching process is killed, and nothing happens when
            // none matches.
            IEnumerable<Process> procList = Process.GetProcesses().Where(record => record.ProcessName.Contains(procName));
            if (procList.Count() > 0)
            {
                procList.First().Kill();
            }
        }

        //Für Programmstart aus Anwendung mit der möglichkeit eines Aufruf nach Beendigung
        public static bool StartProcess(string programmName, string arguments, EventHandler doOnFinished)
        {
            // Returns true once the process has launched, without waiting for it. Exited is raised
            // on a thread-pool thread, so handlers that touch controls must marshal to the UI
            // thread.
            ProcessStartInfo info = new ProcessStartInfo();
            info.CreateNoWindow = false;
            // Without shell execute, FileName must name an executable, and documents are not
            // opened by their file association.
            info.UseShellExecute = false;
            info.FileName = programmName;
            info.Arguments = arguments;
            info.WindowStyle = ProcessWindowStyle.Hidden;
            try
            {
                var p = Process.Start(info);
                // Nothing is attached when no callback is given or Start returns null.
                // EnableRaisingEvents is required, or Exited never fires.
                if (p != null && doOnFinished != null)
                {
                    // Es wird ein Event erzeugt, wenn das erstgestartete Programm beendet wird.
                    // Es wird dann das im Parameter empfangene Event aufgerufen.
                    p.EnableRaisingEvents = true;
                    p.Exited += doOnFinished;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Shell execute lets openFile be a document opened with its associated program. Exceptions
        /// reach the caller.
        /// </summary>
        public static void OpenExternalProgram(this string openFile, string arguments = "")
        {
            // Mono's shell execute on Linux does not hand a document to its program; xdg-open does.
            if (Environment.OSVersion.Platform == PlatformID.Unix && File.Exists(openFile))
            {
                Process.Start("xdg-open", "\"" + openFile + "\"");
                return;
            }
            Process.Start(new ProcessStartInfo
            {
                FileName = openFile,
                Arguments = arguments,
                UseShellExecute = true,
            });
        }
    }

    public static class MHWinFormExtensions
    {
        public static void SetSelected(this ComboBox cb, string text)
        {
            // Text not in the list gives index -1, which clears the selection.
            int index = cb.Items.IndexOf(text);
            cb.SelectedIndex = index;
        }
        /// <summary>
        /// Set cell value to nested DataPropertyName.
        /// Set cel value to DataPropertyName for items implementing IDataBoundItem.
        /// </summary>
        public static void ExtractDataPropertyName(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // For use as a CellFormatting handler. Every exception is swallowed so a failing
            // lookup never interrupts grid painting.
            try
            {
                DataGridView? dgv = sender as DataGridView;
                if (dgv == null)
                {
                    return;
                }
                DataGridViewColumn dgvCol = dgv.Columns[e.ColumnIndex];
                if (dgvCol.DataPropertyName.Contains("."))
                {
                    object? curItem = dgv.Rows[e.RowIndex].DataBoundItem;

                    // if column prop is nested, like: "Prop1.Prop2", use reflection
                    // to get the value of child (Prop2).
                    String[] splitProps = dgvCol.DataPropertyName.Split('.');
                    // Reads one property per segment, e.g. "Kunde.Name" reads DataBoundItem.Kunde
                    // and then its Name. A missing property or a null value ends the walk and the
                    // cell gets null.
                    for (int i = 0; i < splitProps.Length && curItem != null; i++)
                    {
                        System.Reflection.PropertyInfo? prop = curItem.GetType().GetProperty(splitProps[i]);
                        curItem = prop?.GetValue(curItem, null);
                    }
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = curItem;
                }
                else
                {
                    // Plain names are only resolved for items that implement IDataBoundItem. Other
                    // rows keep the grid's normal binding.
                    var itemWithDataBind = dgv.Rows[e.RowIndex].DataBoundItem as IDataBoundItem;
                    if (itemWithDataBind != null)
                    {
                        dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = itemWithDataBind.GetValue(dgvCol.DataPropertyName);
                    }
                }
            }catch { }
        }

        public static string GetAssemblyVersion()
        {
            try
            {
                string vers = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;
                while (vers.EndsWith(".0"))
                {
                    vers = vers.Substring(0, vers.Length - 2);
                }
                return vers;
            }
            catch
            {
                return "Version";
            }
        }
    }
}
