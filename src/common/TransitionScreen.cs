/*
 * Maps a server return code to the name of the next screen, with one static method per calling
 * context. Each method starts from "INIT", which callers treat as success and continue, and a
 * switch chooses the error screen. Codes that are not listed fall to the default, which in every
 * method picks the same screen as the largest listed group. The e-prefixed methods take only a
 * return code. The two NC methods also take a status and return INIT only when status is "1" and
 * the code is "00000". The methods share no state, so each can be called alone.
 */
using MapUpdater.dto;

namespace MapUpdater.common
{
    /// <summary>
    /// A stateless holder of static lookups; nothing in it is created or stored.
    /// </summary>
    class TransitionScreen
    {
        #region Q&A92,93 Start　

        /// <summary>
        /// Knows three outcomes: e0100000 gives INIT, e0118001 gives S105, and every other value
        /// gives S106. A null returnCode also gets S106, because a C# string switch without a null
        /// case sends null to the default.
        /// </summary>
        public static string GetNextScreen1(string returnCode)
        {
            string strNextScreenName = "INIT";

            // 受信時パラメータチェックからの遷移
            switch (returnCode)
            {
                // 正常
                case "e0100000":
                    // Only the exact, case-sensitive string e0100000 counts as success. E0100000,
                    // or a code with spaces, goes to the default.
                    strNextScreenName = "INIT";
                    break;
                // ・システムエラーが発生しました（エラー番号：alert）   -- モーダル
                // ・通信エラーが発生しました。再度実行してください.
                case "e0117001":
                // Listing these codes does not change the result, since the default also returns
                // S106. To send one of them elsewhere, move it out of this group into its own
                // case.
                case "e0117002":
                case "e0117003":
                case "e0117004":
                case "e0117005":
                case "e0117009":
                case "e0118002":
                case "e0118003":
                case "e0118004":
                case "e0118005":
                case "e0118006":
                case "e0118007":
                case "e0118008":
                case "e0118009":
                case "e0119001":
                case "e0119002":
                case "e0119003":
                case "e0119004":
                case "e0119005":
                case "e0119006":
                case "e0119007":
                case "e0119008":
                case "e0119009":
                case "e0119011":
                case "e0119012":
                case "e0119013":
                case "e0119014":
                case "e0119015":
                case "e0119016":
                case "e0119017":
                case "e0119018":
                case "e0119019":
                case "e0119020":
                case "e0119021":
                case "e0119022":
                case "e0119023":
                case "e0119101":
                case "e0119102":
                case "e0119103":
                case "e0119104":
                case "e0119105":
                case "e0119106":
                case "e0119107":
                case "e0119108":
                case "e0119201":
                case "e0119202":
                case "e0119203":
                case "e0119204":
                    // 通信エラー画面へ遷移
                    strNextScreenName = "S106";
                    break;
                // The only code in this method with its own screen, S105.
                case "e0118001":
                    strNextScreenName = "S105";
                    break;
                // その他は、エラー
                default:

                    // 通信エラー画面へ遷移
                    strNextScreenName = "S106";
                    // Reached by any code outside the cases above, for instance an empty string.
                    break;
            }
            return strNextScreenName;
        }

