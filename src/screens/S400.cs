/*
 * Builds and runs the download-selection screen. The constructor fills up to five tab pages
 * (customer info, partial update, full update, software, notice), then removes the pages that
 * DispPattern does not use. The download button then checks the SD card, asks the server to update
 * the map info, checks free space and picks the next screen. When appSetting.DebugMode is set,
 * fixed text comes from the SetMessageTab methods and two static counters step through the
 * patterns and detail variants on successive openings. Otherwise the CreateMessageTab methods read
 * the version-check, add-info and message results held in appSetting. DispPattern and the selected
 * tab index together decide which data set is shown, sized, flagged for download and sent, and
 * failures in the download path end in a screen ID passed to SetNextScreen.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MapUpdater.screens
{
    /// <summary>
    /// 00400ダウンロード選択
    /// </summary>
    public class S400 : forms.FormButton1
    {
        /// <summary>アップデータ共通情報保存クラスインスタンス生成</summary>
        private readonly common.AppSetting appSetting = common.AppSetting.Instance;

        /// <summary>
        /// Static, so its value carries over from one S400 instance to the next. In DebugMode each
        /// new instance reads it as the pattern to show and later advances it, running from 1 to 13
        /// and then wrapping back to 1.
        /// </summary>
        private static int LocalPattern = 1;
        /// <summary>
        /// Also static; in DebugMode it picks the text variant from 0 to 3. Odd values split the
        /// city map entry into 25m and 50m lines, values above 1 fill the notice page, and once it
        /// passes 3 it resets to 0 and LocalPattern moves on.
        /// </summary>
        private static int LocalDetail = 0;

        /// <summary>
        /// 表示パターン
        ///   1: 地図 (権利なし & 権利あり)
        ///   2: 地図 (権利なしのみ)
        ///   3: 地図 (権利ありのみ)
        ///   4: ソフトのみ
        ///   5: 地図 (権利なし & 権利あり) + 分割地図権利なし
        ///   6: 地図 (権利なしのみ) + 分割地図権利なし
        ///   7: 地図 (権利ありのみ) + 分割地図権利なし
        /// </summary>
        private int DispPattern = 0;

        /// <summary>
        /// メッセージ：YYYY年MM月
        /// </summary>
        private string sMsg00001;

        /// <summary>
        /// メッセージ：YYYY年
        /// </summary>
        private string sMsg00002;

        /// <summary>
        /// メッセージ：地図更新の権利情報を確認できます。
        /// </summary>
        private string sMsg40001;

        /// <summary>
        /// メッセージ：道路／検索データをダウンロードできます。
        /// </summary>
        private string sMsg40002;

        /// <summary>
        /// メッセージ：道路／検索／市街図データをダウンロードできます。
        /// （全更新権利を使用します)。
        /// </summary>
        private string sMsg40003;

        /// <summary>
        /// メッセージ：ソフトウェアをダウンロードできます。
        /// </summary>
        private string sMsg40004;

        /// <summary>
        /// メッセージ：ダウンロードしたデータの利用回数をカウントしますので、無効にはできません。
        /// ダウンロード完了後「ダウンロードしたデータの使用」でご利用になるまで利用回数カウントは開始されません。
        /// </summary>
        private string sMsg40011;

        /// <summary>
        /// メッセージ：ソフトウェアをダウンロードできます。
        /// </summary>
        private string sMsg40012;

        /// <summary>
        /// メッセージ： 地図更新のサービス開始は __STARTDATE__ です。
        /// </summary>
        private string sMsg40013;

        /// <summary>
        /// メッセージ：地図更新の有効期限が切れています。
        /// </summary>
        private string sMsg40014;

        /// <summary>
        /// メッセージ：地図及びソフト更新の有効期限が切れています。
        /// </summary>
        private string sMsg40015;

        /// <summary>
        /// メッセージ：お客様は最新の地図データをダウンロード済みです。
        /// 次回の配信は __NEXTDATE__ を予定しております。
        /// </summary>
        private string sMsg40016;

        /// <summary>
        /// メッセージ：ダウンロード可能なデータはありません。
        /// 次回の配信は __NEXTYEAR__ を予定しております。
        /// </summary>
        private string sMsg40017;

        /// <summary>
        /// メッセージ：ダウンロード可能なデータはありません。
        /// </summary>
        private string sMsg40018;

        /// <summary>
        /// メッセージ：首都高速道路などで導入されているETC専用料金所を
        /// スマートICと同じ扱いで地図データに収録しております。
        /// ルート探索の設定の「スマートICを利用」を
        /// 「しない」に設定している場合は、スマートICのほか、
        /// ETC専用料金所もルート探索の対象外となります。
        /// 
        /// ※ETC車載器を装着し、ETCを利用される場合は
        ///　設定をご確認ください。
        /// </summary>
        private string sMsgN00001;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S400()
        {
            // Must run first: it creates tabControl1, pictureBox1, the buttons and the tooltip
            // that every following statement uses.
            InitializeComponent();

            // 遷移時処理
            // マウスイベントハンドラを登録
            pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(
                    ( sender, e ) => { base.OnMouseDown( e ); });
            // Together with the MouseDown handler above, this passes mouse presses and moves over
            // the picture box to the form's own OnMouseDown and OnMouseMove. The form does not
            // receive mouse events raised over a child control, so without this the picture area
            // would not act like the rest of the form.
            pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(
                    ( sender, e ) => { base.OnMouseMove( e ); });

            // ボタンのラベルを書換えします
            SetTitle(false, "ダウンロード選択");

            // The five page texts start empty. A page whose text is still blank or whitespace when
            // the removals run is dropped, and that rule is applied only to the notice page.
            String sTab0Text = "";
            String sTab1Text = "";
            String sTab2Text = "";
            String sTab3Text = "";
            String sTab5Text = "";
            // A MapUpdaterException from this block sends the app to the screen it names. Any
            // other exception leaves the form with whatever pages and texts were set before it.
            try
            {
                // UT転送を使用しない場合
                if( appSetting.DebugMode )
                {
                    // メッセージ設定
                    sMsg40001 = "地図更新の権利情報を確認できます。\r\n";
                    // Only these four messages and sMsgN00001 are set in this branch; the others
                    // stay null. The SetMessageTab methods do not read them because they build
                    // their text from fixed strings.
                    sMsg40002 = "道路／検索データをダウンロードできます。\r\n";
                    sMsg40003 = "道路／検索／市街図データをダウンロードできます。\r\n" +
                                "（全更新権利を使用します）。\r\n";
                    sMsg40004 = "ソフトウェアをダウンロードできます。\r\n";
                    // The leading line break puts the notice text one line below the top of its
                    // text box.
                    sMsgN00001 = "\r\n" +
                                 "首都高速道路などで導入されているETC専用料金所を" + "\r\n" +
                                 "スマートICと同じ扱いで地図データに収録しております。" + "\r\n" +
                                 "ルート探索の設定の「スマートICを利用」を" + "\r\n" +
                                 "「しない」に設定している場合は、スマートICのほか、" + "\r\n" +
                                 "ETC専用料金所もルート探索の対象外となります。" + "\r\n" +
                                 "\r\n" +
                                 "※ETC車載器を装着し、ETCを利用される場合は" + "\r\n" +
                                 "　設定をご確認ください。";

                    // Patterns 1 to 7 are used as they are. Patterns 8 to 13 are turned into the
                    // codes 81 to 86, for which only the customer info page and, if present, the
                    // notice page remain.
                    DispPattern = LocalPattern;
                    if( DispPattern >= 8 )
                    {
                        // The remainder maps each value in turn: 8 % 7 = 1 gives 81, 9 gives 82,
                        // and so on up to 13 % 7 = 6 giving 86. These are all the 8x codes that
                        // SetMessageTab0 tests.
                        DispPattern = 80 + ( DispPattern % 7 );
                        if( LocalDetail == 1 )
                        {
                            // Jumping from 1 straight to 3 means each 8x pattern is shown only
                            // with detail 0 and detail 3. After 3 the increment below resets, so
                            // the pattern appears twice: once without and once with the notice
                            // page.
                            LocalDetail = 3;
                        }
                    }

                    // The customer page text depends only on DispPattern, not on LocalDetail.
                    sTab0Text = SetMessageTab0();
                    // LocalDetail % 2 selects the city map layout: details 1 and 3 pass 1 (split
                    // lines), and details 0 and 2 pass 0 (single line).
                    sTab1Text = SetMessageTab1( LocalDetail % 2 );
                    sTab2Text = SetMessageTab2( LocalDetail % 2 );
                    sTab3Text = SetMessageTab3();

                    // 空白ページ
                    if( LocalDetail > 1 )
                    {
                        // Only details 2 and 3 fill the notice page, so the first openings of each
                        // pattern show it removed.
                        sTab5Text = sMsgN00001;
                    }

                    // Advances the cycle after the texts are built, so the next instance shows the
                    // next variant. For example, pattern 1 runs details 0, 1, 2 and 3 over four
                    // openings before pattern 2 starts at detail 0.
                    if( ++LocalDetail > 3 )
                    {
                        LocalDetail = 0;

                        // After pattern 13, shown as 86, the cycle wraps back to pattern 1.
                        if( ++LocalPattern > 13 )
                        {
                            LocalPattern = 1;
                        }
                    }
                }
                else
                {
                    // 表示メッセージの取得
                    if( !appSetting._GetMessageRes.GetMessage( "000001", ref sMsg00001 ) ||
                         !appSetting._GetMessageRes.GetMessage( "000002", ref sMsg00002 ) ||
                         !appSetting._GetMessageRes.GetMessage( "S40001", ref sMsg40001 ) ||
                         !appSetting._GetMessageRes.GetMessage( "S40002", ref sMsg40002 ) ||
                         !appSetting._GetMessageRes.GetMessage( "S40003", ref sMsg40003 ) ||
                         !appSetting._GetMessageRes.GetMessage( "S40004", ref sMsg40004 ) ||
                         !appSetting._GetMessageRes.GetMessage( "S40011", ref sMsg40011 ) ||
                         !appSetting._GetMessageRes.GetMessage( "S40012", ref sMsg40012 ) ||
                         !appSetting._GetMessageRes.GetMessage( "S40013", ref sMsg40013 ) ||
                         !appSetting._GetMessageRes.GetMessage( "S40014", ref sMsg40014 ) ||
                         !appSetting._GetMessageRes.GetMessage( "S40015", ref sMsg40015 ) ||
                         !appSetting._GetMessageRes.GetMessage( "S40016", ref sMsg40016 ) ||
                         !appSetting._GetMessageRes.GetMessage( "S40017", ref sMsg40017 ) ||
                         !appSetting._GetMessageRes.GetMessage( "S40018", ref sMsg40018 ) ||
                         !appSetting._GetMessageRes.GetMessage( "N00001", ref sMsgN00001 ) )
                    {
                        // The || chain stops at the first lookup that fails, so the messages after
                        // it stay null. The error code is stored in appSetting before throwing,
                        // and the catch below moves to the screen named in the exception.
                        appSetting.ErrorCode = "e0119203";
                        throw new common.MapUpdaterException( "S206" );
                    }

                    // The pattern comes from the version-check result already held in appSetting.
                    // It must be set before the CreateMessageTab calls, because they branch on it.
                    DispPattern = appSetting._CheckVersionRes.GetDisplayPattern();

                    // Each builder reads appSetting._CheckVersionRes, and the customer page for
                    // pattern 81 also reads _GetAddInfoRes. Those results must therefore be loaded
                    // before this screen is constructed.
                    sTab0Text = CreateMessageTab0();
                    sTab1Text = CreateMessageTab1();
                    sTab2Text = CreateMessageTab2();
                    sTab3Text = CreateMessageTab3();
                    // Outside DebugMode the notice page always gets N00001; a blank message
                    // removes the page below.
                    sTab5Text = sMsgN00001;
                }

                // Each page's first child is its display control: label1 to label4 for pages 0 to
                // 3, and textBox1 for the notice page. Texts are written by position, so they must
                // all be set before any page is removed and the indices shift.
                tabControl1.TabPages[0].Controls[0].Text = sTab0Text;
                tabControl1.TabPages[1].Controls[0].Text = sTab1Text;
                tabControl1.TabPages[2].Controls[0].Text = sTab2Text;
                tabControl1.TabPages[3].Controls[0].Text = sTab3Text;
                tabControl1.TabPages[4].Controls[0].Text = sTab5Text;

                // 空白ページ:スマートIC
                if( string.IsNullOrWhiteSpace( sTab5Text ) )
                {
                    // Pages are removed from the highest index down. Each Remove therefore still
                    // finds the lower pages at their original positions.
                    tabControl1.TabPages.Remove( tabControl1.TabPages[4] );
                }

                // ソフトのみは、地図に関するページ非表示
                if( DispPattern != 3 && DispPattern != 4 )
                {
                    // Page 3, the software page, stays only for patterns 3 and 4.
                    tabControl1.TabPages.Remove( tabControl1.TabPages[3] );
                }

                // 権利なしの地図がない場合は対象タブを非表示
                if( DispPattern != 1 && DispPattern != 3 &&
                    DispPattern != 5 && DispPattern != 7 )
                {
                    // Page 2, the full-update page, stays only for patterns 1, 3, 5 and 7.
                    tabControl1.TabPages.Remove( tabControl1.TabPages[2] );
                }

                // 権利なしの地図がない場合はソフト含む対象タブを非表示
                if( DispPattern != 1 && DispPattern != 2 &&
                    DispPattern != 5 && DispPattern != 6 )
                {
                    // Page 1, the partial-update page, stays only for patterns 1, 2, 5 and 6. The
                    // resulting layouts are: 1 and 5 keep info, partial, full; 2 and 6 keep info,
                    // partial; 3 keeps info, full, software; 4 keeps info, software; 7 keeps info,
                    // full; 8x keeps info only. The notice page, when kept, comes last in each.
                    // ButtonMiddle2_Click, ConvertCVtoUZ and the tab handler all depend on these
                    // indices.
                    tabControl1.TabPages.Remove( tabControl1.TabPages[1] );
                }

                // ツールヒントメッセージの設定
                this.toolTipLarge1.SetToolTip(tabControl1, sMsg40001);
                // 更新ファイルダウンロードボタンを非活性化
                this.buttonMiddle2.Enabled = false;
            }
            catch (common.MapUpdaterException e)
            {
                // The exception carries the ID of the screen to move to, for example S206 when a
                // message lookup fails.
                SetNextScreen(e.ScreenName);
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Tab0に表示する文字列作成(UT転送なし)
        /// </summary>
        /// <returns>表示文字列</returns>
        private string SetMessageTab0()
        {
            // Builds the customer page from fixed strings in three parts: the IDs and expiry date,
            // the partial and full rights, then one closing message chosen by DispPattern.
            // Patterns 82 and 83 show the other expiry date and no rights at all. Patterns 85 and
            // 86 show no partial right. Pattern 86 shows the full right as used 1 of 1, while the
            // rest show 0 of 1.
            string strDialogMessage = "";

            strDialogMessage += "\r\n";
            strDialogMessage += "　製品品番　　　　　　　：　CN-ABCDEF\r\n";
            strDialogMessage += "　車載機ID　　　　　　　：　ABC0001-123456\r\n";
            if ( DispPattern == 82 || DispPattern == 83 )
            {
                strDialogMessage += "　ダウンロード有効期限　：　2020年09月30日\r\n";
            }
            else
            {
                strDialogMessage += "　ダウンロード有効期限　：　2023年09月30日\r\n";
            }
            if ( DispPattern == 82 || DispPattern == 83 || DispPattern == 85 || DispPattern == 86 )
            {
                strDialogMessage += "　部分更新権利　　　　　：　なし\r\n";
            }
            else
            {
                strDialogMessage += "　部分更新権利　　　　　：　あり\r\n";
            }
            if ( DispPattern == 82 || DispPattern == 83 )
            {
                strDialogMessage += "　全更新権利　　　　　　：　なし\r\n";
            }
            else if ( DispPattern == 86 )
            {
                strDialogMessage += "　全更新権利　　　　　　：　あり\r\n";
                strDialogMessage += "　　利用回数／権利数　　：　1 / 1 回\r\n";
            }
            else
            {
                strDialogMessage += "　全更新権利　　　　　　：　あり\r\n";
                strDialogMessage += "　　利用回数／権利数　　：　0 / 1 回\r\n";
            }
            strDialogMessage += "\r\n";

            // Patterns 1 to 3 and 5 to 7 have map data and 4 is software only. Codes 81 to 85 each
            // have their own message, and 86 or any other value falls to the final else.
            if ( DispPattern == 1 || DispPattern == 2 || DispPattern == 3 || 
                 DispPattern == 5 || DispPattern == 6 || DispPattern == 7 )
            {
                strDialogMessage += "　最新の地図データが見つかりました。\r\n";
                strDialogMessage += "　地図データをダウンロードできます。";
            }
            else if ( DispPattern == 4 )
            {
                strDialogMessage += "　最新のソフトウェアが見つかりました。\r\n";
                strDialogMessage += "　ソフトウェアをダウンロードできます。";
            }
            else if ( DispPattern == 81 )
            {
                strDialogMessage += "　地図更新のサービス開始は2021年04月01日です。";
            }
            else if ( DispPattern == 82 )
            {
                strDialogMessage += "　地図更新の有効期限が切れています。";
            }
            else if ( DispPattern == 83 )
            {
                strDialogMessage += "　地図及びソフト更新の有効期限が切れています。";
            }
            else if ( DispPattern == 84 )
            {
                strDialogMessage += "　お客様は最新の地図データをダウンロード済みです。\r\n";
                strDialogMessage += "　次回の配信は2021年04月末を予定しております。";
            }
            else if ( DispPattern == 85 )
            {
                strDialogMessage += "　ダウンロード可能なデータはありません。\r\n";
                strDialogMessage += "　次回の配信は2021年08月末を予定しております。";
            }
            else 
            {
                // Reached for 86 and for any pattern not tested above, such as 0.
                strDialogMessage += "　ダウンロード可能なデータはありません。";
            }

            return strDialogMessage;
        }

        /// <summary>
        /// Tab1に表示する文字列作成(UT転送なし)
        /// </summary>
        /// <returns>表示文字列</returns>
        private string SetMessageTab1( int gr103 )
        {
            // Builds the partial-update page from fixed text. Patterns 1 and 5 differ only in
            // software version and size, and pattern 2 and the final branch differ in the same
            // way. The final branch covers 3, 4, 6, 7 and the 8x codes. gr103 == 1 splits the city
            // map into 25m and 50m lines, adding one text line.
            string strDialogMessage = "";

            strDialogMessage += "【地図データバージョン】\r\n";

            if ( DispPattern == 1 ) 
            {
                strDialogMessage += "　道路地図　：2020-03   \r\n" +
                                    "　画像　　　：2020-03   \r\n" +
                                    "　音声　　　：2020-03   \r\n" +
                                    "　索引　　　：2020-02   \r\n";
                // gr103 is LocalDetail % 2, so details 1 and 3 take the two-line city form.
                if ( gr103 == 1 )
                {
                    strDialogMessage += "　市街図 25m：-------   \r\n" +
                                        "　市街図 50m：-------   \r\n" +
                                        "\r\n";
                }
                else
                {
                    strDialogMessage += "　市街図　　：-------   \r\n" +
                                        "\r\n";
                }
                strDialogMessage += "【ソフトバージョン】　　XXX-mmmm-nnnn" + "\r\n" +
                                    "\r\n" +
                                    "【ダウンロードサイズ】　 1,814 メガバイト";
            }
            else if ( DispPattern == 5 )
            {
                strDialogMessage += "　道路地図　：2020-03   \r\n" +
                                    "　画像　　　：2020-03   \r\n" +
                                    "　音声　　　：2020-03   \r\n" +
                                    "　索引　　　：2020-02   \r\n";
                if ( gr103 == 1 )
                {
                    strDialogMessage += "　市街図 25m：-------   \r\n" +
                                        "　市街図 50m：-------   \r\n" +
                                        "\r\n";
                }
                else
                {
                    strDialogMessage += "　市街図　　：-------   \r\n" +
                                        "\r\n";
                }
                strDialogMessage += "【ソフトバージョン】　　-------------" + "\r\n" +
                                    "\r\n" +
                                    "【ダウンロードサイズ】　   825 メガバイト";
            }
            else if( DispPattern == 2 )
            {
                // From here on, the city map version carries a * mark. The recovery note is
                // therefore placed to the right of the voice and index entries, split across those
                // two lines.
                strDialogMessage += "　道路地図　：2020-03   \r\n" +
                                    "　画像　　　：2020-03   \r\n" +
                                    "　音声　　　：2020-03       " +
                                    "左記の * 印のデータは、修復用または\r\n" +
                                    "　索引　　　：2020-02       " +
                                    "再ダウンロード用のデータです。\r\n";
                if ( gr103 == 1 )
                {
                    strDialogMessage += "　市街図 25m：2019-01  *\r\n" +
                                        "　市街図 50m：-------   \r\n" +
                                        "\r\n";
                }
                else
                {
                    strDialogMessage += "　市街図　　：2019-01  *\r\n" +
                                        "\r\n";
                }
                strDialogMessage += "【ソフトバージョン】　　XXX-mmmm-nnnn" + "\r\n" +
                                    "\r\n" +
                                    "【ダウンロードサイズ】　 7,003 メガバイト";
            }
            else
            {
                strDialogMessage += "　道路地図　：2020-03   \r\n" +
                                    "　画像　　　：2020-03   \r\n" +
                                    "　音声　　　：2020-03       " +
                                    "左記の * 印のデータは、修復用または\r\n" +
                                    "　索引　　　：2020-02       " +
                                    "再ダウンロード用のデータです。\r\n";
                if ( gr103 == 1 )
                {
                    strDialogMessage += "　市街図 25m：2019-01  *\r\n" +
                                        "　市街図 50m：-------   \r\n" +
                                        "\r\n";
                }
                else
                {
                    strDialogMessage += "　市街図　　：2019-01  *\r\n" +
                                        "\r\n";
                }
                strDialogMessage += "【ソフトバージョン】　　-------------" + "\r\n" +
                                    "\r\n" +
                                    "【ダウンロードサイズ】　 6,014 メガバイト";
            }
            return strDialogMessage;
        }

        /// <summary>
        /// Tab2に表示する文字列作成(UT転送なし)
        /// </summary>
        /// <returns>表示文字列</returns>
        private string SetMessageTab2( int gr103 )
        {
            // Same layout as SetMessageTab1, but for the full-update page, with every city map
            // version filled in. Pattern 3 and the final branch show road, image and voice as
            // absent and the index marked with *, so they also carry the recovery note.
            string strDialogMessage = "";

            strDialogMessage += "【地図データバージョン】\r\n";

            if ( DispPattern == 1 ) 
            {
                strDialogMessage += "　道路地図　：2020-03   \r\n" +
                                    "　画像　　　：2020-03   \r\n" +
                                    "　音声　　　：2020-03   \r\n" +
                                    "　索引　　　：2020-02   \r\n";
                if ( gr103 == 1 )
                {
                    strDialogMessage += "　市街図 25m：2020-01   \r\n" +
                                        "　市街図 50m：2020-01   \r\n" +
                                        "\r\n";
                }
                else
                {
                    strDialogMessage += "　市街図　　：2020-01   \r\n" +
                                        "\r\n";
                }
                strDialogMessage += "【ソフトバージョン】　　XXX-mmmm-nnnn" + "\r\n" +
                                    "\r\n" +
                                    "【ダウンロードサイズ】　 7,004 メガバイト";
            }
            else if ( DispPattern == 5 )
            {
                strDialogMessage += "　道路地図　：2020-03   \r\n" +
                                    "　画像　　　：2020-03   \r\n" +
                                    "　音声　　　：2020-03   \r\n" +
                                    "　索引　　　：2020-02   \r\n";
                if ( gr103 == 1 )
                {
                    strDialogMessage += "　市街図 25m：2020-01   \r\n" +
                                        "　市街図 50m：2020-01   \r\n" +
                                        "\r\n";
                }
                else
                {
                    strDialogMessage += "　市街図　　：2020-01   \r\n" +
                                        "\r\n";
                }
                strDialogMessage += "【ソフトバージョン】　　-------------" + "\r\n" +
                                    "\r\n" +
                                    "【ダウンロードサイズ】　 6,015 メガバイト";
            }
            else if( DispPattern == 3 )
            {
                strDialogMessage += "　道路地図　：-------   \r\n" +
                                    "　画像　　　：-------   \r\n" +
                                    "　音声　　　：-------       " +
                                    "左記の * 印のデータは、修復用または\r\n" +
                                    "　索引　　　：2020-02  *    " +
                                    "再ダウンロード用のデータです。\r\n";
                if ( gr103 == 1 )
                {
                    strDialogMessage += "　市街図 25m：2020-01   \r\n" +
                                        "　市街図 50m：2020-01   \r\n" +
                                        "\r\n";
                }
                else
                {
                    strDialogMessage += "　市街図　　：2020-01   \r\n" +
                                        "\r\n";
                }
                strDialogMessage += "【ソフトバージョン】　　XXX-mmmm-nnnn" + "\r\n" +
                                    "\r\n" +
                                    "【ダウンロードサイズ】　 6,747 メガバイト";
            }
            else
            {
                strDialogMessage += "　道路地図　：-------   \r\n" +
                                    "　画像　　　：-------   \r\n" +
                                    "　音声　　　：-------       " +
                                    "左記の * 印のデータは、修復用または\r\n" +
                                    "　索引　　　：2020-02  *    " +
                                    "再ダウンロード用のデータです。\r\n";
                if ( gr103 == 1 )
                {
                    strDialogMessage += "　市街図 25m：2020-01   \r\n" +
                                        "　市街図 50m：2020-01   \r\n" +
                                        "\r\n";
                }
                else
                {
                    strDialogMessage += "　市街図　　：2020-01   \r\n" +
                                        "\r\n";
                }
                strDialogMessage += "【ソフトバージョン】　　-------------" + "\r\n" +
                                    "\r\n" +
                                    "【ダウンロードサイズ】　 5,758 メガバイト";
            }

            return strDialogMessage;
        }

        /// <summary>
        /// Tab3に表示する文字列作成(UT転送なし)
        /// </summary>
        /// <returns>表示文字列</returns>
        private string SetMessageTab3()
        {
            // Software page text, the same for every pattern.
            string strDialogMessage = "";

            strDialogMessage += "【ソフトバージョン】　　XXX-mmmm-nnnn" + "\r\n" +
                                "\r\n" +
                                "【ダウンロードサイズ】　   989 メガバイト"; 

            return strDialogMessage;
        }

        /// <summary>
        /// Tab0に表示する文字列作成(UT転送あり)
        /// </summary>
        /// <returns>表示文字列</returns>
        private string CreateMessageTab0()
        {
            // Builds the customer page from _CheckVersionRes.Result. NaviID is split after its
            // seventh character with a hyphen, so ABCDEFGHIJ shows as ABCDEFG-HIJ. ExpDate2 is
            // read as four year digits, two month digits and two day digits, joined with 年, 月 and
            // 日. A value shorter than these offsets makes Substring throw, and the constructor's
            // catch then ends the setup.
            string strDialogMessage = "";

            strDialogMessage += "\r\n" +
                                "　製品品番　　　　　　　：　" +
                                appSetting._CheckVersionRes.Result.ProductCode +
                                "\r\n" +
                                "　車載機ID　　　　　　　：　" +
                                appSetting._CheckVersionRes.Result.NaviID.Substring(0, 7) +
                                "-" +
                                appSetting._CheckVersionRes.Result.NaviID.Substring(7) +
                                "\r\n" +
                                "　ダウンロード有効期限　：　" +
                                appSetting._CheckVersionRes.Result.ExpDate2.Substring(0, 4) +
                                "年" +
                                appSetting._CheckVersionRes.Result.ExpDate2.Substring(4, 2) +
                                "月" +
                                appSetting._CheckVersionRes.Result.ExpDate2.Substring(6, 2) +
                                "日" +
                                "\r\n" +
                                "　部分更新権利　　　　　：　";
            // Patterns 82 and 83 show なし whatever PartMap holds; otherwise only a PartMap of "0"
            // gives なし.
            if( appSetting._CheckVersionRes.Result.PartMap == "0" || 
                DispPattern == 82 || DispPattern == 83 )
            {
                strDialogMessage += "なし";
            }
            else
            {
                strDialogMessage += "あり";
            }
            strDialogMessage += "\r\n" +
                                "　全更新権利　　　　　　：　";
            // Same rule for the full right. Only when it shows あり does the usage line follow,
            // built as AllUsed / AllMap: for example, AllUsed "0" and AllMap "1" give 0 / 1 回.
            if( appSetting._CheckVersionRes.Result.AllMap == "0" ||
                DispPattern == 82 || DispPattern == 83 )
            {
                strDialogMessage += "なし";
            }
            else
            {
                strDialogMessage += "あり" +
                                    "\r\n" +
                                    "　　利用回数／権利数　　：　" +
                                    appSetting._CheckVersionRes.Result.AllUsed +
                                    " / " +
                                    appSetting._CheckVersionRes.Result.AllMap +
                                    " 回";
            }
            strDialogMessage += "\r\n" +
                                "\r\n";

            // The closing message follows the same pattern split as SetMessageTab0 but uses the
            // server messages. A pattern outside these cases adds nothing after the blank line.
            if ( DispPattern == 1 || DispPattern == 2 || DispPattern == 3 || 
                 DispPattern == 5 || DispPattern == 6 || DispPattern == 7 )
            {
                strDialogMessage += sMsg40011;
            }
            else if ( DispPattern == 4 )
            {
                strDialogMessage += sMsg40012;
            }
            else if ( DispPattern == 81 )
            {
                // StartDate uses the same four-two-two digit layout as ExpDate2, and the formatted
                // result replaces __STARTDATE__ in the S40013 text.
                string startDate = appSetting._GetAddInfoRes.Result.StartDate.Substring( 0, 4 ) +
                                   "年" +
                                   appSetting._GetAddInfoRes.Result.StartDate.Substring( 4, 2) +
                                   "月" +
                                   appSetting._GetAddInfoRes.Result.StartDate.Substring( 6, 2) +
                                   "日";
                strDialogMessage += sMsg40013.Replace( "__STARTDATE__", startDate );
            }
            else if ( DispPattern == 82 )
            {
                strDialogMessage += sMsg40014;
            }
            else if ( DispPattern == 83 )
            {
                strDialogMessage += sMsg40015;
            }
            else if ( DispPattern == 84 )
            {
                // The placeholder is filled with the 000001 message text as it was loaded, not
                // with a date computed here; pattern 85 does the same with 000002.
                strDialogMessage += sMsg40016.Replace( "__NEXTDATE__", sMsg00001 );
            }
            else if ( DispPattern == 85 )
            {
                strDialogMessage += sMsg40017.Replace( "__NEXTYEAR__", sMsg00002 );
            }
            else if ( DispPattern == 86 )
            {
                strDialogMessage += sMsg40018;
            }

            return strDialogMessage;
        }

        /// <summary>
        /// Tab1に表示する文字列作成(UT転送あり)
        /// </summary>
        /// <returns>表示文字列</returns>
        private string CreateMessageTab1()
        {
            // Each SearchMapNotRight call fills the version string and recovery mark for one data
            // group through ref parameters. Each call also receives strCityDivide by ref. Only the
            // value "o" left after all six calls selects the split city layout below.
            string strDialogMessage = "";
            string strMapVer        = "";
            string strMapRecover    = "";
            string strImageVer      = "";
            string strImageRecover  = "";
            string strVoiceVer      = "";
            string strVoiceRecover  = "";
            string strIndexVer      = "";
            string strIndexRecover  = "";
            string strCityVer       = "";
            string strCityRecover   = "";
            string strCity50Ver     = "";
            string strCity50Recover = "";
            // Starts as "x", so the single-line city layout is used unless a search call leaves
            // "o".
            string strCityDivide    = "x";
            string strSoftVer       = "";

            // 道路地図_権利なし：地図バージョン，地図作成日から作成される文字列
            appSetting._CheckVersionRes.SearchMapNotRight( "GR002", ref strMapVer, ref strMapRecover, ref strCityDivide );
            // 画像_権利なし：地図バージョン，地図作成日から作成される文字列
            if( appSetting._CheckVersionRes.Result.MapKind == "32GHA" )
            {
                // Which image group is searched depends on MapKind. For any other MapKind no image
                // search runs, and the image version and mark stay empty strings.
                appSetting._CheckVersionRes.SearchMapNotRight( "GR211", ref strImageVer, ref strImageRecover, ref strCityDivide );
            }
            else if( appSetting._CheckVersionRes.Result.MapKind == "32GVA" )
            {
                appSetting._CheckVersionRes.SearchMapNotRight( "GR201", ref strImageVer, ref strImageRecover, ref strCityDivide );
            }
            // 音声_権利なし：地図バージョン，地図作成日から作成される文字列
            appSetting._CheckVersionRes.SearchMapNotRight( "GR101", ref strVoiceVer, ref strVoiceRecover, ref strCityDivide );
            // 索引_権利なし：地図バージョン，地図作成日から作成される文字列
            appSetting._CheckVersionRes.SearchMapNotRight( "GR004", ref strIndexVer, ref strIndexRecover, ref strCityDivide );
            // 市街図_権利なし：地図バージョン，地図作成日から作成される文字列
            appSetting._CheckVersionRes.SearchMapNotRight( "GR003", ref strCityVer, ref strCityRecover, ref strCityDivide );
            // 市街図更新_権利なし：地図バージョン，地図作成日から作成される文字列
            appSetting._CheckVersionRes.SearchMapNotRight( "GR103", ref strCity50Ver, ref strCity50Recover, ref strCityDivide );

            // ソフトウェアのバージョンを取得する
            appSetting._CheckVersionRes.SearchSoft( ref strSoftVer );

            // 修復表記
            Boolean bRecover = true;
            // The recovery note is shown unless the six marks joined together equal exactly six
            // spaces, one space per group. For example, five spaces and one * keep the note.
            if(( strMapRecover + strImageRecover 
               + strVoiceRecover + strIndexRecover 
               + strCityRecover + strCity50Recover ) == "      ")
            {
                bRecover = false;
            }

            // The note is split over the voice and index lines so it sits to the right of the
            // version list without adding lines.
            strDialogMessage += "【地図データバージョン】" + "\r\n" +
                                "　道路地図　：" + strMapVer + "  " + strMapRecover + 
                                "\r\n" +
                                "　画像　　　：" + strImageVer + "  " + strImageRecover +
                                "\r\n" +
                                "　音声　　　：" + strVoiceVer + "  " + strVoiceRecover;
            if( bRecover )
            {
                strDialogMessage += "    左記の * 印のデータは、修復用または";
            }
            strDialogMessage +=
                                "\r\n" +
                                "　索引　　　：" + strIndexVer + "  " + strIndexRecover;
            if( bRecover )
            {
                strDialogMessage += "    再ダウンロード用のデータです。";
            }
            strDialogMessage += "\r\n";

            // 市街図の分割表示
            if( strCityDivide == "o" )
            {
                // Split form, used when strCityDivide is "o": the GR003 result is shown as 25m and
                // the GR103 result as 50m.
                strDialogMessage += "　市街図 25m：" + strCityVer + "  " + strCityRecover + 
                                    "\r\n" +
                                    "　市街図 50m：" + strCity50Ver + "  " + strCity50Recover + 
                                    "\r\n" +
                                    "\r\n";
            }
            else
            {
                // Single-line form shows only the GR003 result; the GR103 version and mark are not
                // displayed.
                strDialogMessage += "　市街図　　：" + strCityVer + "  " + strCityRecover + 
                                    "\r\n" +
                                    "\r\n";
            }
            // The size from GetSizeNotRight is appended as returned. ButtonMiddle2_Click later
            // strips commas and spaces from the same value to parse it.
            strDialogMessage +=
                                "【ソフトバージョン】　　" + strSoftVer + "\r\n" +
                                "\r\n" +
                                "【ダウンロードサイズ】　";

            // ダウンロードサイズを作成する
            strDialogMessage += appSetting._CheckVersionRes.GetSizeNotRight() +
                                " メガバイト";

            return strDialogMessage;
        }

        /// <summary>
        /// Tab2に表示する文字列作成(UT転送あり)
        /// </summary>
        /// <returns>表示文字列</returns>
        private string CreateMessageTab2()
        {
            // Same steps as CreateMessageTab1, but with SearchMapUseRight and GetSizeUseRight, so
            // the full-update page lists the data set that consumes a full right.
            string strDialogMessage = "";
            string strMapVer        = "";
            string strMapRecover    = "";
            string strImageVer      = "";
            string strImageRecover  = "";
            string strVoiceVer      = "";
            string strVoiceRecover  = "";
            string strIndexVer      = "";
            string strIndexRecover  = "";
            string strCityVer       = "";
            string strCityRecover   = "";
            string strCity50Ver     = "";
            string strCity50Recover = "";
            string strCityDivide    = "x";
            string strSoftVer       = "";

            // 道路地図：地図バージョン，地図作成日から作成される文字列
            appSetting._CheckVersionRes.SearchMapUseRight( "GR002", ref strMapVer, ref strMapRecover, ref strCityDivide );
            // 画像：地図バージョン，地図作成日から作成される文字列
            if( appSetting._CheckVersionRes.Result.MapKind == "32GHA" )
            {
                appSetting._CheckVersionRes.SearchMapUseRight( "GR211", ref strImageVer, ref strImageRecover, ref strCityDivide );
            }
            else if( appSetting._CheckVersionRes.Result.MapKind == "32GVA" )
            {
                appSetting._CheckVersionRes.SearchMapUseRight( "GR201", ref strImageVer, ref strImageRecover, ref strCityDivide );
            }
            // 音声：地図バージョン，地図作成日から作成される文字列
            appSetting._CheckVersionRes.SearchMapUseRight( "GR101", ref strVoiceVer, ref strVoiceRecover, ref strCityDivide );
            // 索引：地図バージョン，地図作成日から作成される文字列
            appSetting._CheckVersionRes.SearchMapUseRight( "GR004", ref strIndexVer, ref strIndexRecover, ref strCityDivide );
            // 市街図：地図バージョン，地図作成日から作成される文字列
            appSetting._CheckVersionRes.SearchMapUseRight( "GR003", ref strCityVer, ref strCityRecover, ref strCityDivide );
            // 市街図更新：地図バージョン，地図作成日から作成される文字列
            appSetting._CheckVersionRes.SearchMapUseRight( "GR103", ref strCity50Ver, ref strCity50Recover, ref strCityDivide );

            // ソフトウェアのバージョンを取得する
            appSetting._CheckVersionRes.SearchSoft( ref strSoftVer );

            // 修復表記
            Boolean bRecover = true;
            // Same six-space rule as on the partial-update page: the note is hidden only when
            // every mark is a single space.
            if(( strMapRecover + strImageRecover 
               + strVoiceRecover + strIndexRecover 
               + strCityRecover + strCity50Recover ) == "      ")
            {
                bRecover = false;
            }

            strDialogMessage += "【地図データバージョン】" + "\r\n" +
                                "　道路地図　：" + strMapVer + "  " + strMapRecover + 
                                "\r\n" +
                                "　画像　　　：" + strImageVer + "  " + strImageRecover +
                                "\r\n" +
                                "　音声　　　：" + strVoiceVer + "  " + strVoiceRecover;
            if( bRecover )
            {
                strDialogMessage += "    左記の * 印のデータは、修復用または";
            }
            strDialogMessage +=
                                "\r\n" +
                                "　索引　　　：" + strIndexVer + "  " + strIndexRecover;
            if( bRecover )
            {
                strDialogMessage += "    再ダウンロード用のデータです。";
            }
            strDialogMessage += "\r\n";

            // 市街図の分割表示
            if( strCityDivide == "o" )
            {
                strDialogMessage += "　市街図 25m：" + strCityVer + "  " + strCityRecover + 
                                    "\r\n" +
                                    "　市街図 50m：" + strCity50Ver + "  " + strCity50Recover + 
                                    "\r\n" +
                                    "\r\n";
            }
            else
            {
                strDialogMessage += "　市街図　　：" + strCityVer + "  " + strCityRecover + 
                                    "\r\n" +
                                    "\r\n";
            }
            // GetSizeUseRight is also what ButtonMiddle2_Click reads for the free-space check when
            // this page is selected.
            strDialogMessage +=
                                "【ソフトバージョン】　　" + strSoftVer + "\r\n" +
                                "\r\n" +
                                "【ダウンロードサイズ】　";

            // ダウンロードサイズを作成する
            strDialogMessage += appSetting._CheckVersionRes.GetSizeUseRight() +
                                " メガバイト";

            return strDialogMessage;
        }

        /// <summary>
        /// Tab3に表示する文字列作成(UT転送あり)
        /// </summary>
        /// <returns>表示文字列</returns>
        private string CreateMessageTab3()
        {
            // Software page: the version comes from SearchSoft, and the size from GetSizeNotRight,
            // the same source the free-space check uses when the software page is selected.
            string strDialogMessage = "";
            string strSoftVer   = "";

            // ソフトウェアのバージョンを取得する
            appSetting._CheckVersionRes.SearchSoft( ref strSoftVer );

            strDialogMessage +=
                                "【ソフトバージョン】　　" + strSoftVer + "\r\n" +
                                "\r\n" +
                                "【ダウンロードサイズ】　";

            // ダウンロードサイズを作成する
            strDialogMessage += appSetting._CheckVersionRes.GetSizeNotRight() +
                                " メガバイト";

            return strDialogMessage;
        }
        
        /// <summary>
        /// [ホームに戻る]下矢印ボタンクリック時
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void ButtonMiddle1_Click(object sender, EventArgs e)
        {
            // UT転送を使用しない場合
            if( appSetting.DebugMode )
            {
                // In DebugMode the home button just closes the form instead of moving to S200.
                CloseForm();
                return;
            }

            // Outside DebugMode, returns to the S200 screen.
            SetNextScreen( "S200" );
        }

        /// <summary>
        /// [更新ファイルダウンロード]下矢印ボタンクリック時
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void ButtonMiddle2_Click(object sender, EventArgs e)
        {
            // UT転送を使用しない場合
            if( appSetting.DebugMode )
            {
                // In DebugMode the download button closes the form without any SD, server or space
                // check.
                CloseForm();
                return;
            }
            // Every MapUpdaterException below carries the next screen ID. Any other exception
            // sends the app to S204.
            try
            {
                // SD保管場所チェッククラス
                dto.CheckSD _XCheckSD = new dto.CheckSD();

                // SD保管場所確認
                if( !_XCheckSD.CheckXml( appSetting.SDMediaPath, 
                                         appSetting.GUID, 
                                         appSetting.ZMapInfoPath) )
                {
                    // If CheckXml fails for the SD media path, GUID and map-info path, the handler
                    // stops here with S501 before any server call.
                    SetNextScreen( "S501" );
                    return;
                }

                // bLarge stays false when the pattern and selected index match none of the cases
                // below, and the exFAT check then passes.
                Boolean bLarge = false;
                // 地図データ(権利なし)
                // 地図データ(すべて)
                // 地図データ(権利なし + 権利あり)
                if( DispPattern == 1 && tabControl1.SelectedIndex == 1 ||
                    DispPattern == 2 && tabControl1.SelectedIndex == 1 ||
                    DispPattern == 5 && tabControl1.SelectedIndex == 1 ||
                    DispPattern == 6 && tabControl1.SelectedIndex == 1 )
                {
                    // 権利のないデータ
                    bLarge = appSetting._CheckVersionRes.GetLargeFileNotRight();
                }
                // 地図データ(権利あり)
                else if( DispPattern == 1 && tabControl1.SelectedIndex == 2 ||
                         DispPattern == 3 && tabControl1.SelectedIndex == 1 ||
                         DispPattern == 5 && tabControl1.SelectedIndex == 2 ||
                         DispPattern == 7 && tabControl1.SelectedIndex == 1 )
                {
                    // The index pairs follow the page layout left after removal: the full-update
                    // page is index 2 for patterns 1 and 5, and index 1 for patterns 3 and 7.
                    bLarge = appSetting._CheckVersionRes.GetLargeFileUseRight();
                }
                // ソフトウェア:exFAT必須チェック
                else if( DispPattern == 3 && tabControl1.SelectedIndex == 2 ||
                         DispPattern == 4 && tabControl1.SelectedIndex == 1 )
                {
                    // ソフトウェア 
                    bLarge = appSetting._CheckVersionRes.GetLargeFileSoftware();
                }

                // 4GBを超えるファイルがあり、且つexFATではない場合
                if ( bLarge && appSetting.SDFormat != "exFAT" )
                {
                    // A file larger than 4GB cannot be stored on FAT file systems. When the
                    // selected data holds one and SDFormat is not exFAT, the handler stops with
                    // S402 before the server request.
                    throw new common.MapUpdaterException( "S402" );
                }

                // 選択データよりzmapinfo_w.xmlを更新
                string nextScreen = RequestUpdateZMapInfo();
                // RequestUpdateZMapInfo returns "INIT" on success and a screen ID otherwise. It
                // runs before the free-space check, so the server is contacted even if the card
                // later turns out to be too full.
                if( nextScreen != "INIT" )
                {
                    throw new common.MapUpdaterException(nextScreen);
                }

                // ドライブ情報
                System.IO.DriveInfo drive = 
                    new System.IO.DriveInfo(appSetting.SDMediaPath.Substring(0, 1));
                // ドライブが使用可能かチェックする
                if (drive.IsReady)
                {
                    // Only reached when the drive named by the first character of SDMediaPath
                    // reports ready; otherwise the whole space check is skipped. tmpSize stays
                    // empty when no case matches.
                    string tmpSize = "";
                    // 地図データ(権利なし)
                    // 地図データ(すべて)
                    // 地図データ(権利なし & 権利あり)
                    if( DispPattern == 1 && tabControl1.SelectedIndex == 1 ||
                        DispPattern == 2 && tabControl1.SelectedIndex == 1 ||
                        DispPattern == 5 && tabControl1.SelectedIndex == 1 ||
                        DispPattern == 6 && tabControl1.SelectedIndex == 1 )
                    {
                        // 権利のないデータサイズ
                        tmpSize = appSetting._CheckVersionRes.GetSizeNotRight();
                    }
                    // 地図データ(権利あり)
                    else if( DispPattern == 1 && tabControl1.SelectedIndex == 2 ||
                             DispPattern == 3 && tabControl1.SelectedIndex == 1 ||
                             DispPattern == 5 && tabControl1.SelectedIndex == 2 ||
                             DispPattern == 7 && tabControl1.SelectedIndex == 1 )
                    {
                        // 権利のあるデータサイズ
                        tmpSize = appSetting._CheckVersionRes.GetSizeUseRight();
                    }
                    // ソフトウェア
                    else if( DispPattern == 3 && tabControl1.SelectedIndex == 2 ||
                             DispPattern == 4 && tabControl1.SelectedIndex == 1 )
                    {
                        // ソフトウェア 
                        tmpSize = appSetting._CheckVersionRes.GetSizeNotRight();
                    }

                    // Sizes arrive formatted for display, for example " 1,814". Removing commas
                    // and spaces leaves "1814" for long.Parse.
                    tmpSize = tmpSize.Replace( ",", "" );
                    tmpSize = tmpSize.Replace( " ", "" );

                    // For example, 1814 MB becomes 1814 × 1024 × 1024 = 1,902,116,864 bytes, and
                    // the 1 MB margin raises it to 1,903,165,440. A parse failure, such as an
                    // empty string, leaves 0, so only the 1 MB margin is required.
                    long lSize = 0;
                    try
                    {
                        // long.Parse yields a long, so the multiplication is done in 64-bit
                        // arithmetic and sizes above 2047 MB do not overflow.
                        lSize = long.Parse( tmpSize ) * 1024 * 1024;
                    }
                    catch( System.Exception )
                    {
                    }

                    // 1MB分の余裕を足す
                    lSize += 1024 * 1024;

                    // 空き容量チェック
                    if (drive.TotalFreeSpace <= lSize ||
                        drive.AvailableFreeSpace <= lSize)
                    {
                        // SDカード空き容量不足画面
                        appSetting.SDAvailable = drive.AvailableFreeSpace;
                        // The available bytes and the required bytes, including the 1 MB margin,
                        // are kept in appSetting before S401 is raised. The check fails when
                        // either total or available free space is equal to or less than the
                        // requirement.
                        appSetting.SDNecessary = lSize;
                        // Stops the download with the insufficient-space screen.
                        throw new common.MapUpdaterException("S401");
                    }
                }

                // 地図データ(権利あり)
                if( DispPattern == 1 && tabControl1.SelectedIndex == 2 ||
                    DispPattern == 3 && tabControl1.SelectedIndex == 1 ||
                    DispPattern == 5 && tabControl1.SelectedIndex == 2 ||
                    DispPattern == 7 && tabControl1.SelectedIndex == 1 )
                {
                   //[詳細表記]ポップアップ表示
                    var dialog = new S410();
                    // The S410 dialog opens only for the full-update selection. It starts at this
                    // form's position.
                    dialog.Location = Location;

                    // This form is hidden while the modal dialog runs and shown again after
                    // ShowDialog returns.
                    this.Visible = false;
                    dialog.ShowDialog();
                    // The dialog's own nextScreen replaces the "INIT" from RequestUpdateZMapInfo.
                    // Only "INIT" lets the update continue below.
                    nextScreen = dialog.nextScreen;

                    // Copying the dialog's position back keeps this form where the user left the
                    // dialog.
                    Location = dialog.Location;
                    this.Visible = true;

                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here after its result has been read.
                    dialog.Dispose();
                    dialog = null;
                }

                // 更新の可否判定
                if( nextScreen == "INIT" )
                {
                    // Patterns 1 to 4 fetch the updater XML when the add-info result has a URL1,
                    // and go to S206 when it does not. Any other pattern goes straight to S500. A
                    // non-INIT value from the dialog skips this block, so no transition happens
                    // and this screen stays.
                    if( DispPattern == 1 || DispPattern == 2 ||
                        DispPattern == 3 || DispPattern == 4  )
                    {
                        // アドインフォメーション取得に成功した場合
                        if( appSetting._GetAddInfoRes.Result.URL1.Length > 0 )
                        {
                            // Navinavi_Updaterファイル取得
                            //   Navinavi_Updaterファイル確認
                            SetNextScreen( this.GetNaviUpdaterXML() );
                        }
                        else
                        {
                            // 次の画面=000206エラー
                            SetNextScreen( "S206" );
                        }
                    }
                    else
                    {
                        // 更新所
                        SetNextScreen( "S500" );
                    }
                }
            }
            catch (common.MapUpdaterException ue)
            {
                // The screen named in the exception, for example S401, S402 or a code from the
                // server reply.
                SetNextScreen(ue.ScreenName);
            }
            catch (Exception)
            {
                // エラー画面遷移
                SetNextScreen("S204");
            }
        }

        /// <summary>
        /// 選択データよりzmapinfo_w.xmlを更新
        /// </summary>
        /// <returns>次画面ID（成功時はINIT）</returns>
        private string RequestUpdateZMapInfo()
        {
            // Returns "INIT" on success or the ID of the screen to show. ErrorCode and RestartTime
            // are cleared first, so after a failure they hold only what this request set.
            string strNextScreen = "INIT";
            appSetting.ErrorCode = "";
            appSetting.RestartTime = "";

            // 更新終了時レスポンス取得
            try
            {
                // If the define result is missing, reading URL3 throws here, before the request
                // objects in appSetting are replaced, and S204 is returned.
                string sURL = appSetting._GetDefineRes.Result.Server.URL3;

                // New request and response objects replace those held in appSetting, so no field
                // from an earlier call remains in them.
                appSetting._UpdateZMapInfoReq =
                    new dto.UpdateZMapInfoReq();
                appSetting._UpdateZMapInfoRes =
                    new dto.UpdateZMapInfoRes();

                // 更新情報取得リクエスト
                appSetting._UpdateZMapInfoReq.Version = "1";
                appSetting._UpdateZMapInfoReq.ZMapInfoFile =
                    appSetting.ZMapInfoRead;
                appSetting._UpdateZMapInfoReq.ClientType = appSetting.ClientType;
                appSetting._UpdateZMapInfoReq.NaviID =
                    appSetting._CheckVersionRes.Result.NaviID;
                appSetting._UpdateZMapInfoReq.DLKind =
                    appSetting._GetDefineRes.Result.DLKind;

                // 選択した権利状況
                appSetting._UpdateZMapInfoReq.SelectRight =
                    appSetting._CheckVersionReq.SelectRight;

                // クラス間データ変換
                string nextScreen = this.ConvertCVtoUZ();
                // ConvertCVtoUZ fills NewMap and NewFile on the request created above. It must run
                // after that object exists and before MakeRequestJson serialises it. A failure
                // there returns its screen ID without contacting the server.
                if( nextScreen != "INIT" )
                {
                    throw new common.MapUpdaterException(nextScreen);
                }

                // JSON文字列に変換
                string jsonString =
                    appSetting._UpdateZMapInfoReq.MakeRequestJson();

                // APIを実行
                string xmlString = common.JsonUtil.JsonToXml(
                    common.HttpUtil.DoRequest( sURL, jsonString,
                                               "application/json; Charset=UTF-8", "POST" ),
                    "UpdateZMapInfo");

                // ドキュメント作成
                XmlDocument xmldoc = new XmlDocument();
                // The JSON reply is converted to XML under an UpdateZMapInfo root so the response
                // class can read it with ReadXml. Malformed text throws and ends up as S204.
                xmldoc.LoadXml( xmlString );
                // XMLからレスポンスクラスへ書き出し
                appSetting._UpdateZMapInfoRes.ReadXml( xmldoc );

                // 戻り値判定
                nextScreen = common.TransitionScreen
                    .GetNextScreen6( appSetting._UpdateZMapInfoRes.Status.ReturnCode );

                // 戻り値エラー
                if ( nextScreen != "INIT" )
                {
                    // エラーコード退避
                    appSetting.ErrorCode =
                        appSetting._UpdateZMapInfoRes.Status.ReturnCode;

                    // 再開待ち時間の表示の表示
                    if( appSetting._UpdateZMapInfoRes.Status.ReturnCode ==
                        "e0118001" )
                    {
                        // Only return code e0118001 also copies RestartTime from the response into
                        // appSetting.
                        appSetting.RestartTime =
                            appSetting._UpdateZMapInfoRes.Status.RestartTime;
                    }

                    // The screen ID from GetNextScreen6 is thrown and caught just below, which
                    // turns it into the return value.
                    throw new common.MapUpdaterException( nextScreen );
                }
            }
            catch( common.MapUpdaterException e )
            {
                // Keeps the screen named by the exception as the result.
                strNextScreen = e.ScreenName;
            }
            catch ( System.Exception )
            {
                // エラー画面
                strNextScreen = "S204";
            }

            // "INIT" only if every step above completed and the server's return code mapped to
            // "INIT".
            return strNextScreen;
        }

        /// <summary>
        /// クラス間データ変換
        /// </summary>
        /// <returns>次画面ID（成功時はINIT）</returns>
        private string ConvertCVtoUZ()
        {
            // Copies the version-check result into the update request group by group. The Download
            // flags are set from DispPattern and the selected tab: NotRight for the partial-update
            // selection, UseRight for the full-update selection, never NotGR003, and each software
            // file only when its FileStateDetail is "02". Returns "INIT", or "S204" if any step
            // throws, in which case the request keeps whatever was copied so far.
            string strNextScreen = "INIT";

            try
            {
                // 更新の可否判定
                //  CVクラス→UZクラスのデータ変換
                // 権利なし：地図状態
                appSetting._UpdateZMapInfoReq.NewMap.NotRight.MapState =
                    appSetting._CheckVersionRes.Result.NewMap.NotRight.MapState;

                // 地図データ(権利なし)
                // 地図データ(すべて)
                // 地図データ(権利なし & 権利あり)
                if( DispPattern == 1 && tabControl1.SelectedIndex == 1 ||
                    DispPattern == 2 && tabControl1.SelectedIndex == 1 ||
                    DispPattern == 5 && tabControl1.SelectedIndex == 1 ||
                    DispPattern == 6 && tabControl1.SelectedIndex == 1 )
                {
                    // 権利なし：ダウンロード要求
                    appSetting._UpdateZMapInfoReq.NewMap.NotRight.Download = "1";
                }
                else
                {
                    // 権利なし：ダウンロード要求
                    appSetting._UpdateZMapInfoReq.NewMap.NotRight.Download = "0";
                }

                // 権利なし：グループ数
                appSetting._UpdateZMapInfoReq.NewMap.NotRight.Count =
                    appSetting._CheckVersionRes.Result.NewMap.NotRight.Count;


                // 権利なし：グループ列
                appSetting._UpdateZMapInfoReq.NewMap.NotRight.GroupN =
                    new System.Collections.Generic.List<dto.UpdateZMapInfoReq.XGroupN>();

                // Count is copied from the result as is, while the list is rebuilt item by item
                // from the result's GroupN. The two are not compared here.
                Int32 iCount =
                    appSetting._CheckVersionRes.Result.NewMap.NotRight.GroupN.Count;
                for (Int32 i = 0; i < iCount; i++)
                {
                    // 権利なし：グループ
                    dto.UpdateZMapInfoReq.XGroupN GroupN = 
                        new dto.UpdateZMapInfoReq.XGroupN();

                    GroupN.Name =
                        appSetting._CheckVersionRes.Result.NewMap.NotRight.GroupN[i].Name;             // 権利なし：グループ：名称
                    GroupN.MapStateDetail =
                        appSetting._CheckVersionRes.Result.NewMap.NotRight.GroupN[i].MapStateDetail;   // 権利なし：グループ：地図状態詳細
                    GroupN.MapName =
                        appSetting._CheckVersionRes.Result.NewMap.NotRight.GroupN[i].MapName;          // 権利なし：グループ：地図名
                    GroupN.Tsuban =
                        appSetting._CheckVersionRes.Result.NewMap.NotRight.GroupN[i].Tsuban;           // 権利なし：グループ：通番
                    GroupN.DBVersion =
                        appSetting._CheckVersionRes.Result.NewMap.NotRight.GroupN[i].DBVersion;        // 権利なし：グループ：DBバージョン
                    GroupN.RecoveryFlag =
                        appSetting._CheckVersionRes.Result.NewMap.NotRight.GroupN[i].RecoveryFlag;     // 権利なし：グループ：修復フラグ
                    GroupN.URL =
                        appSetting._CheckVersionRes.Result.NewMap.NotRight.GroupN[i].URL;              // 権利なし：グループ：ダウンロードURL
                    GroupN.FileName =
                        appSetting._CheckVersionRes.Result.NewMap.NotRight.GroupN[i].FileName;         // 権利なし：グループ：ファイル名
                    GroupN.FileSize =
                        appSetting._CheckVersionRes.Result.NewMap.NotRight.GroupN[i].FileSize;         // 権利なし：グループ：ファイルサイズ
                    GroupN.MD5 =
                        appSetting._CheckVersionRes.Result.NewMap.NotRight.GroupN[i].MD5;              // 権利なし：グループ：MD5

                    // 権利なし：グループ列に追加
                    appSetting._UpdateZMapInfoReq.NewMap.NotRight.GroupN.Add(
                        GroupN);
                }

                // 権利あり：地図状態
                appSetting._UpdateZMapInfoReq.NewMap.UseRight.MapState =
                    appSetting._CheckVersionRes.Result.NewMap.UseRight.MapState;

                // 地図データ(権利あり)
                if( DispPattern == 1 && tabControl1.SelectedIndex == 2 ||
                    DispPattern == 3 && tabControl1.SelectedIndex == 1 ||
                    DispPattern == 5 && tabControl1.SelectedIndex == 2 ||
                    DispPattern == 7 && tabControl1.SelectedIndex == 1 )
                {
                    // 権利あり：ダウンロード要求
                    appSetting._UpdateZMapInfoReq.NewMap.UseRight.Download = "1";
                }
                else
                {
                    // 権利あり：ダウンロード要求
                    appSetting._UpdateZMapInfoReq.NewMap.UseRight.Download = "0";
                }

                // 権利あり：グループ数
                appSetting._UpdateZMapInfoReq.NewMap.UseRight.Count =
                    appSetting._CheckVersionRes.Result.NewMap.UseRight.Count;

                // 権利あり：グループ列
                appSetting._UpdateZMapInfoReq.NewMap.UseRight.GroupN =
                    new System.Collections.Generic.List<dto.UpdateZMapInfoReq.XGroupN>();
                // Same item-by-item copy for the groups that use a full right.
                Int32 iCount2 =
                    appSetting._CheckVersionRes.Result.NewMap.UseRight.GroupN.Count;

                for (Int32 i = 0; i < iCount2; i++)
                {
                    // 権利あり：グループ
                    dto.UpdateZMapInfoReq.XGroupN GroupN = 
                        new dto.UpdateZMapInfoReq.XGroupN();

                    GroupN.Name =
                        appSetting._CheckVersionRes.Result.NewMap.UseRight.GroupN[i].Name;            // 権利あり：グループ：名称
                    GroupN.MapStateDetail =
                        appSetting._CheckVersionRes.Result.NewMap.UseRight.GroupN[i].MapStateDetail;  // 権利あり：グループ：地図状態詳細
                    GroupN.MapName =
                        appSetting._CheckVersionRes.Result.NewMap.UseRight.GroupN[i].MapName;         // 権利あり：グループ：地図名
                    GroupN.Tsuban =
                        appSetting._CheckVersionRes.Result.NewMap.UseRight.GroupN[i].Tsuban;          // 権利あり：グループ：通番
                    GroupN.DBVersion =
                        appSetting._CheckVersionRes.Result.NewMap.UseRight.GroupN[i].DBVersion;       // 権利あり：グループ：DBバージョン
                    GroupN.RecoveryFlag =
                        appSetting._CheckVersionRes.Result.NewMap.UseRight.GroupN[i].RecoveryFlag;    // 権利あり：グループ：修復フラグ
                    GroupN.URL =
                        appSetting._CheckVersionRes.Result.NewMap.UseRight.GroupN[i].URL;             // 権利あり：グループ：ダウンロードURL
                    GroupN.FileName =
                        appSetting._CheckVersionRes.Result.NewMap.UseRight.GroupN[i].FileName;        // 権利あり：グループ：ファイル名
                    GroupN.FileSize =
                        appSetting._CheckVersionRes.Result.NewMap.UseRight.GroupN[i].FileSize;        // 権利あり：グループ：ファイルサイズ
                    GroupN.MD5 =
                        appSetting._CheckVersionRes.Result.NewMap.UseRight.GroupN[i].MD5;             // 権利あり：グループ：MD5


                    // 権利あり：グループ列に追加
                    appSetting._UpdateZMapInfoReq.NewMap.UseRight.GroupN.Add(
                        GroupN);
                }

                // 権利なし(ルートナビ(GR103)含まず)：地図状態
                appSetting._UpdateZMapInfoReq.NewMap.NotGR003.MapState =
                    appSetting._CheckVersionRes.Result.NewMap.NotGR003.MapState;

                // 地図ダウンロード要求
                appSetting._UpdateZMapInfoReq.NewMap.NotGR003.Download = "0";

                // 権利なし：グループ数
                appSetting._UpdateZMapInfoReq.NewMap.NotGR003.Count =
                    appSetting._CheckVersionRes.Result.NewMap.NotGR003.Count;

                // 権利なし(ルートナビ(GR103)含まず)：グループ列
                appSetting._UpdateZMapInfoReq.NewMap.NotGR003.GroupN =
                    new System.Collections.Generic.List<dto.UpdateZMapInfoReq.XGroupN>();

                // Same copy for the NotGR003 groups, whose Download flag stays "0" whatever page
                // is selected.
                Int32 iCount3 =
                    appSetting._CheckVersionRes.Result.NewMap.NotGR003.GroupN.Count;
                for (Int32 i = 0; i < iCount3; i++)
                {
                    // 権利なし(ルートナビ(GR103)含まず)：グループ
                    dto.UpdateZMapInfoReq.XGroupN GroupN = 
                        new dto.UpdateZMapInfoReq.XGroupN();

                    GroupN.Name =
                        appSetting._CheckVersionRes.Result.NewMap.NotGR003.GroupN[i].Name;            // 権利なし(ルートナビ(GR103)含まず)：グループ：名称
                    GroupN.MapStateDetail =
                        appSetting._CheckVersionRes.Result.NewMap.NotGR003.GroupN[i].MapStateDetail;  // 権利なし(ルートナビ(GR103)含まず)：グループ：地図状態詳細
                    GroupN.MapName =
                        appSetting._CheckVersionRes.Result.NewMap.NotGR003.GroupN[i].MapName;         // 権利なし(ルートナビ(GR103)含まず)：グループ：地図名
                    GroupN.Tsuban =
                        appSetting._CheckVersionRes.Result.NewMap.NotGR003.GroupN[i].Tsuban;          // 権利なし(ルートナビ(GR103)含まず)：グループ：通番
                    GroupN.DBVersion =
                        appSetting._CheckVersionRes.Result.NewMap.NotGR003.GroupN[i].DBVersion;       // 権利なし(ルートナビ(GR103)含まず)：グループ：DBバージョン
                    GroupN.RecoveryFlag =
                        appSetting._CheckVersionRes.Result.NewMap.NotGR003.GroupN[i].RecoveryFlag;    // 権利なし(ルートナビ(GR103)含まず)：グループ：修復フラグ
                    GroupN.URL =
                        appSetting._CheckVersionRes.Result.NewMap.NotGR003.GroupN[i].URL;             // 権利なし(ルートナビ(GR103)含まず)：グループ：ダウンロードURL
                    GroupN.FileName =
                        appSetting._CheckVersionRes.Result.NewMap.NotGR003.GroupN[i].FileName;        // 権利なし(ルートナビ(GR103)含まず)：グループ：ファイル名
                    GroupN.FileSize =
                        appSetting._CheckVersionRes.Result.NewMap.NotGR003.GroupN[i].FileSize;        // 権利なし(ルートナビ(GR103)含まず)：グループ：ファイルサイズ
                    GroupN.MD5 =
                        appSetting._CheckVersionRes.Result.NewMap.NotGR003.GroupN[i].MD5;             // 権利なし(ルートナビ(GR103)含まず)：グループ：MD5

                    // 権利なし(ルートナビ(GR103)含まず)：グループ列に追加
                    appSetting._UpdateZMapInfoReq.NewMap.NotGR003.GroupN.Add(
                        GroupN );
                }
                // ソフト更新要求：ファイル状態
                appSetting._UpdateZMapInfoReq.NewFile.FileState =
                    appSetting._CheckVersionRes.Result.NewFile.FileState;

                // ソフト更新要求：ファイル数
                appSetting._UpdateZMapInfoReq.NewFile.Count =
                    appSetting._CheckVersionRes.Result.NewFile.Count;

                // ソフト更新要求：ファイル列
                appSetting._UpdateZMapInfoReq.NewFile.FileN =
                    new System.Collections.Generic.List<dto.UpdateZMapInfoReq.XFileN>();

                // Software files are copied with Download starting as "0"; it is raised to "1"
                // only below, independent of the selected page.
                Int32 iCount4 =
                    appSetting._CheckVersionRes.Result.NewFile.FileN.Count;
                for (Int32 i = 0; i < iCount4; i++)
                {
                    // ソフト更新要求：ファイル
                    dto.UpdateZMapInfoReq.XFileN FileN = new dto.UpdateZMapInfoReq.XFileN();

                    FileN.FileKind =
                        appSetting._CheckVersionRes.Result.NewFile.FileN[i].FileKind;               // ソフト更新要求：ファイル：ファイル種別
                    FileN.FileStateDetail =
                        appSetting._CheckVersionRes.Result.NewFile.FileN[i].FileStateDetail;        // ソフト更新要求：ファイル：ファイル状態詳細
                    // Default "0"; overwritten after the field copy when the file's state detail
                    // is "02".
                    FileN.Download = "0";                                                           // ソフト更新要求：ファイル：ダウンロード要求
                    FileN.Version =
                        appSetting._CheckVersionRes.Result.NewFile.FileN[i].Version;                // ソフト更新要求：ファイル：バージョン
                    FileN.URL =
                        appSetting._CheckVersionRes.Result.NewFile.FileN[i].URL;                    // ソフト更新要求：ファイル：ダウンロードURL
                    FileN.FileName =
                        appSetting._CheckVersionRes.Result.NewFile.FileN[i].FileName;               // ソフト更新要求：ファイル：ファイル名
                    FileN.FileSize =
                        appSetting._CheckVersionRes.Result.NewFile.FileN[i].FileSize;               // ソフト更新要求：ファイル：ファイルサイズ
                    FileN.MD5 =
                        appSetting._CheckVersionRes.Result.NewFile.FileN[i].MD5;                    // ソフト更新要求：ファイル：MD5

                    // ソフトファイル状態が更新要求(02)なら
                    if( appSetting._CheckVersionRes.Result.NewFile.FileN[i].FileStateDetail == "02" )
                    {
                        // ダウンロード(01)
                        FileN.Download = "1";
                    }
                    // ソフト更新要求：ファイル列に追加
                    appSetting._UpdateZMapInfoReq.NewFile.FileN.Add(FileN);
                }
            }
            catch( Exception )
            {
                // エラー画面
                strNextScreen = "S204";
            }
            // "INIT" unless the copy threw.
            return strNextScreen;
        }

        /// <summary>
        /// Navinavi_Updaterファイル取得
        /// </summary>
        /// <returns>次画面ID</returns>
        private string GetNaviUpdaterXML()
        {
            // Starts from S206, which is returned when the URL is empty, when the request or XML
            // parse throws, or when the parsed Message is empty. Only a non-empty Message gives
            // S430.
            string strNextScreen = "S206";
            appSetting.ErrorCode = "";
            appSetting.RestartTime = "";

            string strURL = "";

            // アドインフォメーション設定から取得したURLを使用
            strURL = appSetting._GetAddInfoRes.Result.URL1;

            // Navinavi_Updaterファイル取得
            try
            {
                // An empty URL1 skips the request and keeps S206.
                if( strURL.Length > 0 )
                {
                    // XML文字列取得
                    String xmlString = 
                        common.HttpUtil.DoRequest( strURL, "",
                                                   "application/xml; Charset=UTF-8","GET" );

                    // ドキュメント作成
                    XmlDocument xmldoc = new XmlDocument();
                    // The reply is read into appSetting.appUpdater. Text that is not well-formed
                    // XML throws, is caught below, and leaves S206.
                    xmldoc.LoadXml( xmlString );
                    // XMLから応答電文クラスへ書き出し
                    appSetting.appUpdater.ReadXml( xmldoc );

                    // A non-empty Message from the updater XML selects S430.
                    if( appSetting.appUpdater.Message.Length > 0 )
                    {
                        strNextScreen = "S430";
                    }
                }
            }
            catch( System.Exception )
            {
            }

            return strNextScreen;
        }

        /// <summary>
        /// [タブ切り替え]
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">EventArgs eイベントデータ</param>
        private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 選択されたタブのインデックスを返す
            int iTabIndex = (( TabControl ) sender ).SelectedIndex;

            // 注意喚起表示時、更新ファイルダウンロードを非活性化
            if ( iTabIndex == 0 )
            {
                // The info page has nothing to download, so the button is disabled and the tooltip
                // goes back to S40001. The notice page, when it is the last page and N00001 is not
                // blank, is handled the same way but keeps the current tooltip.
                this.buttonMiddle2.Enabled = false;
                this.toolTipLarge1.SetToolTip(tabControl1, sMsg40001);
            }
            // お知らせタブが表示されている場合
            else if ( iTabIndex == ( ( TabControl ) sender ).TabCount - 1 && !string.IsNullOrWhiteSpace( sMsgN00001 ) )
            {
                // 更新ファイルダウンロードを非活性化
                this.buttonMiddle2.Enabled = false;
            }
            else
            {
                // 更新ファイルダウンロードを活性化
                this.buttonMiddle2.Enabled = true;
                // 地図データ(権利なし)
                // 地図データ(すべて)
                // 地図データ(権利なし + 権利あり)
                if( ( DispPattern == 1 || DispPattern == 5 ) && iTabIndex == 1 )
                {
                    // Patterns 1 and 5, index 1: the partial-update page. Any page that matches
                    // none of these cases still enables the button but keeps the previous tooltip.
                    this.toolTipLarge1.SetToolTip(tabControl1, sMsg40002);
                }
                else if( ( DispPattern == 1 || DispPattern == 5 ) && iTabIndex == 2 )
                {
                    // Patterns 1 and 5, index 2: the full-update page.
                    this.toolTipLarge1.SetToolTip(tabControl1, sMsg40003);
                }
                // 地図データ(権利なしのみ)
                // 地図データ(権利なし + 権利あり)
                else if( ( DispPattern == 2 || DispPattern == 6 ) && iTabIndex == 1 )
                {
                    // Patterns 2 and 6 have only the partial-update page at index 1.
                    this.toolTipLarge1.SetToolTip(tabControl1, sMsg40002);
                }
                // 地図データ(権利あり)
                else if( ( DispPattern == 3 || DispPattern == 7 ) && iTabIndex == 1 )
                {
                    // Patterns 3 and 7 have the full-update page at index 1.
                    this.toolTipLarge1.SetToolTip(tabControl1, sMsg40003);
                }
                // ソフトウェア
                else if( DispPattern == 3 && iTabIndex == 2 || DispPattern == 4 && iTabIndex == 1 )
                {
                    // The software page is at index 2 for pattern 3 and at index 1 for pattern 4.
                    this.toolTipLarge1.SetToolTip(tabControl1, sMsg40004);
                }
            }
        }

        /// <summary>
        /// Returns 0 and does nothing else; this screen does its work in the constructor and the
        /// button handlers.
        /// </summary>
        public override int Execute()
        {
            return 0;
        }

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null. Disposing goes straight
        /// to base.Dispose, which also disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Never created by InitializeComponent, so it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Pages are added in the order info, partial update, full update, software, notice. This
        /// gives the indices 0 to 4 that the constructor fills and then removes by position.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// label1 to label4 are the only child of pages 1 to 4 and receive the page texts through
        /// Controls[0].
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label3;
        private MapUpdater.parts.ButtonMiddle buttonMiddle1;
        private MapUpdater.parts.ButtonMiddle buttonMiddle2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// One tooltip is shared by the whole tab control. The constructor and the tab handler set
        /// its text to match the selected page.
        /// </summary>
        private MapUpdater.parts.ToolTipLarge toolTipLarge1;
        private System.Windows.Forms.TabPage tabPage5;
        /// <summary>
        /// Read-only multiline box on the notice page with a vertical scroll bar, so a long notice
        /// can be scrolled.
        /// </summary>
        private TextBox textBox1;

        /// <summary>
        /// Creates and lays out the controls, wires TabControl1_SelectedIndexChanged and both
        /// button Click handlers, and sets buttonMiddle2 as the form's AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.toolTipLarge1 = new MapUpdater.parts.ToolTipLarge();
            this.buttonMiddle1 = new MapUpdater.parts.ButtonMiddle();
            this.buttonMiddle2 = new MapUpdater.parts.ButtonMiddle();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::MapUpdater.Properties.Resources.B033;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(15, 125);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(714, 77);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabControl1.ItemSize = new System.Drawing.Size(200, 36);
            this.tabControl1.Location = new System.Drawing.Point(15, 208);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(714, 290);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabPage1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.tabPage1.Location = new System.Drawing.Point(4, 40);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(706, 246);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = " お客様情報 ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(690, 230);
            this.label1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabPage2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.tabPage2.Location = new System.Drawing.Point(4, 40);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(706, 246);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "　部分更新　";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(690, 230);
            this.label2.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabPage3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.tabPage3.Location = new System.Drawing.Point(4, 40);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(706, 246);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = " 　全更新　 ";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(8, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(690, 230);
            this.label3.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F);
            this.tabPage4.ForeColor = System.Drawing.Color.MidnightBlue;
            this.tabPage4.Location = new System.Drawing.Point(4, 40);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(706, 246);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = " ソフト更新 ";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(8, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(690, 230);
            this.label4.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.textBox1);
            this.tabPage5.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabPage5.ForeColor = System.Drawing.Color.MidnightBlue;
            this.tabPage5.Location = new System.Drawing.Point(4, 40);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(706, 246);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "■お知らせ■";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F);
            this.textBox1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.textBox1.Location = new System.Drawing.Point(8, 8);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(690, 230);
            this.textBox1.TabIndex = 0;
            // 
            // toolTipLarge1
            // 
            this.toolTipLarge1.AutoPopDelay = 32000;
            this.toolTipLarge1.InitialDelay = 256;
            this.toolTipLarge1.OwnerDraw = true;
            this.toolTipLarge1.ReshowDelay = 100;
            // 
            // buttonMiddle1
            // 
            this.buttonMiddle1.BackColor = System.Drawing.Color.Transparent;
            this.buttonMiddle1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonMiddle1.FlatAppearance.BorderSize = 0;
            this.buttonMiddle1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMiddle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonMiddle1.ForeColor = System.Drawing.Color.White;
            this.buttonMiddle1.Image = global::MapUpdater.Properties.Resources.B024;
            this.buttonMiddle1.Location = new System.Drawing.Point(15, 535);
            this.buttonMiddle1.Margin = new System.Windows.Forms.Padding(0);
            this.buttonMiddle1.Name = "buttonMiddle1";
            this.buttonMiddle1.Size = new System.Drawing.Size(352, 54);
            this.buttonMiddle1.TabIndex = 4;
            this.buttonMiddle1.Text = "ホームに戻る";
            this.buttonMiddle1.UseVisualStyleBackColor = false;
            this.buttonMiddle1.Click += new System.EventHandler(this.ButtonMiddle1_Click);
            // 
            // buttonMiddle2
            // 
            this.buttonMiddle2.BackColor = System.Drawing.Color.Transparent;
            this.buttonMiddle2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonMiddle2.FlatAppearance.BorderSize = 0;
            this.buttonMiddle2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMiddle2.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonMiddle2.ForeColor = System.Drawing.Color.White;
            this.buttonMiddle2.Image = global::MapUpdater.Properties.Resources.B023;
            this.buttonMiddle2.Location = new System.Drawing.Point(377, 535);
            this.buttonMiddle2.Margin = new System.Windows.Forms.Padding(0);
            this.buttonMiddle2.Name = "buttonMiddle2";
            this.buttonMiddle2.Size = new System.Drawing.Size(352, 54);
            this.buttonMiddle2.TabIndex = 5;
            this.buttonMiddle2.Text = "更新ファイルダウンロード";
            this.buttonMiddle2.UseVisualStyleBackColor = false;
            this.buttonMiddle2.Click += new System.EventHandler(this.ButtonMiddle2_Click);
            // 
            // S400
            // 
            this.AcceptButton = this.buttonMiddle2;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::MapUpdater.Properties.Resources.B001;
            this.ClientSize = new System.Drawing.Size(745, 605);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonMiddle2);
            this.Controls.Add(this.buttonMiddle1);
            this.Name = "S400";
            this.Text = "S400";
            this.Controls.SetChildIndex(this.buttonMiddle1, 0);
            this.Controls.SetChildIndex(this.buttonMiddle2, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
