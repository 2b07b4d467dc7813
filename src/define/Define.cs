/*
 * Holds the module's compile-time constants: file names, disk-size thresholds, text flag values
 * for web API requests, dialog pattern numbers, placeholder tokens for config XML text, XML
 * element and HTTP header strings, and return-code strings for three code sets. Every member is
 * const, so its value is copied into each expression that uses it at compile time, and nothing
 * here holds state. The free-space limit is 100*1024*1024 = 104,857,600 bytes, which fits int
 * arithmetic. The 4L suffix makes 4*1024^3 = 4,294,967,296 a long; without it, this constant
 * expression would overflow int and fail to compile. Some flags share a value: both client types
 * are "4", so a comparison cannot tell them apart.
 */
using System;

namespace MapUpdater.define
{
    //------------------------------------
    // 定数定義クラス
    //------------------------------------
    class Define
    {
        // アプリケーション名
        public const String APPLICATION_NAME = "MapUpdater";
        // 定義ファイル名
        public const String DEFINE_FILENAME = APPLICATION_NAME + ".xml";
        // 空き容量
        public const long DEFINE_FREESPACE = 100 * 1024 * 1024;     // 100MB
        // 大容量
        public const long DEFINE_LARGEFILE = 4L * 1024 * 1024 * 1024;   // 4GB
        // ZMapInfo3ファイル名
        public const String DEFINE_ZMAPINFO3DAT = "ZMapInfo3.dat";
        // SDMedia.xmlファイル名
        public const String DEFINE_SDMEDIAXML = "SDMedia.xml";
        // exFAT
        public const String DEFINE_FORMAT_EXFAT = "exFAT";
        // ZMapInfo3ファイルサイズ
        public const long DEFINE_ZMAPINFO3SIZE = 3072;

        #region API共通
        // 端末タイプ
        public const String DEFINE_VERSION = "1";
        #endregion API共通

        #region オープン前バージョンチェック
        // 端末タイプ(地図更新モジュール詳細)
        public const String DEFINE_CLIENTTYPE1 = "4";
        // 端末タイプ(NDロクナビ)
        public const String DEFINE_CLIENTTYPE2 = "4";

        // 詳細表示フラグ(表示しない)
        public const String DEFINE_SHOWSECOND0 = "0";

        // 詳細表示フラグ(表示する)
        public const String DEFINE_SHOWSECOND1 = "1";
        #endregion オープン前バージョンチェック

        #region オープン前地図情報取得
        // 権利なし
        public const String DEFINE_RIGHT_OFF = "0";
        #endregion オープン前地図情報取得

        #region 認証
        // 地図更新サイトから
        public const String DEFINE_SIGNUPTYPE0 = "0";
        // 新規userTokenを発行する
        public const String DEFINE_SIGNUPTYPE1 = "1";
        // userTokenをデバイス情報に更新する
        public const String DEFINE_SIGNUPTYPE2 = "2";
        #endregion 認証

        #region オープン後バージョンチェック
        // 抽出NaviID(ナビID無し)
        public const String DEFINE_SELECTRIGHT2 = "2";

        // 地図更新詳細チェック(アプリケーション情報のみ)
        public const String DEFINE_UPDATEZMAPINFO0 = "0";
        #endregion オープン後バージョンチェック

        #region 完了通知
        // ダウンロードなし
        public const String DEFINE_DOWNLOAD_NO = "0";
        // ダウンロードあり
        public const String DEFINE_DOWNLOAD_YES = "1";

        // 通知種別(ダウンロードあり)
        public const String DEFINE_NOTICE_DOWNLOAD1 = "1";
        #endregion 完了通知

        #region WebAPI共通

        // WebAPI再送回数MAX
        public const int DEFINE_MAX_RETRY_COUNT = 3;         // WebAPI再送回数をMaxにセットします