        /// <summary>
        /// Maps every input exactly as GetNextScreen1 does: e0100000 to INIT, e0118001 to S105, and
        /// anything else to S106. The two methods are separate, so a change to one does not reach
        /// the other.
        /// </summary>
        public static string GetNextScreen2(string returnCode)
        {
            string strNextScreenName = "INIT";

            //受信時パラメータチェックから
            switch (returnCode)
            {
                // 正常
                case "e0100000":
                    strNextScreenName = "INIT";
                    break;

                // The same group as in GetNextScreen1, again giving the same result as the
                // default.
                case "e0117001":
                case "e0117002":
                case "e0117003":
                case "e0117004":
                case "e0117005":
                case "e0117009":
                case "e0118002":
                case "e0118003":
                case "e0118004":
                case "e0118005":
                case "e0118006":
                case "e0118007":
                case "e0118008":
                case "e0118009":
                case "e0119001":
                case "e0119002":
                case "e0119003":
                case "e0119004":
                case "e0119005":
                case "e0119006":
                case "e0119007":
                case "e0119008":
                case "e0119009":
                case "e0119011":
                case "e0119012":
                case "e0119013":
                case "e0119014":
                case "e0119015":
                case "e0119016":
                case "e0119017":
                case "e0119018":
                case "e0119019":
                case "e0119020":
                case "e0119021":
                case "e0119022":
                case "e0119023":
                case "e0119101":
                case "e0119102":
                case "e0119103":
                case "e0119104":
                case "e0119105":
                case "e0119106":
                case "e0119107":
                case "e0119108":
                case "e0119201":
                case "e0119202":
                case "e0119203":
                case "e0119204":
                    //通信エラー画面へ遷移
                    strNextScreenName = "S106";
                    break;

                // e0118001 is not in the group above, so removing this case would change its
                // screen from S105 to S106.
                case "e0118001":
                    strNextScreenName = "S105";
                    break;

                default:
                    // 通信エラー画面へ遷移
                    strNextScreenName = "S106";
                    break;
            }
            return strNextScreenName;
        }

        /// <summary>
        /// A third copy of the same mapping as GetNextScreen1 and GetNextScreen2.
        /// </summary>
        public static string GetNextScreen3(string returnCode)
        {
            string strNextScreenName = "INIT";

            //受信時パラメータチェックから
            switch (returnCode)
            {
                // 正常
                case "e0100000":
                    strNextScreenName = "INIT";
                    break;

                // Example: e0119020 matches here and gives S106, the same screen an empty string
                // gets from the default.
                case "e0117001":
                case "e0117002":
                case "e0117003":
                case "e0117004":
                case "e0117005":
                case "e0117009":
                case "e0118002":
                case "e0118003":
                case "e0118004":
                case "e0118005":
                case "e0118006":
                case "e0118007":
                case "e0118008":
                case "e0118009":
                case "e0119001":
                case "e0119002":
                case "e0119003":
                case "e0119004":
                case "e0119005":
                case "e0119006":
                case "e0119007":
                case "e0119008":
                case "e0119009":
                case "e0119011":
                case "e0119012":
                case "e0119013":
                case "e0119014":
                case "e0119015":
                case "e0119016":
                case "e0119017":
                case "e0119018":
                case "e0119019":
                case "e0119020":
                case "e0119021":
                case "e0119022":
                case "e0119023":
                case "e0119101":
                case "e0119102":
                case "e0119103":
                case "e0119104":
                case "e0119105":
                case "e0119106":
                case "e0119107":
                case "e0119108":
                case "e0119201":
                case "e0119202":
                case "e0119203":
                case "e0119204":
                    //通信エラー画面へ遷移
                    strNextScreenName = "S106";
                    break;

                // As in the two methods above, S105 is reached only by e0118001.
                case "e0118001":
                    strNextScreenName = "S105";
                    break;

                // A null or empty code also ends here with S106.
                default:
                    // 通信エラー画面へ遷移
                    strNextScreenName = "S106";
                    break;
            }
            return strNextScreenName;
        }
        #endregion Q&A92,93 End


