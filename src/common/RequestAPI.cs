/*
 * Performs a startup server check as two chained POST calls, CheckVersion then GetAddInfo, and
 * reduces the outcome to a screen name, where "INIT" means carry on. Each call fills a request
 * object on AppSetting.Instance and sends it with HttpUtil.DoRequest. The JSON reply is converted
 * with JsonUtil.JsonToXml under its own root name and loaded into a response object, whose
 * ReturnCode TransitionScreen maps to a screen. GetAddInfo runs only when CheckVersion returned
 * INIT, and it sends the NaviID from CheckVersion's response, so the order cannot change.
 * ErrorCode and RestartTime on the shared settings carry error details to the next screen, and any
 * unexpected exception becomes S204.
 */
using log4net;
using MapUpdater.dto;
using System;

namespace MapUpdater.common 
{
    //通信処理用クラス
    class RequestAPI
    {
        //バイナリ設定クラスのインスタンスを取得する
        private readonly AppSetting appSetting = AppSetting.Instance;

        /// <summary>
        /// CheckVersion&GetAddInfo通信処理
        /// </summary>
        public string CheckVersionGetAddInfo()
        {
            //戻り値変数
            string nextScreenName = "INIT";

            // checkVersion実行
            nextScreenName = RequestCheckVersion();

            // 遷移しない場合のみ実行
            if (nextScreenName == "INIT")
            {
                // getAddInfo実行
                nextScreenName = RequestGetAddInfo();
            }

            //戻り値を返す
            return nextScreenName;
        }

        /// <summary>
        /// CheckVersion通信処理
        /// </summary>
        private string RequestCheckVersion()
        {
            //戻り値変数
            string nextScreenName = "INIT";

            //エラー情報初期化
            appSetting.ErrorCode = "";
            // Cleared first so that a code from an earlier run never reaches the error screen.
            // Both are set again only for a non-INIT result.
            appSetting.RestartTime = "";

            try
            {
                // Needs _GetDefineRes and _AuthUserRes to be filled by earlier calls. If one of
                // them or a nested part is null, the resulting exception is caught below and
                // reported as S204.
                string url = appSetting._GetDefineRes.Result.Server.URL2;

                //===============================================
                // CheckVersion
                //===============================================
                //CheckVersionのリクエストレスポンス情報を初期化
                appSetting._CheckVersionReq = new CheckVersionReq();
                // Replaced before sending, so after a failed call the settings hold fresh,
                // unfilled objects rather than the previous response.
                appSetting._CheckVersionRes = new CheckVersionRes();

                //リクエスト情報を設定
                // ①Version
                appSetting._CheckVersionReq.Version = "1";
                // ②ZMapInfoFile
                appSetting._CheckVersionReq.ZMapInfoFile = appSetting.ZMapInfoRead;
                // ③ClientType
                appSetting._CheckVersionReq.ClientType = appSetting.ClientType;
                // ④DLKind
                appSetting._CheckVersionReq.DLKind
                        = appSetting._GetDefineRes.Result.DLKind;
                // ⑤SelectRight
                appSetting._CheckVersionReq.SelectRight = "2";
                // ⑥UserToken
                appSetting._CheckVersionReq.UserToken
                    = appSetting._AuthUserRes.Results.UserToken;
                // ⑦UpdateZMapInfo
                appSetting._CheckVersionReq.UpdateZMapInfo = "0";

                //リクエスト情報をJSON形式にして保持
                string request = appSetting._CheckVersionReq.MakeRequestJson();

                // WebAPIにリクエストし、結果を保持
                string response = JsonUtil.JsonToXml(
                        HttpUtil.DoRequest(url, request,
                        "application/json; Charset=UTF-8", "POST"), "CheckVersion");

                // xml解析（Statusではxml処理）
                System.Xml.XmlDocument document = new System.Xml.XmlDocument();

                // If JsonToXml could not convert the reply, it returned the JSON text itself,
                // which LoadXml rejects; that also ends in S204.
                document.LoadXml(response);

                appSetting._CheckVersionRes.ReadXml(document);

                // CheckVersionのResponseデータから遷移画面を設定
                nextScreenName =
                    TransitionScreen.GetNextScreen4(
                        appSetting._CheckVersionRes.Status.ReturnCode);

                // 遷移しない場合は、エラー
                if (nextScreenName != "INIT")
                {
                    //エラー画面処理用（共通エラーのため）
                    appSetting.ErrorCode =
                        appSetting._CheckVersionRes.Status.ReturnCode;
                    // Only e0118001 copies RestartTime; it is the code that GetNextScreen4 sends
                    // to S205.
                    if (appSetting._CheckVersionRes.Status.ReturnCode ==
                                            "e0118001")
                    {
                        appSetting.RestartTime =
                                appSetting._CheckVersionRes.Status.RestartTime;                        
                    }

                    //独自の例外処理
                    throw new MapUpdaterException(nextScreenName);
                }
            }
            //例外処理（遷移）
            catch (MapUpdaterException ex)
            {
                // The exception only carries the screen name out of the try. This catch must stay
                // before the general one, because the compiler rejects a more specific catch
                // placed after catch (Exception).
                nextScreenName = ex.ScreenName;
            }
            //例外処理（通信）
            catch (Exception)
            {
                //ネットワーク通信する際にエラーが発生しました。
                nextScreenName = "S204";
            }

            //戻り値を返す
            return nextScreenName;
        }
        
