/*
 * Gathers string identifiers for the module's screens, each equal to its own constant name (S101
 * holds "S101"), plus three transition keywords and an int used when judging comparison results.
 * Going by their comments, the hundreds digit groups the screens: 1xx checks before opening, 2xx
 * authentication and result checks, 3xx update progress, 4xx completion and follow-up requests,
 * 5xx exit and error paths, and 6xx map file initialisation.
 */
using System;

namespace MapUpdater.define
{
    /// <summary>
    /// Some screens carry the same label, such as S401 and S501 (cancel confirmation) or S605 and
    /// S607 (initialisation). Their strings still differ, so comparisons keep them apart. INIT,
    /// EXIT and PREV are words rather than S-numbers and cannot match any screen id. EQUAL is 0,
    /// the result that String.Compare and CompareTo give for equal strings.
    /// </summary>
    class Screens
    {
        //--------------------------------
        // 画面名
        //--------------------------------
        #region 画面名
        // 開始
        public const String S100 = "S100";
        // オープン前バージョンチェック
        public const String S101 = "S101";
        // 開始日入力
        public const String S102 = "S102";
        // 移行ファイルチェック
        public const String S103 = "S103";
        // 移行ファイル解像
        public const String S104 = "S104";
        // オフラインバージョンチェック
        public const String S105 = "S105";
        // 地図情報表示
        public const String S106 = "S106";
        // 告知
        public const String S110 = "S110";
        // ロクナビ本体アップデートの是非
        public const String S111 = "S111";
        // ロクナビ本体アップデートURL
        public const String S112 = "S112";

        // オンライン認証(地図更新サイトでユーザ認証するための入り口)
        public const String S200 = "S200";

        // プロキシ情報取得
        public const String S201 = "S201";

        // 地図更新サイトでユーザ認証
        public const String S202 = "S202";

        // ユーザトークン取得
        public const String S203 = "S203";

        // 認証処理
        public const String S204 = "S204";

        // 認証結果表示
        public const String S205 = "S205";

        // 続行の確認
        public const String S206 = "S206";

        // 戻る情報取得・状態確認画面(UpdateZMapInfo)
        public const String S210 = "S210";

        // 戻り値判定
        public const String S220 = "S220";
        // 購入案内表示
        public const String S230 = "S230";
        // ロクナビ本体アップデートの是非
        public const String S231 = "S231";
        // ロクナビ本体アップデートリンク
        public const String S232 = "S232";
        // 公開終了確認
        public const String S233 = "S233";
        // 移行ファイルチェック
        public const String S234 = "S234";

        // 地図更新中画面
        public const String S300 = "S300";
        // 転送確認
        public const String S301 = "S301";
        // 地図ファイル解答
        public const String S302 = "S302";
        // 地図情報取得中画面
        public const String S303 = "S303";
        // 地図データチェック
        public const String S304 = "S304";
        // ユーザー認証中画面
        public const String S305 = "S305";
        // DB更新中画面
        public const String S306 = "S306";
        // 更新完了
        public const String S307 = "S307";
        // 地図データを伴わない更新
        public const String S308 = "S308";
        // プロキシ取得
        public const String S310 = "S310";

        // 戻り値判定
        public const String S320 = "S320";

        // 完了通知
        public const String S400 = "S400";
        // キャンセル確認
        public const String S401 = "S401";
        // リトライ
        public const String S402 = "S402";

        // CheckApplication
        public const String S410 = "S410";

        // GetURL
        public const String S420 = "S420";
        // ポップアップURL起動
        public const String S430 = "S430";

        // 終了
        public const String S500 = "S500";
        // キャンセル確認
        public const String S501 = "S501";
        // リトライ回数オーバー
        public const String S502 = "S502";
        // 空き容量不足
        public const String S503 = "S503";
        // 接続確認
        public const String S504 = "S504";
        // メジャーバージョンチェック
        public const String S505 = "S505";

        // 地図ファイル初期化
        public const String S600 = "S600";
        // 初期化確認
        public const String S601 = "S601";
        // 転送後初期化確認
        public const String S602 = "S602";
        // 移行ファイル取込確認
        public const String S603 = "S603";
        // 転送前初期化確認
        public const String S604 = "S604";
        // 初期化実施
        public const String S605 = "S605";
        // 初期化結果
        public const String S606 = "S606";
        // 初期化実施
        public const String S607 = "S607";
        #endregion 画面名

        #region 遷移
        // 初期化
        public const String INIT = "INIT";
        // 戻らない
        public const String EXIT = "EXIT";
        // 戻る
        public const String PREV = "PREV";
        #endregion 遷移

        // 戻り値判定用
        public const int EQUAL = 0;
    }
}