        //ここから「詳細設計書_画面遷移.xls」用
        public static string GetNextScreen4(string returnCode)
        {
            //日報4.4の対応 S3->S20
            string strNextScreenName = "INIT";

            // 受信時パラメータチェックからの遷移
            switch (returnCode)
            {
                // 正常
                case "e0100000":
                    // RequestCheckVersion uses this mapping. INIT lets it go on to GetAddInfo; any
                    // other name is thrown in a MapUpdaterException and returned from there.
                    strNextScreenName = "INIT";
                    break;
                //Statusのチェック S1-6
                case "e0118001":
                    // システム障害エラー画面へ遷移
                    strNextScreenName = "S205";
                    // e0118001 is also the only code for which RequestCheckVersion copies
                    // RestartTime into the settings.
                    break;
                // 認確取得エラー画面へ遷移（再実行ボタン）
                case "e0119001":
                // Seven codes share S305. e0119007 is not in this run and falls into the S206
                // group below.
                case "e0119002":
                case "e0119003":
                case "e0119004":
                case "e0119005":
                case "e0119006":
                case "e0119008":
                    strNextScreenName = "S305";
                    break;
                // パラメータチェック
                // パラメータ異常 Q&A81
                case "e0119020":
                    // e0119020 gives S302 here, in GetNextScreen5 and in GetNextScreen6, but S603
                    // in GetNextScreen7.
                    strNextScreenName = "S302";
                    break;
                // 認証エラー画面へ遷移
                case "e0119103":
                    // In GetNextScreen5 this code falls into the S206 group, and GetNextScreen7
                    // sends it to S606.
                    strNextScreenName = "S304";
                    break;
                // 契約期間が終了しています
                case "e0119108":
                    // e0119108 gets S303 here, S206 in GetNextScreen5 and S607 in GetNextScreen7.
                    strNextScreenName = "S303";
                    break;
                // 認証エラー
                case "e0119101":
                    // S204 is also the name RequestAPI returns when a request throws, so this code
                    // and a failed connection lead to the same screen.
                    strNextScreenName = "S204";
                    break;
                // 認可エラー
                case "e0119104":
                // GetNextScreen7 maps these same three codes to S605.
                case "e0119105":
                case "e0119106":
                    strNextScreenName = "S308";
                    break;
                //Responseエラー画面へ遷移
                case "e0117001":
                // The listed codes and the default both give S206, so this list names codes
                // without changing any result.
                case "e0117002":
                case "e0117003":
                case "e0117004":
                case "e0117005":
                case "e0117009":
                case "e0118002":
                case "e0118003":
                case "e0118004":
                case "e0118005":
                case "e0118006":
                case "e0118007":
                case "e0118008":
                case "e0118009":
                case "e0119007":
                case "e0119009":
                case "e0119011":
                case "e0119012":
                case "e0119013":
                case "e0119014":
                case "e0119015":
                case "e0119016":
                case "e0119017":
                case "e0119018":
                case "e0119019":
                case "e0119021":
                case "e0119022":
                case "e0119023":
                case "e0119102":
                case "e0119107":
                case "e0119201":
                case "e0119202":
                case "e0119203":
                case "e0119204":
                    // 統一エラー画面へ遷移
                    strNextScreenName = "S206";
                    break;
                // その他は、エラー
                default:
                    // 統一エラー画面へ遷移
                    strNextScreenName = "S206";
                    // Reached by any code not listed, such as an empty string or null.
                    break;
            }
            return strNextScreenName;
        }

