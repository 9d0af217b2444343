/*
 * Writes timestamped, module- and level-tagged lines to a log file created at each start in a
 * syslog folder, and can copy each line into a registered WinForms text box. Syslog is a lazily
 * created singleton. Its constructor asks XMLConfig whether logging is enabled and, if it is,
 * loads the level thresholds and opens a .log file. Each public module method filters by its own
 * threshold, then AllLog filters by the global one, formats the line, writes it under a lock and
 * passes it to the UI path. SysEvent is a second singleton that writes unfiltered lines to a .evt
 * file and forwards each one to Syslog at level ZERO. UI updates made from worker threads are
 * moved to the control's thread with BeginInvoke.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Configuration;
using System.Drawing;


namespace Assistant
{
    public class Syslog
    {
        /// <summary>
        /// Created on the first read of Instance and kept for the life of the process.
        /// </summary>
        private static Syslog _instance = null;
        /// <summary>
        /// Stays null when logging is disabled or opening the file failed, which turns WriteLog and
        /// InsertCrLf into no-ops.
        /// </summary>
        private FileStream _fs = null;
        /// <summary>
        /// Counts lines written since the last flush; because the flush threshold is 1, it returns
        /// to 0 after every line.
        /// </summary>
        private int _count = 0;
        private TextBoxBase _textBox = null;
        /// <summary>
        /// Line limit for the registered control; UILog trims the text when the control has more
        /// lines than this.
        /// </summary>
        private int _maxLen = 100;
        /// <summary>
        /// Set as a side effect of ParseLevel and reset to black by UILog(string) after each UI
        /// write.
        /// </summary>
        private Color _color = Color.Black;
        /// <summary>
        /// Raised inside WriteLog while the stream lock is held, on the logging thread, with the
        /// formatted line but without its trailing CRLF.
        /// </summary>
        public event SaveLogHandler SaveLogEvent;

        private Syslog()
        {
            try
            {
                string startDir = System.Windows.Forms.Application.StartupPath;
                // A drive root such as "C:\" has length 3 and is cut to "C:", so appending
                // "\\syslog\\" does not produce a doubled separator.
                if (!(startDir.ToString().Length > 3))
                {
                    startDir = startDir.Substring(0, 2);
                }

                // An appSettings key SyslogDir, when present, replaces the startup directory for
                // both the XML config path and the log folder.
                if (ConfigurationManager.AppSettings.Get("SyslogDir") != null)
                    startDir = ConfigurationManager.AppSettings.Get("SyslogDir");

                // dumpInfo is logged just after the version header, so a failure to read the
                // config still ends up in the log file.
                string dumpInfo = "读取SyslogConfig.xml文件正常";
                string iniPath;
                try
                {
                    iniPath = startDir + "\\SyslogConfig.xml";
                    // 当输出Syslog开关为关闭，则直接返回
                    if (false == XMLConfig.Instance.IsSyslogEnable(iniPath))
                        return;
                    // Thresholds are loaded only when the switch is on; when it is off, the return
                    // above leaves _fs null and XMLConfig keeps its constructor defaults.
                    XMLConfig.Instance.ReadAllPara(iniPath);
                }
                catch (System.Exception ex)
                {
                    // Any exception here, including one rethrown by IsSyslogEnable, does not stop
                    // logging: the file is still opened with the thresholds held so far, and the
                    // message replaces dumpInfo.
                    dumpInfo = "读取SyslogConfig.xml文件异常：" + ex.Message;
                }

                string dir = startDir + "\\syslog\\";
                bool exist = Directory.Exists(dir);
                if (!exist)
                {
                    Directory.CreateDirectory(dir);
                }
                // The file name is the product name plus the local start time, written with dashes
                // because colons are not allowed in Windows file names.
                string path = dir + Application.ProductName + " " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".log";
                // Append mode with FileShare.Read lets other programs read the log while this
                // process writes it.
                _fs = new FileStream(path, FileMode.Append, FileAccess.Write,FileShare.Read);
                // If WriteVersion throws, the outer catch leaves the stream open but skips the
                // header and the dumpInfo line.
                WriteVersion();
                // Level ZERO is 0, which is never greater than a byte threshold, so this line
                // passes both filters whenever the stream is open.
                DumpLog(Syslog.LOG_LEVEL.ZERO, dumpInfo);
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Finalizer; apart from this, the stream stays open for the life of the singleton.
        /// </summary>
        ~Syslog()
        {
            if (_fs != null)
            {
                _fs.Close();
            }
        }
        public static Syslog Instance
        {

            get
            {
                // The constructor catches all of its own exceptions, so Instance always returns an
                // object, even one whose stream could not be opened.
                if (_instance == null)
                {
                    _instance = new Syslog();
                }
                return _instance;
            }
        }
        /// <summary>
        /// Only one control is held at a time; registering a second one replaces the first.
        /// </summary>
        public void RegisterUIControl(RichTextBox richTextBox)
        {
            _textBox = richTextBox;
        }
        public void RegisterUIControl(TextBox textBox)
        {
            _textBox = textBox;
        }
        public int maxUILines { set { _maxLen = value; } }
        /// <summary>
        /// Writes a header line with the AssemblyProduct value, the assembly version and the last
        /// write time of the assembly file. It needs the executing assembly to carry an
        /// AssemblyProduct attribute, or objArray[0] throws.
        /// </summary>
        private void WriteVersion()
        {
            string product;
            object[] objArray = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            product = ((AssemblyProductAttribute)objArray[0]).Product;
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string dateTime = File.GetLastWriteTime(base.GetType().Assembly.Location).ToString();
            byte[] byteTime = Encoding.Default.GetBytes(product
                + " " + version + " " + dateTime + "\r\n");
            _fs.Write(byteTime, 0, byteTime.Length);
            _fs.Flush();
        }

        /// <summary>
        /// Writes the bytes, raises SaveLogEvent, writes CRLF and flushes, all under a lock on the
        /// stream, so lines from different threads do not interleave.
        /// </summary>
        private void WriteLog(string log)
        {
            if (_fs != null)    // 多线程Log日志访问保护，编写XML程序时发现
            {
                // The lock object is the stream itself; the check above means no locking happens
                // when logging is off.
                lock (_fs)
                {
                    byte[] byLog = Encoding.Default.GetBytes(log);

                    if (_fs != null) { _fs.Write(byLog, 0, byLog.Length); }
                    if (SaveLogEvent != null)
                        SaveLogEvent.Invoke(this, log);
                    string ls = "\r\n";
                    if (_fs != null) { _fs.Write(Encoding.Default.GetBytes(ls), 0, ls.Length); }


                    _count++;
                    // This condition holds after every increment, so each line is flushed at once
                    // and the file stays current.
                    if (_count >= 1)
                    {
                        if (_fs != null) { _fs.Flush(); }
                        _count = 0;
                    }
                }
            }
        }
        /// <summary>
        /// This is the second filter, after the module method's own check. With allLog 4 and appLog
        /// 1, AppLog(WARNING) is dropped by AppLog because 2 &gt; 1, while AppLog(ERROR) passes
        /// both. With all defaults at 1, only ZERO and ERROR get through.
        /// </summary>
        private void AllLog(LOG_MODULE mod, LOG_LEVEL level, string log)
        {
            if ((byte)level > XMLConfig.Instance.syslogPara.allLog)
            {
            }
            else
            {
                string modString = ModuleToString(mod);
                string sLevel = ParseLevel(level);
                log = modString + sLevel + log;
                // Final layout: date and time, thread name (empty when the thread has none),
                // managed thread id in parentheses, module tag, level tag and message, for example
                // a line ending in "Worker(7) APP ERROR: open failed".
                string sTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + Thread.CurrentThread.Name + "(" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString() + ") ";
                log = sTime + log;
                WriteLog(log);
                // The UI path runs even when _fs is null, so a registered control still receives
                // lines while file logging is disabled.
                if (_textBox != null)
                    OnSaveSyslog(log);
            }

        }
        /// <summary>
        /// When called off the UI thread, this queues itself with BeginInvoke and returns; the
        /// queued call runs on the UI thread, where InvokeRequired is false, and appends the line.
        /// Sleep(10) runs in both calls, delaying both the logging thread and the UI thread by 10
        /// ms per line. Failures are logged at ZERO through DumpLog.
        /// </summary>
        private void OnSaveSyslog(string log)
        {
            OnSyslogHandler saveSyslog = new OnSyslogHandler(OnSaveSyslog);
            if (_textBox != null && _textBox.InvokeRequired)
            {
                try
                {
                    _textBox.BeginInvoke(saveSyslog, new object[] { log });
                }
                catch (System.Exception ex)
                {
                    DumpLog(Syslog.LOG_LEVEL.ZERO, ex.Message);
                }
            }
            else
            {
                try
                {
                    UILog(log);
                }
                catch (System.Exception ex)
                {
                    DumpLog(Syslog.LOG_LEVEL.ZERO, ex.Message);
                }
            }
            Thread.Sleep(10);
        }
        public delegate void OnSyslogHandler(string log);
        public delegate void SaveLogHandler(object sender, string log);
        /// <summary>
        /// Uses whatever color the most recent ParseLevel call set, then resets it to black.
        /// </summary>
        private void UILog(string work)
        {
            UILog(work, _color);
            _color = Color.Black;
        }
        private void UILog(string msg, Color tagColor)
        {
            try
            {
                if (_textBox == null || _textBox.IsDisposed)
                    return;

                // ReadOnly is turned off for the edit and set back to true after the scroll.
                _textBox.ReadOnly = false;
                if (_textBox.Lines.Length > _maxLen)
                {
                    _textBox.SelectionStart = 0;
                    _textBox.SelectionLength = _textBox.GetFirstCharIndexFromLine(_maxLen / 2);
                    _textBox.SelectedText = "";
                }
                int iCount = _textBox.TextLength;
                _textBox.SelectionStart = iCount;
                // A separator is added only between entries, so the control never starts with a
                // blank line.
                if (_textBox.Text != "")
                    _textBox.SelectedText = "\r\n";
                _textBox.SelectedText = msg;
                // Keeps the newest line in view.
                _textBox.ScrollToCaret();
                _textBox.ReadOnly = true;
            }
            catch (System.Exception ex)
            {
                DumpLog(Syslog.LOG_LEVEL.ZERO, ex.Message);
            }

        }

        /// <summary>
        /// Returns the module tag with a trailing space; "NoModule " is returned only for values
        /// outside the enum.
        /// </summary>
        private string ModuleToString(LOG_MODULE mod)
        {
            string modString = null;
            switch (mod)
            {
                case Syslog.LOG_MODULE.APP:
                    modString = "APP ";
                    break;
                case Syslog.LOG_MODULE.DRIVER:
                    modString = "DRIVER ";
                    break;
                case Syslog.LOG_MODULE.COMM:
                    modString = "COMM ";
                    break;
                case Syslog.LOG_MODULE.COMM_THREAD:
                    modString = "COMMTHREAD ";
                    break;
                case Syslog.LOG_MODULE.DUMP:
                    modString = "DUMP ";
                    break;
                default:
                    modString = "NoModule ";
                    break;
            }
            return modString;
        }
        /// <summary>
        /// Returns the level tag and, as a side effect, sets _color for the next UI write. ZERO has
        /// no case and falls through to "NoLevel: ". Aliases share numeric values, so FATAL, for
        /// example, is handled by the ERROR case.
        /// </summary>
        private string ParseLevel(LOG_LEVEL level)
        {
            string ret;
            switch (level)
            {
                case LOG_LEVEL.ERROR:
                    ret = "ERROR: ";
                    _color = Color.Red;
                    break;
                case LOG_LEVEL.WARNING:
                    ret = "WARNING: ";
                    _color = Color.Orange;
                    break;
                case LOG_LEVEL.DEBUG:
                    ret = "DEBUG: ";
                    _color = Color.Blue;
                    break;
                case LOG_LEVEL.INFO:
                    ret = "INFO: ";
                    _color = Color.Black;
                    break;
                default:
                    ret = "NoLevel: ";
                    _color = Color.Black;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// First filter, by the module's own threshold: a message passes only when its numeric
        /// level is at most commLog.
        /// </summary>
        public void CommLog(LOG_LEVEL level, string log)
        {
            if ((byte)level > XMLConfig.Instance.syslogPara.commLog)
                return;

            AllLog(LOG_MODULE.COMM, level, log);
        }
        public void CommThreadLog(LOG_LEVEL level, string log)
        {
            if ((byte)level > XMLConfig.Instance.syslogPara.commThreadLog)
                return;

            AllLog(LOG_MODULE.COMM_THREAD, level, log);
        }
        public void AppLog(LOG_LEVEL level, string log)
        {
            if ((byte)level > XMLConfig.Instance.syslogPara.appLog)
                return;

            AllLog(LOG_MODULE.APP, level, log);
        }
        public void DriverLog(LOG_LEVEL level, string log)
        {
            if ((byte)level > XMLConfig.Instance.syslogPara.driverLog)
                return;

            AllLog(LOG_MODULE.DRIVER, level, log);
        }
        /// <summary>
        /// Internal error reports also come through here at ZERO, which passes any threshold.
        /// </summary>
        public void DumpLog(LOG_LEVEL level, string log)
        {
            if ((byte)level > XMLConfig.Instance.syslogPara.dumpLog)
                return;

            AllLog(LOG_MODULE.DUMP, level, log);
        }
        /// <summary>
        /// Writes line breaks straight to the file, with no timestamp, lock or flush. nums 3 writes
        /// three CRLFs, and nums 0 or less still writes one.
        /// </summary>
        public void InsertCrLf(int nums)
        {
            string ls = "\r\n";
            for (int i = 1; i < nums; i++)
            {
                ls = ls + "\r\n";
            }
            if (_fs != null) { _fs.Write(Encoding.Default.GetBytes(ls), 0, ls.Length); }
        }

        /// <summary>
        /// Logs the file, method and line of frame 0 of the given trace at ZERO. The file is null
        /// and the line is 0 unless the trace was built with file information (for example new
        /// StackTrace(true)) and symbols are available.
        /// </summary>
        public void DumpTraceInfo(System.Diagnostics.StackTrace st)
        {
            System.Diagnostics.StackFrame fr = st.GetFrame(0);
            DumpLog(Syslog.LOG_LEVEL.ZERO, "@@@@@ F: " + fr.GetFileName()
                + ", M: " + fr.GetMethod().Name
                + ", L: " + fr.GetFileLineNumber());
        }

        /// <summary>
        /// Selects the tag and which per-module threshold applies; the numeric values are not
        /// compared.
        /// </summary>
        public enum LOG_MODULE
        {
            COMM,
            COMM_THREAD,
            APP,
            DRIVER,
            DUMP
        }
        /// <summary>
        /// The numeric order is the filter: a message passes when its value is at most the
        /// threshold, so a higher threshold lets in more, and ZERO is always admitted.
        /// </summary>
        public enum LOG_LEVEL
        {
            ZERO,
            ERROR,
            WARNING,
            DEBUG,
            INFO,
            // Names that other parts of the suite use for the same five levels
            FATAL = ERROR, Error = ERROR, EXCEPTION = ERROR, LV_ERR = ERROR, LOG_LEVEL_ERROR = ERROR,
            /// <summary>
            /// Because each alias has the same value as its target, it is filtered and tagged
            /// identically; LV_WARN, for example, logs as "WARNING: ".
            /// </summary>
            LV_WARN = WARNING, IMPORTANT = WARNING,
            LOG_LEVEL_DEBUG = DEBUG, DETAIL = DEBUG, LEVEL_2 = DEBUG,
            LV_INFORM = INFO, MESSAGE = INFO, MSG = INFO, NORMAL = INFO, RUN_INFORMATIVE = INFO
        }
    }

    /// <summary>
    /// A separate event log with no enable switch and no levels. It always opens a .evt file in
    /// startup\syslog, writes every call, copies each line to its own control and forwards it to
    /// Syslog.
    /// </summary>
    public class SysEvent
    {
        /// <summary>
        /// Same drive-root trimming as in the Syslog constructor, with no SyslogDir override.
        /// </summary>
        private string DirStartup()
        {
            string startDir = System.Windows.Forms.Application.StartupPath;
            if (!(startDir.ToString().Length > 3))
            {
                startDir = startDir.Substring(0, 2);
            }
            return startDir;
        }

        private FileStream _fs = null;
        private static SysEvent _instance = null;
        /// <summary>
        /// Unlike Syslog, a failure here shows a message box and rethrows, so Instance throws,
        /// _instance stays null and the next access tries again.
        /// </summary>
        private SysEvent()
        {
            try
            {
                string dir = DirStartup() + "\\syslog\\";
                bool exist = Directory.Exists(dir);
                if (!exist)
                {
                    Directory.CreateDirectory(dir);
                }
                // Named the same way as the .log file but with a .evt extension, so a Syslog and a
                // SysEvent created in the same second share the base name.
                string path = dir + Application.ProductName + " " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".evt"; ;
                _fs = new FileStream(path, FileMode.Append, FileAccess.Write,FileShare.Read);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
        }
        ~SysEvent()
        {
            if (_fs != null)
            {
                _fs.Close();
            }
        }
        public static SysEvent Instance
        {

            get
            {
                if (_instance == null)
                {
                    _instance = new SysEvent();
                }
                return _instance;
            }
        }

        public void RegisterUIControl(TextBoxBase textBox)
        {
            _textBox = textBox;
        }
        public int maxUILines { set { _maxLen = value; } }

        /// <summary>
        /// Like Syslog.WriteLog but with no SaveLogEvent and no counter; it flushes after every
        /// line.
        /// </summary>
        private void WriteLog(string log)
        {
            if (_fs != null)    // 多线程Log日志访问保护，编写XML程序时发现
            {
                lock (_fs)
                {
                    byte[] byLog = Encoding.Default.GetBytes(log);

                    if (_fs != null) { _fs.Write(byLog, 0, byLog.Length);}
                    string ls = "\r\n";
                    if (_fs != null) { _fs.Write(Encoding.Default.GetBytes(ls), 0, ls.Length);}


                    if (_fs != null) { _fs.Flush(); }
                }
            }
        }
        /// <summary>
        /// Same line layout as Syslog.AllLog but without a level tag.
        /// </summary>
        private void AllLog(LOG_MODULE mod, string log)
        {
            string modString = ModuleToString(mod);
            log = modString + log;
            string sTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + Thread.CurrentThread.Name + "(" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString() + ") ";
            log = sTime + log;
            WriteLog(log);
            if (_textBox != null)
                OnSaveSyslog(log);
        }
        /// <summary>
        /// Works like Syslog.OnSaveSyslog, but its errors go to Syslog's APP log at ZERO.
        /// </summary>
        private void OnSaveSyslog(string log)
        {
            OnSyslogHandler saveSyslog = new OnSyslogHandler(OnSaveSyslog);
            if (_textBox != null && _textBox.InvokeRequired)
            {
                try
                {
                    _textBox.BeginInvoke(saveSyslog, new object[] { log });
                }
                catch (System.Exception ex)
                {
                    Syslog.Instance.AppLog(Syslog.LOG_LEVEL.ZERO, ex.Message);
                }
            }
            else
            {
                try
                {
                    UILog(log);
                }
                catch (System.Exception ex)
                {
                    Syslog.Instance.AppLog(Syslog.LOG_LEVEL.ZERO, ex.Message);
                }
            }
            Thread.Sleep(10);
        }
        public delegate void OnSyslogHandler(string log);
        /// <summary>
        /// Same trimming rule as Syslog.UILog: above _maxLen lines, the first _maxLen/2 lines are
        /// removed.
        /// </summary>
        private void UILog(string msg)
        {
            try
            {
                if (_textBox == null || _textBox.IsDisposed)
                    return;

                _textBox.ReadOnly = false;
                if (_textBox.Lines.Length > _maxLen)
                {
                    _textBox.SelectionStart = 0;
                    _textBox.SelectionLength = _textBox.GetFirstCharIndexFromLine(_maxLen / 2);
                    _textBox.SelectedText = "";
                }
                int iCount = _textBox.TextLength;
                _textBox.SelectionStart = iCount;
                if (_textBox.Text != "")
                    _textBox.SelectedText = "\r\n";
                _textBox.SelectedText = msg;
                _textBox.ScrollToCaret();
                _textBox.ReadOnly = true;
            }
            catch (System.Exception ex)
            {
                Syslog.Instance.AppLog(Syslog.LOG_LEVEL.ZERO, ex.Message);
            }

        }

        /// <summary>
        /// Only three modules exist here; any other value gives "NoModule ".
        /// </summary>
        private string ModuleToString(LOG_MODULE mod)
        {
            string modString = null;
            switch (mod)
            {
                case LOG_MODULE.APP:
                    modString = "APP ";
                    break;
                case LOG_MODULE.DRIVER:
                    modString = "DRIVER ";
                    break;
                case LOG_MODULE.COMM:
                    modString = "COMM ";
                    break;
                default:
                    modString = "NoModule ";
                    break;
            }
            return modString;
        }

        private int _maxLen = 100;
        public enum LOG_MODULE
        {
            COMM,
            APP,
            DRIVER,
        }

        private TextBoxBase _textBox = null;
        /// <summary>
        /// Writes to the .evt file and control first, then to Syslog at ZERO, which passes every
        /// threshold. Each event therefore also appears in the .log file, tagged "COMM NoLevel: ",
        /// whenever that file is open.
        /// </summary>
        public void CommLog(string log)
        {
            AllLog(LOG_MODULE.COMM, log);
            Syslog.Instance.CommLog(Syslog.LOG_LEVEL.ZERO, log);

        }
        public void AppLog(string log)
        {
            AllLog(LOG_MODULE.APP, log);
            Syslog.Instance.AppLog(Syslog.LOG_LEVEL.ZERO, log);
        }
        public void DriverLog(string log)
        {
            AllLog(LOG_MODULE.DRIVER, log);
            Syslog.Instance.DriverLog(Syslog.LOG_LEVEL.ZERO, log);
        }
    }
}