        // SocketException発生時の戻り値に使用
        public const String DEFINE_EXCEPTOPN_TYPE_SOCKETEXCEPTION = "SocketException";
        #endregion WebAPI共通

        // ZMapInfo3.datバイナリ作成用
        public const long DEFINE_ZMAPINFO_VERSION = 0x03000000;
        /// <summary>
        /// Second constant for building the ZMapInfo3.dat binary. 0xCCCC is 52,428 with every hex
        /// digit C, and the UInt16 type keeps it to exactly 16 bits. The version constant above is
        /// 0x03000000 = 50,331,648, with only the top byte set, and it is declared long, so code
        /// writing both must not assume they share a width. The fixed file size defined earlier,
        /// 3072, equals 3 * 1024.
        /// </summary>
        public const UInt16 DEFINE_ZMAPINFO_WRITE = 0xCCCC;

        #region ダイアログ表示パターン定義
        // 転送開始　
        public const int DEFINE_DISPPATTERN1 = 1;

        // 移行ファイル有り
        public const int DEFINE_DISPPATTERN2 = 2;

        // UpdateZMapInfo：告知あり　ロクナビ本体アップデートの是非
        public const int DEFINE_DISPPATTERN3 = 3;

        // UpdateZMapInfo：告知あり　本体アップデートURL
        public const int DEFINE_DISPPATTERN4 = 4;

        // UpdateZMapInfo：告知なし　転送指示あり
        public const int DEFINE_DISPPATTERN5 = 5;

        // CheckApplication:ナビアップデートあり 公開終了
        public const int DEFINE_DISPPATTERN6 = 6;

        // CheckApplication:ナビアップデートあり 公開中
        public const int DEFINE_DISPPATTERN7 = 7;

        // 地図更新完了(転送完了)
        public const int DEFINE_DISPPATTERN8_1 = 81;
        // 地図更新を完了しました(データベース未更新)
        public const int DEFINE_DISPPATTERN8_2 = 82;
        // 地図データチェック（通信環境有り）
        public const int DEFINE_DISPPATTERN8_3 = 83;
        // 地図データチェック（通信環境無し）
        public const int DEFINE_DISPPATTERN8_4 = 84;
        // データベース更新（通信環境有り)
        public const int DEFINE_DISPPATTERN8_5 = 85;
        // データベース更新（通信環境無し）
        public const int DEFINE_DISPPATTERN8_6 = 86;
        #endregion ダイアログ表示パターン定義

        #region 設定XMLの変換文字列
        // 再起動時間見込み
        public const String REP_RESTARTTIME = "__RESTARTTIME__";
        // 利用年限
        public const String REP_AVAILABLE = "__AVAILABLE__";
        // 地図更新費
        public const String REP_NECESSARY = "__NECESSARY__";
        // 開始日
        public const String REP_STARTDATE = "__STARTDATE__";
        // 次回開始日
        public const String REP_NEXTDATE = "__NEXTDATE__";
        // 次回開始年
        public const String REP_NEXTYEAR = "__NEXTYEAR__";
        #endregion 設定XMLの変換文字列