        /// <summary>
        /// GetAddInfo通信確認の場合の遷移画面取得処理
        /// </summary>
        /// <param name="returnCode"></param>
        /// <returns></returns>
        public static string GetNextScreen5(string returnCode)
        {
            //日報4.4の対応 S3->S20
            string strNextScreenName = "INIT";

            // 受信時パラメータチェックからの遷移
            switch (returnCode)
            {
                // 正常
                case "e0100000":
                    // RequestGetAddInfo uses this mapping. Only e0100000, e0118001 and e0119020
                    // have screens of their own. Everything else gives S206, including the codes
                    // GetNextScreen4 sends to S305, S304, S303, S204 and S308.
                    strNextScreenName = "INIT";
                    break;
                //Statusのチェック S1-6
                case "e0118001":
                    // システム障害エラー画面へ遷移
                    strNextScreenName = "S205";
                    break;
                // パラメータチェック
                // パラメータ異常 Q&A81
                case "e0119020":
                    strNextScreenName = "S302";
                    break;

                //Responseエラー画面へ遷移
                case "e0117001":
                // As in GetNextScreen4, this list and the default return the same S206.
                case "e0117002":
                case "e0117003":
                case "e0117004":
                case "e0117005":
                case "e0117009":
                case "e0118002":
                case "e0118003":
                case "e0118004":
                case "e0118005":
                case "e0118006":
                case "e0118007":
                case "e0118008":
                case "e0118009":
                case "e0119001":
                case "e0119002":
                case "e0119003":
                case "e0119004":
                case "e0119005":
                case "e0119006":
                case "e0119007":
                case "e0119008":
                case "e0119009":
                case "e0119011":
                case "e0119012":
                case "e0119013":
                case "e0119014":
                case "e0119015":
                case "e0119016":
                case "e0119017":
                case "e0119018":
                case "e0119019":
                case "e0119021":
                case "e0119022":
                case "e0119023":
                case "e0119101":
                case "e0119102":
                case "e0119103":
                case "e0119104":
                case "e0119105":
                case "e0119106":
                case "e0119107":
                case "e0119108":
                case "e0119201":
                case "e0119202":
                case "e0119203":
                case "e0119204":
                    // 統一エラー画面へ遷移
                    strNextScreenName = "S206";
                    break;
                // その他は、エラー
                default:
                    // 統一エラー画面へ遷移
                    strNextScreenName = "S206";
                    // Unknown, empty and null codes end here.
                    break;
            }
            return strNextScreenName;
        }

        /// <summary>
        /// GetMapListWithAccessToken通信確認【旧S7子フォルダ】の場合のS12用
        /// </summary>
        /// <param name="returnCode"></param>
        /// <returns></returns>
        public static string GetNextScreen6(string returnCode)
        {
            //日報4.4の対応 S3->S20
            string strNextScreenName = "INIT";

            // 受信時パラメータチェックからの遷移
            switch (returnCode)
            {
                // 正常
                case "e0100000":
                    // Returns the same screen as GetNextScreen5 for every input; the case lists
                    // are identical.
                    strNextScreenName = "INIT";
                    break;
                //Statusのチェック S1-6
                case "e0118001":
                    // システム障害エラー画面へ遷移
                    strNextScreenName = "S205";
                    break;
                // パラメータチェック
                // パラメータ異常 Q&A81
                case "e0119020":
                    strNextScreenName = "S302";
                    break;

                //Responseエラー画面へ遷移
                case "e0117001":
                case "e0117002":
                case "e0117003":
                case "e0117004":
                case "e0117005":
                case "e0117009":
                case "e0118002":
                case "e0118003":
                case "e0118004":
                case "e0118005":
                case "e0118006":
                case "e0118007":
                case "e0118008":
                case "e0118009":
                case "e0119001":
                case "e0119002":
                case "e0119003":
                case "e0119004":
                case "e0119005":
                case "e0119006":
                case "e0119007":
                case "e0119008":
                case "e0119009":
                case "e0119011":
                case "e0119012":
                case "e0119013":
                case "e0119014":
                case "e0119015":
                case "e0119016":
                case "e0119017":
                case "e0119018":
                case "e0119019":
                case "e0119021":
                case "e0119022":
                case "e0119023":
                case "e0119101":
                case "e0119102":
                case "e0119103":
                case "e0119104":
                case "e0119105":
                case "e0119106":
                case "e0119107":
                case "e0119108":
                case "e0119201":
                case "e0119202":
                case "e0119203":
                case "e0119204":
                    // 統一エラー画面へ遷移
                    strNextScreenName = "S206";
                    break;
                // その他は、エラー
                default:
                    // 統一エラー画面へ遷移
                    strNextScreenName = "S206";
                    // The same default S206 as in GetNextScreen5.
                    break;
            }
            return strNextScreenName;
        }