        /// <summary>
        /// GetAddInfo通信処理
        /// </summary>
        private string RequestGetAddInfo()
        {
            //戻り値変数
            string nextScreenName = "INIT";

            //エラー情報初期化
            appSetting.ErrorCode = "";
            appSetting.RestartTime = "";

            // Unlike CheckVersion, a non-INIT code is returned directly rather than thrown; the
            // outcome is the same.
            try
            {
                //===============================================
                // GetAddInfo
                //===============================================
                //GetAddInfoのリクエストレスポンス情報を初期化
                appSetting._GetAddInfoReq = new GetAddInfoReq();
                // NaviID is read from _CheckVersionRes, so this call is only meaningful after a
                // CheckVersion that returned INIT.
                appSetting._GetAddInfoRes = new GetAddInfoRes();

                //リクエスト情報を設定
                // ①Version
                appSetting._GetAddInfoReq.Version = "1";
                // ②ClientType
                appSetting._GetAddInfoReq.ClientType = appSetting.ClientType;
                // ③NaviID
                appSetting._GetAddInfoReq.NaviID
                    = appSetting._CheckVersionRes.Result.NaviID;

                //リクエスト情報をJSON形式にして保持
                string request = appSetting._GetAddInfoReq.MakeRequestJson();

                // WebAPIにリクエストし、結果を保持
                string response = JsonUtil.JsonToXml(
                        HttpUtil.DoRequest(
                        appSetting._GetDefineRes.Result.Server.URL6,
                        request, "application/json; Charset=UTF-8", "POST"), "GetAddInfo");

                // xml解析（Statusではxml処理）
                System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                // The root name GetAddInfo becomes the document element that ReadXml receives.
                document.LoadXml(response);

                appSetting._GetAddInfoRes.ReadXml(document);

                // GetAddInfoのResponseデータから遷移画面を設定
                nextScreenName
                    = TransitionScreen.GetNextScreen5(
                                appSetting._GetAddInfoRes.Status.ReturnCode);

                // 遷移しない場合は、エラー
                if (nextScreenName != "INIT")
                {
                    // エラー画面処理用（共通エラーのため）
                    appSetting.ErrorCode =
                                appSetting._GetAddInfoRes.Status.ReturnCode;
                    // GetNextScreen5 also sends e0118001 to S205, so RestartTime is kept for the
                    // same screen as in CheckVersion.
                    if (appSetting._GetAddInfoRes.Status.ReturnCode == "e0118001")
                    {
                        appSetting.RestartTime
                            = appSetting._GetAddInfoRes.Status.RestartTime;
                    }
                }
            }
            //例外処理（通信）
            catch (Exception)
            {
                //ネットワーク通信する際にエラーが発生しました。
                nextScreenName = "S204";
            }

            //戻り値を返す
            return nextScreenName;
        }
    }
}