        #region XMLタグ
        // 設定値XML ルートタグ
        public const String CONFIG_TAG_ROOT = "MapUpdater";
        // XPath区切り
        public const String XPATH_DIV = "/";
        //ディレクトリ区切り
        public const String DIR_SEPARATOR = @"/";
        //要求データ形式 String
        public const String REQUEST_KIND_STRING = "String";
        //要求データ形式 XML
        public const String REQUEST_KIND_XML = "XML";
        //要求データ形式 JSON
        public const String REQUEST_KIND_JSON = "JSON";
        //xml宣言
        public const String XML_DECLARATION = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
        //送信データ+受信データのContentTypeヘッダー値 XML
        public const String CONTENT_TYPE_XML = "application/xml; Charset=UTF-8";
        //送信データ+受信データのContentTypeヘッダー値 JSON
        public const String CONTENT_TYPE_JSON = "application/json; Charset=UTF-8";
        // HTTPメソッド種別 GET
        public const String METHOD_TYPE_GET = "GET";
        // HTTPメソッド種別 POST
        public const String METHOD_TYPE_POST = "POST";
        //--------------------------------
        // ルートタグ
        //--------------------------------
        // ルートタグ Application
        public const String TAG_ROOT_APPLICATION = "Application";
        //--------------------------------
        // ルートタグ ルートタグ直下の要素
        //--------------------------------
        // ルートタグ直下の要素 地図更新モジュールの識別子(デフォルトは"MapUpdater")
        public const String TAG_IDENTIFIER = "Identifier";
        // Application直下の要素 ロクナビ本体バージョンマイナー(ロクナビ商品情報の"applicationRank1"と"applicationRank2"をハイフンで繋いだもの)
        public const String TAG_APPLI_MINOR = "MinorVersion";
        // Application直下の要素 サーバURL
        public const String TAG_APPLI_SERVER = "ServerURL";
        // Application直下の要素 ヘルプURL1
        public const String TAG_APPLI_HELPURL1 = "HelpURL1";
        // Application直下の要素 ヘルプURL2
        public const String TAG_APPLI_HELPURL2 = "HelpURL2";
        // Application直下の要素 ロクナビインストーラ格納ディレクトリ
        public const String TAG_APPLI_INSTALLER = "Installer";
        // Application直下の要素 ロクナビ体験版本体通信時のデータ置き換えURL
        public const String TAG_APPLI_REPLACEURL = "ReplaceURL";
        // ルートタグ Proxy
        public const String TAG_ROOT_PROXY = "Proxy";
        // Proxy直下の要素 プロキシ情報利用有無 0:なし 1:あり
        public const String TAG_PROXY_PEXISTENCE = "XProxyExistence";
        // Proxy直下の要素 プロキシサーバーURL
        public const String TAG_PROXY_URL = "XProxyURL";
        // Proxy直下の要素 プロキシサーバーPORT
        public const String TAG_PROXY_PORT = "XProxyPort";
        // Proxy直下の要素 ユーザー情報利用有無 0:なし 1:あり
        public const String TAG_PROXY_UEXISTENCE = "XUserExistence";
        // Proxy直下の要素 ユーザー情報ユーザー名
        public const String TAG_PROXY_USER = "Uf7xjqpR";
        // Proxy直下の要素 ユーザー情報パスワード
        public const String TAG_PROXY_PASS = "Pp8d0EDV";
        // ルートタグ Account
        public const String TAG_ROOT_ACCOUNT = "Account";
        // Account直下の要素 ズームアカウント
        public const String TAG_ACCOUNT_MIDERIO = "MiderioStore";
        // Account直下の要素 ズームアカウントユーザー名
        public const String TAG_ACCOUNT_ZUSER = "i3LlbRBZ";
        // Account直下の要素 ズームアカウントパスワード
        public const String TAG_ACCOUNT_ZPASS = "p5MdMteW";
        // Account直下の要素 ナビチャアカウント
        public const String TAG_ACCOUNT_NAVICAFE = "NaviCafe";
        // Account直下の要素 ナビチャアカウントユーザー名
        public const String TAG_ACCOUNT_NUSER = "iPWQFXhs";
        // Account直下の要素 ナビチャアカウントパスワード
        public const String TAG_ACCOUNT_NPASS = "p2llCqRh";
        // ルートタグ 移行情報
        public const String TAG_ROOT_SDMEDIAXML = "SDMediaXml";
        // ルートタグ直下の要素 GUID
        public const String TAG_GUID = "GUID";
        // ルートタグ Root
        public const String TAG_ROOT = "Root";
        // ルートタグ CheckVersion
        public const String TAG_ROOT_CHECKVERSION = "CheckVersion";
        // ルートタグ UpdateZMapInfo
        public const String TAG_ROOT_UPDATEZMAPINFO = "UpdateZMapInfo";
        // ルートタグ CompleteNotice
        public const String TAG_ROOT_COMPLETENOTICE = "CompleteNotice";
        // ルートタグ GetDefine
        public const String TAG_ROOT_GETDEFINE = "GetDefine";
        // ルートタグ CheckApplication
        public const String TAG_ROOT_CHECKAPPLICATION = "CheckApplication";
        // ルートタグ GetMessage
        public const String TAG_ROOT_GETMESSAGE = "GetMessage";
        // ルートタグ GetAddInfo
        public const String TAG_ROOT_GETADDINFO = "GetAddInfo";
        // ルートタグ AuthUser
        public const String TAG_ROOT_AUTHUSER = "AuthUser";
        // ルートタグ GetURL
        public const String TAG_ROOT_GETURL = "GetURL";
        //--------------------------------
        // ルートタグ ルートタグ直下の要素
        //--------------------------------
        // CheckVersion直下の要素 リクエストバージョン
        public const String TAG_VERSION = "Version";
        // CheckVersion直下の要素 レスポンス値
        public const String TAG_RESULTS = "Results";
        // CheckVersion直下の要素 レスポンス値(地図更新モジュール詳細フォーマットエラー)
        public const String TAG_ERRLIST = "ErrList";