        //・システムエラーが発生しました（エラー番号：e0119108）(S6-2,S6-3,S6-4,S6-5,S6-6以外の)
        //・認証エラーが発生しました（エラー番号：e0119103
        //認可エラーが発生しました。（S6-6,S6-3）
        public static string GetNextScreen7(string returnCode)
        {
            // Uses its own set of screen names, S602 to S607, for the same codes. Success is still
            // INIT, and the default is S603.
            string strNextScreenName = "INIT";

            // 受信時パラメータチェックからの遷移
            switch (returnCode)
            {
                // 正常
                case "e0100000":
                    strNextScreenName = "INIT";
                    break;

                // システム障害エラー
                case "e0118001":
                    strNextScreenName = "S602";
                    break;

                // エラー画面へ遷移（認可エラー）
                case "e0119104":
                // These three codes, e0119103 and e0119108 each get a distinct screen here, but
                // e0119101 stays in the S603 group below.
                case "e0119105":
                case "e0119106":
                    strNextScreenName = "S605";
                    break;

                // エラー画面へ遷移（認証エラー）
                case "e0119103":
                    strNextScreenName = "S606";
                    break;
                // 契約期間が終了しています
                case "e0119108":
                    strNextScreenName = "S607";
                    break;

                // 通信
                case "e0117001":
                // Unlike GetNextScreen4 and GetNextScreen5, e0119020 is in this group, so it gets
                // S603 rather than S302.
                case "e0117002":
                case "e0117003":
                case "e0117004":
                case "e0117005":
                case "e0117009":
                case "e0118002":
                case "e0118003":
                case "e0118004":
                case "e0118005":
                case "e0118006":
                case "e0118007":
                case "e0118008":
                case "e0118009":
                case "e0119001":
                case "e0119002":
                case "e0119003":
                case "e0119004":
                case "e0119005":
                case "e0119006":
                case "e0119007":
                case "e0119008":
                case "e0119009":
                case "e0119011":
                case "e0119012":
                case "e0119013":
                case "e0119014":
                case "e0119015":
                case "e0119016":
                case "e0119017":
                case "e0119018":
                case "e0119019":
                case "e0119020":
                case "e0119021":
                case "e0119022":
                case "e0119023":
                case "e0119101":
                case "e0119102":
                case "e0119107":
                case "e0119201":
                case "e0119202":
                case "e0119203":
                case "e0119204":
                    // 通信エラー画面へ遷移
                    strNextScreenName = "S603";
                    break;

                // その他は、通信エラー画面へ遷移
                default:
                    // The only default in this class that gives neither S106 nor S206.
                    strNextScreenName = "S603";
                    break;
            }
            return strNextScreenName;
        }

        //S12画面のNC連携用
        public static string GetNextScreenNC1(string status, string returnCode)
        {
            // INIT survives only when status is exactly "1" and returnCode is exactly "00000". If
            // either differs, the switch runs on returnCode alone, so status "0" with code "00000"
            // reaches the default and gives S206.
            string strNextScreenName = "INIT";

            //Responseのチェック
            //このチェックは全てのAPIコールバック処理で共通に使えます

            if (status != "1" || returnCode != "00000")
            {
                //共通エラーをチェック
                switch (returnCode)
                {
                    //システム障害エラー画面へ遷移
                    case "N8001":
                    // N8001 and Z8001 both give S205 here. GetNextScreenNC2 gives S205 only for
                    // N8001 and puts Z8001 in its S206 group.
                    case "Z8001":
                        strNextScreenName = "S205";
                        break;

                    //エラー画面へ遷移(認可エラー)
                    case "Z9001":
                    // Z9007 is not listed, so it falls to the default S206.
                    case "Z9002":
                    case "Z9003":
                    case "Z9004":
                    case "Z9005":
                    case "Z9006":
                    case "Z9008":
                        strNextScreenName = "S305";
                        break;




                    //エラー画面へ遷移
                    case "N9101":  // Q&A81 1094
                    // N9101 and Z9020 give S302 here but S206 in GetNextScreenNC2.
                    case "Z9020":  // Q&A81 1094
                        strNextScreenName = "S302";
                        break;

                    //契約期間
                    case "N9102":
                        // N9102 gives S303 only here; GetNextScreenNC2 sends it to S206.
                        strNextScreenName = "S303";
                        break;


                    //通信エラー画面へ遷移 (通信)
                    case "N7001":
                    // Listed and unknown codes alike give S206. For example, a null returnCode
                    // with any status reaches the default and also gives S206.
                    case "N7009":
                    case "N8002":
                    case "N8003":
                    case "N8005":
                    case "N8007":
                    case "N8008":
                    case "N9001":
                    case "N9103":
                    case "N9201":
                    case "N9202":
                    case "N9204":
                    case "N9205":
                    case "N9206":
                    case "N9209":
                    case "N9999":
                    case "Z7001":
                    case "Z7002":
                    case "Z7003":
                    case "Z7004":
                    case "Z7005":
                    case "Z7009":
                    case "Z8002":
                    case "Z8003":
                    case "Z8004":
                    case "Z8009":
                    case "Z9011":
                        strNextScreenName = "S206";
                        break;

                    //その他は、通信エラー画面へ遷移
                    default:

                        // 通信エラー画面へ遷移
                        strNextScreenName = "S206";
                        break;
                }

            }
            return strNextScreenName;
        }

