/*
 * Sends one HTTP request and returns the whole response body as a string. The five-argument
 * DoRequest stores its timeout in the shared static Timeout, calls the four-argument overload and
 * restores the default afterwards. That overload first sets process-wide ServicePointManager
 * options: the certificate callback chosen by ValidationFlag, the protocol, and Expect100Continue
 * off. It then builds the request, adds a proxy and credentials from AppSetting.Instance when they
 * are enabled, writes a UTF-8 body for POST and reads the reply. Timeout, ValidationFlag and the
 * ServicePointManager settings are all static, so each call can affect others in the same process.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using log4net;

namespace MapUpdater.common
{
    /// <summary>
    /// HttpUtilクラス
    /// </summary>
    class HttpUtil
    {
        //HTTPタイムアウト時間
        private const int TIMEOUT = 310000;

        //HTTPタイムアウト時間プロパティ
        private static int Timeout
        {
            //HTTPタイムアウト時間取得処理
            get;
            //HTTPタイムアウト時間設定処理
            set;
        } = TIMEOUT;

        /// <summary>
        /// HTTP通信時SSL証明書検証有無フラグ
        /// </summary>
        public static bool ValidationFlag
        {
            // Read on every DoRequest call. True installs OnRemoteCertificateValidationCallback;
            // false sets the callback to null, which leaves the framework's default certificate
            // check in place. Either choice is stored in ServicePointManager and so applies
            // process-wide.
            get;
            set;
        }
        
        /// <summary>
        /// SSL証明書検証コールバック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="certificate">証明書</param>
        /// <param name="chain">証明書チェイン</param>
        /// <param name="sslPolicyErrors">エラー</param>
        /// <returns></returns>
        private static bool OnRemoteCertificateValidationCallback (
            object sender, 
            X509Certificate certificate, 
            X509Chain chain, 
            SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a server certificate only when the framework found no policy error, such as
            // a name mismatch or an untrusted chain. Any such error makes the request fail with an
            // exception.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// HttpUtilクラスのコンストラクタ
        /// </summary>
        private HttpUtil()
        {
            //6.2.4の対応
            ValidationFlag = false;
        }

        /// <summary>
        /// メッセージ送受信処理(タイムアウト指定あり)
        /// </summary>
        /// <param name="url"></param>
        /// <param name="requestSrc"></param>
        /// <param name="timeOut"></param>
        /// <returns></returns>
        public static string DoRequest(string url, string requestSrc, 
            string contentType, string method, int timeOut)
        {
            // The value is kept in the static Timeout, which is what the four-argument overload
            // reads when it builds the request.
            Timeout = timeOut;
            try
            {
                return DoRequest(url, requestSrc, contentType, method);
            }
            finally
            {
                // The finally restores 310000 ms even when the request throws, so later calls
                // without a timeout argument get the default again.
                Timeout = TIMEOUT;
            }
        }

        /// <summary>
        /// メッセージ送受信処理
        /// </summary>
        /// <param name="url">アクセスURL</param>
        /// <param name="requestSrc">リクエストxml文字列</param>
        /// <returns>レスポンスxml文字列</returns>
        public static string DoRequest(string url, string requestSrc, 
            string contentType, string method)
        {
            // Only POST sends a body; for any other method requestSrc is ignored. The body is UTF-8
            // and ContentLength is its byte count, not its character count, so one kana counts as
            // 3.
            try
            {
                // グローバルインスタンス生成
                AppSetting setting = AppSetting.Instance;


                // SSL証明書検証有無フラグ
                if (ValidationFlag)
                {

                    // SSL証明書検証コールバック
                    ServicePointManager.ServerCertificateValidationCallback =
                        new RemoteCertificateValidationCallback(
                            OnRemoteCertificateValidationCallback);
                }
                else
                {
                    // SSL証明書検証を行わない場合
                    ServicePointManager.ServerCertificateValidationCallback = null;
                }

                // プロトコル定義
                try
                {
                    // SystemDefault lets the operating system choose the TLS version. If the
                    // runtime rejects that value by throwing, the catch forces TLS 1.2 instead.
                    // Either way the setting is process-wide.
                    ServicePointManager.SecurityProtocol =
                        SecurityProtocolType.SystemDefault;
                }
                catch
                {
                    System.Net.ServicePointManager.SecurityProtocol =
                        SecurityProtocolType.Tls12;
                }

                //指定されたURL向けのWebリクエストを生成する
                //(実際は「ｈｔｔｐ://」スキームに対応)
                WebRequest request = WebRequest.Create(url);

                //アクセス開始
                //タイムアウト時間設定
                request.Timeout = Timeout;
                //メソッド設定
                request.Method = method;
                //ContentType設定
                request.ContentType = contentType;
                //「Expect100Continue」プロパティ設定
                System.Net.ServicePointManager.Expect100Continue = false;

                //プロキシの設定がONならば
                if (setting.ProxyExistence)
                {
                   
                    // The port stays 0 when ProxyPort is null, empty, non-numeric or out of int
                    // range, because int.Parse throws and the empty catch swallows the exception.
                    // The proxy is then built with port 0.
                    int port = 0;
                    //ポート番号が数値に変換できるか
                    try
                    {
                        //ポート番号を数値に変換
                        port = int.Parse(setting.ProxyPort);
                    }
                    //ポート番号が数値に変換できない場合
                    catch(Exception)
                    {
                    }
                 
                   
                    //指定されたプロキシホストとポートを使用して初期化
                    WebProxy webProxy = new WebProxy(setting.ProxyURL, port);

                    //ユーザーのユーザー名がONならば
                    if (setting.UserExistence)
                    {
                          
                           //企業ユーザー認証情報設定オブジェクト生成
                            NetworkCredential credential
                                  = new NetworkCredential(setting.UserId, setting.UserPass);

                           //プロキシ認証資格情報設定
                           webProxy.Credentials = credential;
                  
                    }

                    //WebRequest.プロキシプロパティ設定
                    request.Proxy = webProxy;
                }  
                              
                //テキストエンコードをUTF-8で生成
                Encoding encoding = Encoding.UTF8;

                //リクエストが「POST」の場合
                if (method.Equals("POST"))
                {
                    //リクエストをUTF-8へエンコードしたときのバイト長取得
                    int length = encoding.GetByteCount(requestSrc);

                    //WebRequest.ContentLengthプロパティにリクエストの長さを設定
                    request.ContentLength = length;

                    //WebRequest.リクエストストリーム取得
                    using (System.IO.Stream stream = request.GetRequestStream())
                    {
                        //リクエストエンコーディングを使用して要求を記述できるようにストリームを開く
                        byte[] bytes = encoding.GetBytes(requestSrc);

                        //この要求にデータを書き込む
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }

                //WebResponseインスタンス取得
                WebResponse response = request.GetResponse();

                //取得したWebResponseの内容を処理するstreamを作成
                string responseStr = "";
                // The response is read completely before returning. HTTP error statuses never
                // reach this point, because GetResponse throws a WebException for them.
                using (System.IO.Stream stream = response.GetResponseStream())
                {
                    // StreamReader without an encoding argument reads UTF-8 and switches only if
                    // the body starts with a byte order mark. A reply in another charset is
                    // therefore decoded as UTF-8.
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        //ラインバッファからStreamReaderへすべて読み込む
                        responseStr = reader.ReadToEnd();
                    }
                }

                //取得値を返す
                return responseStr;

            }
            catch (Exception ex)
            {
                // Every failure leaves through here, including HTTP error statuses and timeouts.
                // When the exception wraps another, the inner one is thrown instead, so callers
                // see that cause's type. Only one level is unwrapped.
                if ( ex.InnerException == null )
                {
                    throw ex;
                }
                else
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