        // CheckVersion直下の要素 レスポンス値(地図更新モジュール詳細HTTP通信障害)
        public const String TAG_ZRNRESULTS = "TalrazoResults";
        // CheckVersion直下の要素 メッセージ
        public const String TAG_ERRMSG = "ErrMsg";
        // CheckVersion直下の要素 詳細メッセージ
        public const String TAG_SYSTEMERRMSG = "SystemErrMsg";
        // GetAddInfo直下の要素 ユーザ認証識別子
        public const String TAG_AUTHID = "AuthId";
        // GetAddInfo直下の要素 ユーザ認証キー
        public const String TAG_AUTHPASS = "AuthPass";
        // CheckVersion直下の要素 ZMAPINFOファイル
        public const String TAG_ZMAPINFOFILE = "ZMapInfoFile";
        // CheckVersion直下の要素 端末タイプ
        public const String TAG_CLIENTTYPE = "ClientType";
        // CheckVersion直下の要素 移行ファイル利用有無
        public const String TAG_DLKIND = "DLKind";
        // CheckVersion直下の要素 詳細フラグ
        public const String TAG_SHOWSECOND = "ShowSecond";
        // CheckVersion直下の要素 抽出ナビID
        public const String TAG_SELECTRIGHT = "SelectRight";
        // CheckVersion直下の要素 ユーザ認証トークン
        public const String TAG_USERTOKEN = "UserToken";
        // UpdateZMapInfo直下の要素 相応作エラーフラグ
        public const String TAG_UPDATEZMAPINFO = "UpdateZMapInfo";
        // CheckVersion直下の要素 詳細対象フラグ
        public const String TAG_STATUS = "Status";
        // CheckVersion直下の要素 処理結果コード
        public const String TAG_RETURNCODE = "ReturnCode";
        // Root直下の要素 線枠付きメッセージ用:再起動時間見込み
        public const String TAG_RESTARTTIME = "RestartTime";
        // CheckVersion直下の要素 処理結果
        public const String TAG_RESULT = "Result";
        // CheckVersion直下の要素 ナビID
        public const String TAG_NAVIID = "NaviID";
        // CheckVersion直下の要素 商品コード
        public const String TAG_PRODUCTCODE = "ProductCode";
        // CheckVersion直下の要素 地図種類区分
        public const String TAG_MAPKIND = "MapKind";
        // CheckVersion直下の要素 改訂年月日
        public const String TAG_EXPDATE = "ExpDate";
        // CheckVersion直下の要素 改訂年月日(ネットワークサーバーの地図として利用可能な年月日)
        public const String TAG_EXPDATE2 = "ExpDate2";
        // CheckVersion直下の要素 購入地図の有効期限フラグ
        public const String TAG_ALLMAP = "AllMap";
        // CheckVersion直下の要素 購入地図の定額地図有無フラグ
        public const String TAG_ALLUSED = "AllUsed";
        // CheckVersion直下の要素 購入地図を地図更新サイトで購入できる状態であるかのフラグ
        public const String TAG_BUYMAP = "BuyMap";
        // CheckVersion直下の要素 ナビ一日券の残日数(有効期限内のみ表示)
        public const String TAG_PARTMAP = "PartMap";
        // CheckVersion直下の要素 メーカID
        public const String TAG_MANUFACTURENUM = "ManufactureNum";
        // CheckVersion直下の要素 更新内容
        public const String TAG_NEWMAP = "NewMap";
        // CheckVersion直下の要素 更新ファイル情報
        public const String TAG_NEWFILE = "NewFile";
        // CheckVersion直下の要素 ZMapInfo.datファイル情報
        public const String TAG_ZMAPINFO = "ZMapInfo";
        // CheckVersion直下の要素 MD5値(1地図データあたりのファイルサイズがあるものを使用すること)
        public const String TAG_MD5 = "MD5";
        // CheckVersion直下の要素 地図更新権利情報利用NG
        public const String TAG_NOTRIGHT = "NotRight";
        // CheckVersion直下の要素 地図更新権利情報利用OK
        public const String TAG_USERIGHT = "UseRight";
        // CheckVersion直下の要素 GR003未チェック済のナビID
        public const String TAG_NOTGR003 = "NotGR003";
        // CheckVersion直下の要素 更新状態情報
        public const String TAG_MAPSTATE = "MapState";
        // CheckVersion直下の要素 種類ごとの件数
        public const String TAG_COUNT = "Count";
        // CheckVersion直下の要素 グループ
        public const String TAG_GROUP = "Group";
        // CheckVersion直下の要素 名前
        public const String TAG_NAME = "Name";
        // CheckVersion直下の要素 表示フラグ
        public const String TAG_MAPSTATEDETAIL = "MapStateDetail";
        // CheckVersion直下の要素 地図名称
        public const String TAG_MAPNAME = "MapName";
        // CheckVersion直下の要素 図番
        public const String TAG_TSUBAN = "Tsuban";
        // CheckVersion直下の要素 セットで提供されるDBのバージョン
        public const String TAG_DBVERSION = "DBVersion";
        // CheckVersion直下の要素 復旧フラグ
        public const String TAG_RECOVERYFLAG = "RecoveryFlag";