        //S15画面のNC連携用
        public static string GetNextScreenNC2(string status, string returnCode)
        {
            // Uses the same INIT rule as GetNextScreenNC1 but splits the error codes differently:
            // N8001 to S205, N9201 and N9209 to S301, N9202 to S306, N9206 to S307, and everything
            // else to S206.
            string strNextScreenName = "INIT";

            //Responseのチェック
            //このチェックは全てのAPIコールバック処理で共通に使えます

            if (status != "1" || returnCode != "00000")
            {
                //共通エラーをチェック
                switch (returnCode)
                {
                    //システム障害エラー
                    case "N8001":
                        strNextScreenName = "S205";
                        break;


                    //エラー画面へ遷移 
                    case "N9201":
                    // N9201 and N9209 are in GetNextScreenNC1's S206 group; only this method gives
                    // them S301.
                    case "N9209":

                        strNextScreenName = "S301";
                        break;

                    //エラー画面へ遷移（認可エラー）
                    case "N9202":
                        strNextScreenName = "S306";
                        break;

                    //認証エラー
                    case "N9206":
                        strNextScreenName = "S307";
                        break;

                    //通信エラー画面へ遷移
                    case "N7001":
                    // The comments between labels do not end the group: every label from N7001 to
                    // Z9020 falls through to the single assignment of S206.
                    case "N7009":
                    case "N8002":
                    case "N8003":
                    case "N8005":
                    case "N8007":
                    case "N8008":
                    case "N9001":
                    case "N9101":

                    //エラー画面へ遷移
                    case "N9102":   //権利情報不足
                    case "N9103":   //パラメータチェック

                    case "N9204":
                    case "N9205":
                    case "N9999":
                    case "Z7001":
                    case "Z7002":
                    case "Z7003":
                    case "Z7004":
                    case "Z7005":
                    case "Z7009":
                    case "Z8001":
                    case "Z8002":
                    case "Z8003":
                    case "Z8004":
                    case "Z8009":
                    case "Z9001":
                    case "Z9002":
                    case "Z9003":
                    case "Z9004":
                    case "Z9005":
                    case "Z9006":
                    case "Z9008":
                    case "Z9011":
                    case "Z9020":

                        // Z8001 and the Z9001 run, which GetNextScreenNC1 sends to S205 and S305,
                        // also end here with S206.
                        strNextScreenName = "S206";
                        break;

                    //その他は、通信エラー画面へ遷移
                    default:

                        // 通信エラー画面へ遷移
                        strNextScreenName = "S206";
                        break;
                }

            }
            return strNextScreenName;
        }
    }
}
