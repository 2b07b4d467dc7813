/*
 * Loads the application's XML settings into one shared instance and exposes each value as a
 * property that reads or writes a node of that in-memory document. The constructor reads the
 * MapUpdater.xml beside the executable and ensures a per-user folder keyed by client type and
 * identifier. It then loads the per-user copy and refreshes four values from the shipped file, or
 * uses the shipped document when no per-user copy can be read. Setters change only memory until
 * WriteXml saves to the per-user folder. The class also holds shared runtime state, a
 * single-instance mutex and a generated GUID.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using log4net;
using log4net.Config;
using log4net.Appender;
using log4net.Layout;

namespace MapUpdater.common
{
    /// <summary>
    /// Shared settings holder; the private constructor runs through the static field initializer,
    /// so loading happens when the type is first used.
    /// </summary>
    internal class AppSetting
    {
        /// <summary>
        /// The static initializer has already built the instance, so this getter normally returns
        /// that object without constructing another.
        /// </summary>
        public static AppSetting Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new AppSetting();
                }

                return _Instance;
            }
        }

        /// <summary>
        /// False only when the constructor caught a loading error; it stays true in design mode
        /// even though no document is loaded, so callers should check it before using XML-backed
        /// properties.
        /// </summary>
        public bool InitializeState { get; set; }

        // アプリケーションデータパス
        public string AppDataDirectory
        {
            // Set by the constructor to LocalApplicationData\MapUpdater\<ClientType>\<Identifier>
            // before the per-user file is read, so it is valid even on the first-run fallback.
            get;set;
        }

        // デバッグモード
        public bool DebugMode { get; set; }

        // プロキシモード
        public bool ProxyMode { get; set; }

        // Zマップ設置パス
        public string ZMapInfoPath { get; set; }

        // Zマップ設置パス（MapUpdater.iniから読む）
        public string ZMapInfoRead { get; set; }

        // Zマップ設置パスがサーバーと整合性あるかどうか
        public bool ZMapInfoServer { get; set; }

        // SDカードパス
        public string SDMediaPath { get; set; }

        // SDカードフォーマット区分のパス
        public string SDFormat { get; set; }

        // GUID
        public string GUID { get; set; }
		
        // エラーコード
        public string ErrorCode { get; set; }

        // 再起動時刻
        public string RestartTime { get; set; }

        // Proxy情報バックアップ用
        public bool BackProxyExistence { get; set; }
        public string BackProxyURL { get; set; }
        public string BackProxyPort { get; set; }
        public bool BackUserExistence { get; set; }
        public string BackUserId { get; set; }
        public string BackUserPass { get; set; }
        public bool S231ProxyExistence { get; set; }
        public string S231ProxyURL { get; set; }
        public string S231ProxyPort { get; set; }
        public bool S231UserExistence { get; set; }
        public string S231UserId { get; set; }
        public string S231UserPass { get; set; }
        /// <summary>
        /// In-memory values with no XML backing; nothing in this class assigns them.
        /// </summary>
        public long HDAvailable { get; set; }
        public long SDAvailable { get; set; }
        public long SDNecessary { get; set; }

        // DL失敗回数
        public int DlRetryCount { get; set; }

        // ダウンロード
        public DownloadController downloadController;

        // クライアント種別
        public string ClientType
        {
            // Looks the node up in the loaded document; a null document or a missing node throws
            // NullReferenceException instead of returning a default.
            get
            {
                string xpath = ApplicationXPath + "ClientType";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                return node.InnerXml;
            }
            // Assigns through InnerXml, so the value is parsed as XML content and a bare < or &
            // must already be escaped; a missing node is skipped silently, but a null document
            // still throws.
            set
            {
                string xpath = ApplicationXPath + "ClientType";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                if (node != null)
                {
                    node.InnerXml = value;
                }
            }

        }

        // バージョン
        public string MinorVersion
        {
            // Same lookup and failure rules as ClientType; the constructor overwrites this node
            // from the shipped file on every start.
            get
            {
                string xpath = ApplicationXPath + "MinorVersion";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                return node.InnerXml;
            }
            set
            {
                string xpath = ApplicationXPath + "MinorVersion";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                if (node != null)
                {
                    node.InnerXml = value;
                }
            }
        }

        // サーバURL
        public string ServerURL
        {
            get
            {
                string xpath = ApplicationXPath + "ServerURL";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                return node.InnerXml;
            }
            set
            {
                string xpath = ApplicationXPath + "ServerURL";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                if (node != null)
                {
                    node.InnerXml = value;
                }
            }
        }

        // UrlList.csvのUrlList1
        public string HelpURL1
        {
            // Unlike ClientType, a null document yields an empty string, but a missing HelpURL1
            // node in a loaded document still throws.
            get
            {
                string url = "";
                if (XDocument != null)
                {
                    string xpath = ApplicationXPath + "HelpURL1";
                    url = XDocument.SelectSingleNode(xpath).InnerXml;
                }
                return url;
            }
            set
            {
                string xpath = ApplicationXPath + "HelpURL1";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                if (node != null)
                {
                    node.InnerXml = value;
                }
            }
        }

        // UrlList.csvのUrlList2
        public string HelpURL2
        {
            get
            {
                string url = "";
                if (XDocument != null)
                {
                    string xpath = ApplicationXPath + "HelpURL2";
                    url = XDocument.SelectSingleNode(xpath).InnerXml;
                }
                return url;
            }
            set
            {
                string xpath = ApplicationXPath + "HelpURL2";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                if (node != null)
                {
                    node.InnerXml = value;
                }
            }
        }

        // インストーラパス
        public string Installer
        {
            get
            {
                string xpath = ApplicationXPath + "Installer";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                return node.InnerXml;
            }
            set
            {
                string xpath = ApplicationXPath + "Installer";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                if (node != null)
                {
                    node.InnerXml = value;
                }
            }
        }

        // 交換URL
        public string ReplaceURL
        {
            // The only getter here that catches every error: a null document or a missing node
            // both give "".
            get
            {
                string replaceURL = "";

                try
                {
                    string xpath = ApplicationXPath + "ReplaceURL";
                    XmlNode node = XDocument.SelectSingleNode(xpath);
                    if (node != null)
                    {
                        replaceURL = node.InnerXml;
                    }
                }
                catch (Exception)
                {
                }

                return replaceURL;

            }
            set
            {
                string xpath = ApplicationXPath + "ReplaceURL";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                if (node != null)
                {
                    node.InnerXml = value;
                }
            }
        }

        // アプリケーションが使用する変数のXPath
        private readonly string ApplicationXPath = "MapUpdater/Application/";

        // プロキシ情報のXPath
        private readonly string ProxyXPath = "MapUpdater/Proxy/";
        /// <summary>
        /// The lookup sits outside the try, so a null document throws; a missing node or text that
        /// bool.Parse rejects is caught and reads as false.
        /// </summary>
        public bool ProxyExistence
        {
            get
            {
                string xpath = ProxyXPath + "XProxyExistence";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                bool existence = false;
                try
                {
                    existence = bool.Parse(node.InnerXml);
                }
                catch (Exception)
                {

                }
                return existence;
            }
            // Stores bool.ToString output, "True" or "False", which the getter's bool.Parse reads
            // back.
            set
            {
                string xpath = ProxyXPath + "XProxyExistence";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                if (node != null)
                {
                    node.InnerXml = value.ToString();
                }
            }
        }

        /// <summary>
        /// No try and no null check, so a missing XProxyURL node throws NullReferenceException.
        /// </summary>
        public string ProxyURL
        {
            get
            {
                string xpath = ProxyXPath + "XProxyURL";
                return XDocument.SelectSingleNode(xpath).InnerXml;
            }
            set
            {
                string xpath = ProxyXPath + "XProxyURL";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                if (node != null)
                {
                    node.InnerXml = value;
                }
            }
        }

        public string ProxyPort
        {
            get
            {
                string xpath = ProxyXPath + "XProxyPort";
                return XDocument.SelectSingleNode(xpath).InnerXml;
            }
            set
            {
                string xpath = ProxyXPath + "XProxyPort";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                if (node != null)
                {
                    node.InnerXml = value;
                }
            }
        }

        /// <summary>
        /// Same parsing and failure rules as ProxyExistence.
        /// </summary>
        public bool UserExistence
        {
            get
            {
                string xpath = ProxyXPath + "XUserExistence";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                bool existence = false;
                try
                {
                    existence = bool.Parse(node.InnerXml);
                }
                catch (Exception)
                {
                }
                return existence;
            }
            set
            {
                string xpath = ProxyXPath + "XUserExistence";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                if (node != null)
                {
                    node.InnerXml = value.ToString();
                }
            }
        }

        /// <summary>
        /// The node holds Base64 of the string's Encoding.Default bytes; for example "abc" is
        /// stored as "YWJj" and decoded back the same way. Text that is not Base64 throws
        /// FormatException, and an empty node reads as "".
        /// </summary>
        public string UserId
        {
            get
            {
                string xpath = ProxyXPath + "Uf7xjqpR";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                return
                    Encoding.Default.GetString(Convert.FromBase64String(node.InnerXml));
            }
            // The Base64 text is built before the node check, so a null value throws
            // ArgumentNullException from GetBytes even when the node is missing; an empty string
            // stores "".
            set
            {
                string xpath = ProxyXPath + "Uf7xjqpR";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                string encoded = Convert.ToBase64String(Encoding.Default.GetBytes(value));
                if (node != null)
                {
                    node.InnerXml = encoded;
                }
            }
        }

        /// <summary>
        /// Same Base64 round trip and error rules as UserId, under a different node.
        /// </summary>
        public string UserPass
        {
            get
            {
                string xpath = ProxyXPath + "Pp8d0EDV";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                return
                    Encoding.Default.GetString(Convert.FromBase64String(node.InnerXml));
            }
            set
            {
                string xpath = ProxyXPath + "Pp8d0EDV";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                string encoded = Convert.ToBase64String(Encoding.Default.GetBytes(value));
                if (node != null)
                {
                    node.InnerXml = encoded;
                }
            }
        }

        /// <summary>
        /// A separate subtree from the application and proxy paths.
        /// </summary>
        private readonly string NavicafeXPath = "MapUpdater/Account/NaviCafe/";

        /// <summary>
        /// Same Base64 storage and failure rules as UserId, under the NaviCafe account path.
        /// </summary>
        public string NavicafeUser
        {
            get
            {
                string xpath = NavicafeXPath + "iPWQFXhs";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                return
                    Encoding.Default.GetString(Convert.FromBase64String(node.InnerXml));
            }
            set
            {
                string xpath = NavicafeXPath + "iPWQFXhs";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                string encoded = Convert.ToBase64String(Encoding.Default.GetBytes(value));
                if (node != null)
                {
                    node.InnerXml = encoded;
                }
            }
        }

        /// <summary>
        /// A second account subtree beside NaviCafe.
        /// </summary>
        private readonly string MiderioStoreXPath = "MapUpdater/Account/MiderioStore/";

        /// <summary>
        /// Same Base64 storage and failure rules as UserId, under the MiderioStore account path.
        /// </summary>
        public string MiderioStoreUser
        {
            get
            {
                string xpath = MiderioStoreXPath + "i3LlbRBZ";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                return
                    Encoding.Default.GetString(Convert.FromBase64String(node.InnerXml));
            }
            set
            {
                string xpath = MiderioStoreXPath + "i3LlbRBZ";
                XmlNode node = XDocument.SelectSingleNode(xpath);
                string encoded = Convert.ToBase64String(Encoding.Default.GetBytes(value));
                if (node != null)
                {
                    node.InnerXml = encoded;
                }
            }
        }

        // MapUpdater.xmlのオブジェクト
        private readonly XmlDocument XDocument;

        // API Dto
        public dto.GetDefineReq _GetDefineReq = new dto.GetDefineReq();
        /// <summary>
        /// One request and one response object per API call live on the singleton, so every user of
        /// AppSetting.Instance shares and overwrites the same objects; GetURL has three separate
        /// pairs numbered 0 to 2.
        /// </summary>
        public dto.GetDefineRes _GetDefineRes = new dto.GetDefineRes();
        public dto.CheckApplicationReq _CheckApplicationReq = new dto.CheckApplicationReq();
        public dto.CheckApplicationRes _CheckApplicationRes = new dto.CheckApplicationRes();
        public dto.GetMessageReq _GetMessageReq = new dto.GetMessageReq();
        public dto.GetMessageRes _GetMessageRes = new dto.GetMessageRes();
        public dto.AuthUserReq _AuthUserReq = new dto.AuthUserReq();
        public dto.AuthUserRes _AuthUserRes = new dto.AuthUserRes();
        public dto.GetURLReq _GetURLReq0 = new dto.GetURLReq();
        public dto.GetURLReq _GetURLReq1 = new dto.GetURLReq();
        public dto.GetURLReq _GetURLReq2 = new dto.GetURLReq();
        public dto.GetURLRes _GetURLRes0 = new dto.GetURLRes();
        public dto.GetURLRes _GetURLRes1 = new dto.GetURLRes();
        public dto.GetURLRes _GetURLRes2 = new dto.GetURLRes();
        public dto.CheckVersionReq _CheckVersionReq = new dto.CheckVersionReq();
        public dto.CheckVersionRes _CheckVersionRes = new dto.CheckVersionRes();
        public dto.GetAddInfoReq _GetAddInfoReq = new dto.GetAddInfoReq();
        public dto.GetAddInfoRes _GetAddInfoRes = new dto.GetAddInfoRes();
        public dto.UpdateZMapInfoReq _UpdateZMapInfoReq = new dto.UpdateZMapInfoReq();
        public dto.UpdateZMapInfoRes _UpdateZMapInfoRes = new dto.UpdateZMapInfoRes();
        public dto.CompleteNoticeReq _CompleteNoticeReq = new dto.CompleteNoticeReq();
        public dto.CompleteNoticeRes _CompleteNoticeRes = new dto.CompleteNoticeRes();
        public dto.NaviAppUpdater appUpdater = new dto.NaviAppUpdater();
        // シングルトンインスタンス
        private static AppSetting _Instance = new AppSetting();

        // 二重起動防止用
        private Mutex mutex;

        /**
        * コンストラクタ
        * XMLファイルをロードしてフィールドにセットする。
        */
        private AppSetting()
        {
            // Set first so that design mode, where loading is skipped, still reports success.
            InitializeState = true;

            // In a designer no file is read and no folder is created; XDocument stays null.
            if (IsDesignMode() == false)
            {
                try
                {
                    // Runtime-only values start empty each run; they are never read from the XML.
                    ErrorCode = "";
                    RestartTime = "";
                    DlRetryCount = 0;

                    // 配布物
                    string distributionFilePath = Path.Combine(Application.StartupPath, "MapUpdater.xml");
                    // Both start null so the catch below can tell which of the two loads failed.
                    XmlDocument distributionXmlDocument = null;
                    XmlDocument appDocument = null;

                    try
                    {
                        // Throws if the shipped file is missing or malformed; this document then
                        // stays null and the catch rethrows.
                        distributionXmlDocument = ReadXML(distributionFilePath);

                        string xpathMinorVersion = ApplicationXPath + "MinorVersion";
                        XmlNode nodeMinorVersion = distributionXmlDocument.SelectSingleNode(xpathMinorVersion);
                        string xpathServerURL = ApplicationXPath + "ServerURL";
                        XmlNode nodeServerURL = distributionXmlDocument.SelectSingleNode(xpathServerURL);
                        string xpathHelpURL1 = ApplicationXPath + "HelpURL1";
                        XmlNode nodeHelpURL1 = distributionXmlDocument.SelectSingleNode(xpathHelpURL1);
                        string xpathHelpURL2 = ApplicationXPath + "HelpURL2";
                        XmlNode nodeHelpURL2 = distributionXmlDocument.SelectSingleNode(xpathHelpURL2);

                        // アプリケーションデータパス
                        string xpathClientType = ApplicationXPath + "ClientType";
                        // The InnerText of these two nodes becomes folder names below, so a
                        // missing node throws here and fails initialization.
                        string ClientType = distributionXmlDocument.SelectSingleNode(xpathClientType).InnerText;
                        string xpathIdentifier = ApplicationXPath + "Identifier";
                        string Identifier = distributionXmlDocument.SelectSingleNode(xpathIdentifier).InnerText;

                        // Builds LocalApplicationData\MapUpdater\<ClientType>\<Identifier>,
                        // creating each level that does not exist yet.
                        string appDataFolder = System.Environment.GetFolderPath(
                            System.Environment.SpecialFolder.LocalApplicationData);
                        string appDataFolderMapUpdater = Path.Combine(appDataFolder, "MapUpdater");

                        if (Directory.Exists(appDataFolderMapUpdater) == false)
                        {
                            Directory.CreateDirectory(appDataFolderMapUpdater);
                        }

                        string appClientFolderMapUpdater =Path.Combine(appDataFolderMapUpdater, ClientType);

                        if (Directory.Exists(appClientFolderMapUpdater) == false)
                        {
                            Directory.CreateDirectory(appClientFolderMapUpdater);
                        }

                        string appIdentifierFolderMapUpdater = Path.Combine(appClientFolderMapUpdater, Identifier);

                        if (Directory.Exists(appIdentifierFolderMapUpdater) == false)
                        {
                            Directory.CreateDirectory(appIdentifierFolderMapUpdater);
                        }

                        // Assigned before the per-user file is read, so the first-run fallback
                        // still has the folder where WriteXml saves.
                        AppDataDirectory = appIdentifierFolderMapUpdater;

                        string appDataFilePath = Path.Combine(appIdentifierFolderMapUpdater, "MapUpdater.xml");
                        // On first run this file does not exist yet; File.OpenText throws and
                        // control reaches the catch with appDocument still null.
                        appDocument = ReadXML(appDataFilePath);

                        // The shipped file's values replace these four in the per-user copy on
                        // every start, while all other per-user values are kept; if the per-user
                        // copy lacks one of these nodes, the throw happens with appDocument
                        // already set, so the catch rethrows.
                        appDocument.SelectSingleNode(xpathMinorVersion).InnerXml = nodeMinorVersion.InnerXml;
                        appDocument.SelectSingleNode(xpathServerURL).InnerXml = nodeServerURL.InnerXml;
                        appDocument.SelectSingleNode(xpathHelpURL1).InnerXml = nodeHelpURL1.InnerXml;
                        appDocument.SelectSingleNode(xpathHelpURL2).InnerXml = nodeHelpURL2.InnerXml;
                    }
                    catch (Exception)
                    {
                        // Fallback happens only when the shipped file loaded and the per-user one
                        // did not; every other failure goes to the outer catch.
                        if (distributionXmlDocument != null && appDocument == null)
                        {
                            // アプリデータにxmlがない場合（初回起動時）は配布物のxmlを使う。
                            appDocument = distributionXmlDocument;
                        }
                        else
                        {
                            throw;
                        }
                    }

                    // The only assignment to the readonly XDocument; if the outer catch runs
                    // instead, it stays null.
                    XDocument = appDocument;
                }
                catch (Exception)
                {
                    // Errors are not rethrown, so the constructor always completes and callers
                    // learn of the failure only from InitializeState.
                    InitializeState = false;
                }
            }
        }

        /**
         * ビジュアルアプリケーションのデザインモード判定
         */
        public static bool IsDesignMode()
        {
            // True if any one check matches: the license manager reports design time, the
            // upper-cased process name equals one of two development environment names, or the app
            // domain's friendly name is "DefaultDomain".
            bool result = false;

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                result = true;
            }
            else if (Process.GetCurrentProcess().ProcessName.ToUpper().Equals("DEVENV")
                || Process.GetCurrentProcess().ProcessName.ToUpper().Equals("VCSEXPRESS"))
            {
                result = true;
            }
            else if (AppDomain.CurrentDomain.FriendlyName == "DefaultDomain")
            {
                result = true;
            }

            return result;
        }

        /**
         * XML Document読み込み
         */
        private XmlDocument ReadXML(string filepath)
        {
            // File.OpenText throws for a missing file before Load runs, which the constructor
            // relies on to detect first run; the reader is disposed whether Load succeeds or
            // throws.
            XmlDocument result = new XmlDocument();

            using (StreamReader sr = File.OpenText(filepath))
            {
                try
                {
                    result.Load(sr);
                }
                catch (Exception)
                {
                    // A bare throw passes the original exception and stack trace on to the caller.
                    throw;
                }
            }

            return result;
        }

        /**
         * XML書出し
         */
        public void WriteXml()
        {
            // Saves the whole in-memory document, including every setter change, over
            // MapUpdater.xml in AppDataDirectory; on first run this creates the per-user copy from
            // the shipped content. Errors reach the caller.
            try
            {
                string appDataFilePath = Path.Combine(AppDataDirectory, "MapUpdater.xml");
                XDocument.Save(appDataFilePath);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /**
         * 二重起動防止 Mutex作成
         */
        public bool CheckMutex()
        {
            // WaitOne with a zero timeout tests without blocking: true means this process now owns
            // the "MapUpdater" mutex, false means another holder has it.
            bool result = false;
            // false as the first argument means the mutex is not owned on creation; ownership
            // comes only from WaitOne.
            mutex = new Mutex(false, "MapUpdater");
            try
            {
                result = mutex.WaitOne(0, false);
                return result;
            }
            catch (AbandonedMutexException)
            {
                // The previous owner ended without releasing; the wait still grants ownership to
                // this thread, so this counts as acquired.
                result = true;
                return result;
            }
            finally
            {
                // When not acquired, the handle is closed and cleared, so a later ClearMutex does
                // nothing.
                if (result == false)
                {
                    // 起動済み
                    mutex.Close();
                    mutex = null;
                }
            }
        }

        /**
         * 二重起動防止 Mutex解放
         */
        public void ClearMutex()
        {
            // Acts only after a successful CheckMutex; ReleaseMutex must run on the thread that
            // acquired the mutex, because mutex ownership belongs to a thread.
            if (mutex != null)
            {
                mutex.ReleaseMutex();
                mutex.Close();
                mutex = null;
            }
        }

        /**
        * GUIDを取得し、AppSetting.GUID にセットする。
        */
        public void GetGUID()
        {
            // A GUID is made at most once per run: an existing value is kept, and none is made
            // when initialization failed, leaving GUID null. Guid.ToString gives the 36-character
            // hyphenated form, and the value is never written to the XML.
            if (AppSetting.Instance.GUID == null)
            {
                try
                {
                    if (AppSetting.Instance.InitializeState == true)
                    {
                        Guid guid = new Guid();
                        guid = Guid.NewGuid();

                        AppSetting.Instance.GUID = guid.ToString();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Current document values are copied to the Back fields before the new ones overwrite
        /// them, so RestoreProxyInfo can undo this call; if reading UserId or UserPass throws, no
        /// new value has been written yet. Changes stay in memory until WriteXml.
        /// </summary>
        public void UpdateProxyInfo(bool proxyExistence,string proxyURL,string proxyPort,bool userExistence,string userId,string userPass) 
        {
            this.BackProxyExistence = this.ProxyExistence;
            this.BackProxyURL = this.ProxyURL;
            this.BackProxyPort = this.ProxyPort;
            this.BackUserExistence = this.UserExistence;
            this.BackUserId = this.UserId;
            this.BackUserPass = this.UserPass;

            // The UserId and UserPass setters throw on null, which stops the remaining assignments
            // after the earlier ones are applied.
            this.ProxyExistence = proxyExistence;
            this.ProxyURL = proxyURL;
            this.ProxyPort = proxyPort;
            this.UserExistence = userExistence;
            this.UserId = userId;
            this.UserPass = userPass;
        }

        // 現在のプロキシ設定をS231の入力値にコピーする
        public void LoadProxyInfoToS231()
        {
            // Only fills the S231 fields from the document; nothing is written back, and the
            // getters' exceptions apply.
            this.S231ProxyExistence = this.ProxyExistence;
            this.S231ProxyURL = this.ProxyURL;
            this.S231ProxyPort = this.ProxyPort;
            this.S231UserExistence = this.UserExistence;
            this.S231UserId = this.UserId;
            this.S231UserPass = this.UserPass;
        }

        /// <summary>
        /// Writes the backups into the document and then clears them, so a second call without a
        /// new UpdateProxyInfo writes false and empty strings. Before any UpdateProxyInfo or
        /// ClearProxyInfo, the Back strings are null and the UserId setter throws.
        /// </summary>
        public void RestoreProxyInfo()
        {
            this.ProxyExistence = this.BackProxyExistence;
            this.ProxyURL = this.BackProxyURL;
            this.ProxyPort = this.BackProxyPort;
            this.UserExistence = this.BackUserExistence;
            this.UserId = this.BackUserId;
            this.UserPass = this.BackUserPass;

            ClearProxyInfo();
        }

        public void ClearProxyInfo()
        {
            // Resets backups to false and empty strings, which the UserId and UserPass setters can
            // encode as empty Base64.
            this.BackProxyExistence = false;
            this.BackProxyURL = "";
            this.BackProxyPort = "";
            this.BackUserExistence = false;
            this.BackUserId = "";
            this.BackUserPass = "";
        }
    }

}