        // 転送URL
        public const String TAG_URL_URL = "URL";

        // 転送URL URL
        public const String TAG_URL_URL1 = "URL1";

        // 転送URL URL2
        public const String TAG_URL_URL2 = "URL2";

        // 転送URL URL3
        public const String TAG_URL_URL3 = "URL3";

        // 転送URL URL4
        public const String TAG_URL_URL4 = "URL4";

        // 転送URL URL5
        public const String TAG_URL_URL5 = "URL5";

        // 転送URL URL6
        public const String TAG_URL_URL6 = "URL6";

        // 転送URL URL7
        public const String TAG_URL_URL7 = "URL7";

        // 転送URL URL8
        public const String TAG_URL_URL8 = "URL8";

        // CheckVersion直下の要素 ファイル名
        public const String TAG_FILENAME = "FileName";
        // CheckVersion直下の要素 ファイルサイズ
        public const String TAG_FILESIZE = "FileSize";
        // CheckVersion直下の要素 ファイル状態
        public const String TAG_FILESTATE = "FileState";
        // CheckVersion直下の要素 ファイル情報
        public const String TAG_FILE = "File";
        // CheckVersion直下の要素 ファイル種類
        public const String TAG_FILEKIND = "FileKind";
        // CheckVersion直下の要素 状態詳細
        public const String TAG_FILESTATEDETAIL = "FileStateDetail";
        // CheckVersion直下の要素 転送情報
        public const String TAG_DOWNLOAD = "Download";
        // CheckVersion直下の要素 告知情報
        public const String TAG_NOTICE = "Notice";
        // CheckVersion直下の要素 ナビチャ情報
        public const String TAG_NAVICAFE = "NaviCafe";
        // Get情報 サーバ
        public const String TAG_SERVER = "Server";
        // Get情報 ヘルプ情報
        public const String TAG_HELP = "Help";
        // CheckVersion直下の要素 メジャーバージョン
        public const String TAG_VERSION_MAJOR = "VersionMajor";
        // CheckVersion直下の要素 マイナーバージョン
        public const String TAG_VERSION_MINOR = "VersionMinor";
        // CheckVersion直下の要素 メッセージ番号
        public const String TAG_MESSAGE_NO = "MessageNo";
        // CheckVersion直下の要素 メッセージ詳細
        public const String TAG_MESSAGE = "Message";
        // CheckVersion直下の要素 サインアップタイプ
        public const String TAG_SIGNUPTYPE = "SignUpType";
        // CheckVersion直下の要素 次回開始可能年
        public const String TAG_SUPDATE = "SupDate";
        // CheckVersion直下の要素 開始日
        public const String TAG_STARTDATE = "StartDate";
        // CheckVersion直下の要素 URL(規模:小)
        public const String TAG_URLSMALL = "Url";
        // CheckVersion直下の要素 ナビID(規模:小)
        public const String TAG_NAVIIDSMALL = "NaviId";
        // CheckVersion直下の要素 チェックコード
        public const String TAG_CHKCD = "ChkCd";
        // CheckVersion直下の要素 メディア期限
        public const String TAG_MEDIADEADLINE = "MediaDeadline";
        #endregion XMLタグ

        #region メッセージ返却用戻り値
        // 正常
        public const String RTN_SUCCESS = "e0100000";
        /// <summary>
        /// Each of the fifty error codes that follow is the letter e, then 01, then the five digits
        /// from the constant's name, giving eight characters: 17001 becomes e0117001. The success
        /// code above uses the same layout with 00000. The shared e01 start therefore cannot
        /// separate success from failure; only a comparison of the whole string can.
        /// </summary>
        public const String RTN_ERROR_17001 = "e0117001";
        public const String RTN_ERROR_17002 = "e0117002";
        public const String RTN_ERROR_17003 = "e0117003";
        public const String RTN_ERROR_17004 = "e0117004";
        public const String RTN_ERROR_17005 = "e0117005";
        /// <summary>
        /// The 17xxx numbers are not contiguous: 17005 is followed directly by 17009, so stepping
        /// through a numeric range reaches values that have no constant here.
        /// </summary>
        public const String RTN_ERROR_17009 = "e0117009";
        /// <summary>
        /// The 18xxx group starts here. Unlike the 17xxx group, it runs without gaps from 18001
        /// through 18009, nine codes in all.
        /// </summary>
        public const String RTN_ERROR_18001 = "e0118001";
        public const String RTN_ERROR_18002 = "e0118002";
        public const String RTN_ERROR_18003 = "e0118003";
        public const String RTN_ERROR_18004 = "e0118004";
        public const String RTN_ERROR_18005 = "e0118005";
        public const String RTN_ERROR_18006 = "e0118006";
        public const String RTN_ERROR_18007 = "e0118007";
        public const String RTN_ERROR_18008 = "e0118008";
        public const String RTN_ERROR_18009 = "e0118009";
        /// <summary>
        /// The 19xxx group is the largest, with thirty-four codes. Its first run goes from 19001 to
        /// 19009 and resumes at 19011, so no constant produces e0119010.
        /// </summary>
        public const String RTN_ERROR_19001 = "e0119001";
        public const String RTN_ERROR_19002 = "e0119002";
        public const String RTN_ERROR_19003 = "e0119003";
        public const String RTN_ERROR_19004 = "e0119004";
        public const String RTN_ERROR_19005 = "e0119005";
        public const String RTN_ERROR_19006 = "e0119006";
        public const String RTN_ERROR_19007 = "e0119007";
        public const String RTN_ERROR_19008 = "e0119008";
        public const String RTN_ERROR_19009 = "e0119009";
        /// <summary>
        /// From 19011 the numbers run unbroken to 19023, thirteen codes in this stretch.
        /// </summary>
        public const String RTN_ERROR_19011 = "e0119011";
        public const String RTN_ERROR_19012 = "e0119012";
        public const String RTN_ERROR_19013 = "e0119013";
        public const String RTN_ERROR_19014 = "e0119014";
        public const String RTN_ERROR_19015 = "e0119015";
        public const String RTN_ERROR_19016 = "e0119016";
        public const String RTN_ERROR_19017 = "e0119017";
        public const String RTN_ERROR_19018 = "e0119018";
        public const String RTN_ERROR_19019 = "e0119019";
        public const String RTN_ERROR_19020 = "e0119020";
        public const String RTN_ERROR_19021 = "e0119021";
        public const String RTN_ERROR_19022 = "e0119022";
        public const String RTN_ERROR_19023 = "e0119023";
        /// <summary>
        /// A hundreds digit of 1 opens a further block of eight consecutive codes, 19101 to 19108.
        /// Every value has the same fixed width, so string order matches numeric order: for
        /// example, e0119023 sorts before e0119101 because they first differ at the hundreds digit,
        /// 0 against 1.
        /// </summary>
        public const String RTN_ERROR_19101 = "e0119101";
        public const String RTN_ERROR_19102 = "e0119102";
        public const String RTN_ERROR_19103 = "e0119103";
        public const String RTN_ERROR_19104 = "e0119104";
        public const String RTN_ERROR_19105 = "e0119105";
        public const String RTN_ERROR_19106 = "e0119106";
        public const String RTN_ERROR_19107 = "e0119107";
        public const String RTN_ERROR_19108 = "e0119108";
        /// <summary>
        /// The 192xx block holds four consecutive codes, 19201 to 19204.
        /// </summary>
        public const String RTN_ERROR_19201 = "e0119201";
        public const String RTN_ERROR_19202 = "e0119202";
        public const String RTN_ERROR_19203 = "e0119203";
        public const String RTN_ERROR_19204 = "e0119204";
        /// <summary>
        /// The only code in the 20xxx range, with its last four digits zero. Like every code in
        /// this region, it is eight characters long and starts with e01.
        /// </summary>
        public const String RTN_ERROR_20000 = "e0120000";
        #endregion メッセージ返却用戻り値

        #region ナビチャ関連
        // 状態(正常)
        public const String NC_STATES_SUCCESS = "1";
        // 正常
        public const String NC_RTN_SUCCESS = "00000";
        /// <summary>
        /// The second code set has nineteen error codes, each five characters long: the letter N
        /// followed by four digits. The success value above is five zeros, the same length, so a
        /// length check cannot tell success from an error; the first character can, because no
        /// error code here starts with a digit. The state value "1" above is a separate flag and is
        /// not part of this code series.
        /// </summary>
        public const String NC_RTN_ERROR_N7001 = "N7001";
        public const String NC_RTN_ERROR_N7009 = "N7009";
        /// <summary>
        /// The N8xxx codes are 8001 to 8003, then 8005, 8007 and 8008; neither 8004 nor 8006 has a
        /// constant.
        /// </summary>
        public const String NC_RTN_ERROR_N8001 = "N8001";
        public const String NC_RTN_ERROR_N8002 = "N8002";
        public const String NC_RTN_ERROR_N8003 = "N8003";
        public const String NC_RTN_ERROR_N8005 = "N8005";
        public const String NC_RTN_ERROR_N8007 = "N8007";
        public const String NC_RTN_ERROR_N8008 = "N8008";
        /// <summary>
        /// N9001 stands alone ahead of the N91xx run. Within this set, the thousands digit splits
        /// the codes into 7, 8 and 9 groups, and the hundreds digit divides the 9 group further
        /// into 0, 1 and 2 blocks before the closing 9999.
        /// </summary>
        public const String NC_RTN_ERROR_N9001 = "N9001";
        /// <summary>
        /// N9101 to N9103 form one consecutive run of three codes.
        /// </summary>
        public const String NC_RTN_ERROR_N9101 = "N9101";
        public const String NC_RTN_ERROR_N9102 = "N9102";
        public const String NC_RTN_ERROR_N9103 = "N9103";
        /// <summary>
        /// The N92xx block is 9201, 9202, 9204, 9205, 9206 and 9209; 9203 has no constant.
        /// </summary>
        public const String NC_RTN_ERROR_N9201 = "N9201";
        public const String NC_RTN_ERROR_N9202 = "N9202";
        public const String NC_RTN_ERROR_N9204 = "N9204";
        public const String NC_RTN_ERROR_N9205 = "N9205";
        public const String NC_RTN_ERROR_N9206 = "N9206";
        public const String NC_RTN_ERROR_N9209 = "N9209";
        /// <summary>
        /// N9999 is the highest value in this set: four nines, the largest the four-digit layout
        /// allows.
        /// </summary>
        public const String NC_RTN_ERROR_N9999 = "N9999";
        #endregion ナビチャ関連

        #region ズームアプリ関連
        /// <summary>
        /// The third code set, twenty codes, reuses the NC_RTN_ERROR_ name prefix of the previous
        /// set, so the name alone does not show which set a constant belongs to; the leading letter
        /// Z of the value does. Like the N codes, each is one letter plus four digits, so an N
        /// value and a Z value are never equal even when their digits match, as with N7001 and
        /// Z7001.
        /// </summary>
        public const String NC_RTN_ERROR_Z7001 = "Z7001";
        public const String NC_RTN_ERROR_Z7002 = "Z7002";
        public const String NC_RTN_ERROR_Z7003 = "Z7003";
        public const String NC_RTN_ERROR_Z7004 = "Z7004";
        public const String NC_RTN_ERROR_Z7005 = "Z7005";
        public const String NC_RTN_ERROR_Z7009 = "Z7009";
        /// <summary>
        /// The Z8xxx codes are 8001 to 8004, then 8009.
        /// </summary>
        public const String NC_RTN_ERROR_Z8001 = "Z8001";
        public const String NC_RTN_ERROR_Z8002 = "Z8002";
        public const String NC_RTN_ERROR_Z8003 = "Z8003";
        public const String NC_RTN_ERROR_Z8004 = "Z8004";
        public const String NC_RTN_ERROR_Z8009 = "Z8009";
        /// <summary>
        /// Z9001 to Z9006 run consecutively. After them come 9008, 9011 and 9020, the last being
        /// the highest Z value.
        /// </summary>
        public const String NC_RTN_ERROR_Z9001 = "Z9001";
        public const String NC_RTN_ERROR_Z9002 = "Z9002";
        public const String NC_RTN_ERROR_Z9003 = "Z9003";
        public const String NC_RTN_ERROR_Z9004 = "Z9004";
        public const String NC_RTN_ERROR_Z9005 = "Z9005";
        public const String NC_RTN_ERROR_Z9006 = "Z9006";
        public const String NC_RTN_ERROR_Z9008 = "Z9008";
        public const String NC_RTN_ERROR_Z9011 = "Z9011";
        public const String NC_RTN_ERROR_Z9020 = "Z9020";
        #endregion ズームアプリ関連
    }
}
