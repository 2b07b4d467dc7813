/*
 * Parses the server's XML reply to an app version check into a tree of plain objects, then answers
 * questions about it. ReadXml walks the document from the top down: CheckVersionRes hands the
 * Status and Result nodes to XStatus and XResult, and XResult hands NewMap, NewFile and ZMapInfo
 * to their own classes. XMapInfo and XNewFile build their GroupN and FileN lists from numbered
 * child elements. The Search, GetSize, GetLargeFile and GetDisplayPattern methods only read that
 * tree, so ReadXml must run first. On a freshly constructed object they see empty states and
 * report no updates, because every status and detail code is compared as an exact string.
 */
using log4net;
using System;
using System.Xml;

namespace MapUpdater.dto
{
    /// <summary>
    /// アプリバージョンチェック サーバ応答XML要素クラス
    /// </summary>
    class CheckVersionRes
    {
        /// <summary>
        /// サーバ検索地域フラグ(北海道)
        /// </summary>
        public const string CV_SEARCH_GR101 = "GR101";

        /// <summary>
        /// サーバ検索地域フラグ(東北)
        /// </summary>
        public const string CV_SEARCH_GR103 = "GR103";

        /// <summary>
        /// サーバ検索地域フラグ（関東甲信越静）
        /// </summary>
        public const string CV_SEARCH_GR201 = "GR201";

        /// <summary>
        /// サーバ検索地域フラグ（北陸東海）
        /// </summary>
        public const string CV_SEARCH_GR002 = "GR002";

        /// <summary>
        /// サーバ検索地域フラグ（近畿）
        /// </summary>
        public const string CV_SEARCH_GR003 = "GR003";

        /// <summary>
        /// サーバ検索地域フラグ（中国）
        /// </summary>
        public const string CV_SEARCH_GR004 = "GR004";

        /// <summary>
        /// サーバ検索地域フラグ（九州）
        /// </summary>
        public const string CV_SEARCH_GR211 = "GR211";

        /// <summary>
        /// 地図種別(新型FLASH系)
        /// </summary>
        public const string CV_MAPKIND_32GHA = "32GHA";

        /// <summary>
        /// 地図種別(新型FLASH系)
        /// </summary>
        public const string CV_MAPKIND_32GVA = "32GVA";

        /// <summary>
        /// 地図状態(更新対象地図なし)
        /// </summary>
        public const string CV_MAPSTATE_00 = "00";

        /// <summary>
        /// 地図状態(一部地図オーバー)
        /// </summary>
        public const string CV_MAPSTATE_01 = "01";

        /// <summary>
        /// 地図状態(容量オーバー)
        /// </summary>
        public const string CV_MAPSTATE_02 = "02";

        /// <summary>
        /// 地図状態(会員専用)
        /// </summary>
        public const string CV_MAPSTATE_03 = "03";

        /// <summary>
        /// 地図状態(会員専用でなくなったコンテンツがある)
        /// </summary>
        public const string CV_MAPSTATE_04 = "04";

        /// <summary>
        /// 地図状態(会員特定エラー)
        /// </summary>
        public const string CV_MAPSTATE_05 = "05";

        /// <summary>
        /// 地図状態(利用許諾期限切れ)
        /// </summary>
        public const string CV_MAPSTATE_06 = "06";

        /// <summary>
        /// 地図状態(システムエラー)
        /// </summary>
        public const string CV_MAPSTATE_07 = "07";

        /// <summary>
        /// 地図状態(受付終了)
        /// </summary>
        public const string CV_MAPSTATE_08 = "08";

        /// <summary>
        /// 地図状態(請求処理中)
        /// </summary>
        public const string CV_MAPSTATE_09 = "09";

        /// <summary>
        /// 地図状態(利用可能な地図がない)
        /// </summary>
        public const string CV_MAPSTATE_0A = "0A";

        /// <summary>
        /// 地図状態(無料期間制御)
        /// </summary>
        public const string CV_MAPSTATE_0B = "0B";

        /// <summary>
        /// 地図状態(SSOトークン利用不可)
        /// </summary>
        public const string CV_MAPSTATE_0C = "0C";

        /// <summary>
        /// 地図状態(利用可能な地図がない(有料地図が存在しナビの次期地図更新種別がfalse))
        /// </summary>
        public const string CV_MAPSTATE_0D = "0D";

        /// <summary>
        /// 地図状態(利用可能な地図がない(更新対象なし))
        /// </summary>
        public const string CV_MAPSTATE_0E = "0E";

        /// <summary>
        /// 地図状態(更新地図あり）
        /// </summary>
        public const string CV_MAPSTATE_11 = "11";

        /// <summary>
        /// 地図詳細状態(利用可)
        /// </summary>
        public const string CV_MAPDSTATE_02 = "02";

        /// <summary>
        /// 地図詳細状態(会員種別違反)
        /// </summary>
        public const string CV_MAPDSTATE_04 = "04";

        /// <summary>
        /// 地図詳細状態(地域の利用許諾期限切れ)
        /// </summary>
        public const string CV_MAPDSTATE_06 = "06";

        /// <summary>
        /// 地図詳細状態(容量オーバー、残領域あり）
        /// </summary>
        public const string CV_MAPDSTATE_12 = "12";

        /// <summary>
        /// 地図詳細状態(容量オーバー)
        /// </summary>
        public const string CV_MAPDSTATE_22 = "22";

        /// <summary>
        /// ソフト状態(最新)
        /// </summary>
        public const string CV_SOFTSTATE_00 = "00";

        /// <summary>
        /// ソフト状態(ソフト更新少)
        /// </summary>
        public const string CV_SOFTSTATE_01 = "01";

        /// <summary>
        /// ソフト状態(ソフト更新必須)
        /// </summary>
        public const string CV_SOFTSTATE_02 = "02";

        /// <summary>
        /// ソフト状態(ソフト受付終了)
        /// </summary>
        public const string CV_SOFTSTATE_08 = "08";

        /// <summary>
        /// ソフト状態(SSOトークン利用不可)
        /// </summary>
        public const string CV_SOFTSTATE_09 = "09";

        /// <summary>
        /// ソフト状態(ソフト新規登録可能（地図更新種別が「ソフト無し地図」）)
        /// </summary>
        public const string CV_SOFTSTATE_0B = "0B";

        /// <summary>
        /// ソフト状態(ソフト更新あり)
        /// </summary>
        public const string CV_SOFTSTATE_11 = "11";

        /// <summary>
        /// ソフト詳細状態(最新)
        /// </summary>
        public const string CV_SOFTDSTATE_01 = "01";

        /// <summary>
        /// ソフト詳細状態(ソフト更新、ソフト更新少)
        /// </summary>
        public const string CV_SOFTDSTATE_02 = "02";

        /// <summary>
        /// ソフト詳細状態(ソフト更新必須)
        /// </summary>
        public const string CV_SOFTDSTATE_03 = "03";

        /// <summary>
        /// ファイル毎に加算するディスク容量(Byte)
        /// </summary>
        public const long DISK_BYTE = 131072;

        /// <summary>
        /// 取得したサーバ応答XML文字列
        /// </summary>
        public string StrXML { get; set; }

        /// <summary>
        /// サーバ応答Status
        /// </summary>
        public XStatus Status { get; set; }

        /// <summary>
        /// サーバ応答Result
        /// </summary>
        public XResult Result { get; set; }

        /// <summary>
        /// Every string starts empty and every child object is created here, so the query methods
        /// find no null members even before ReadXml runs. An unread instance has no state "11"
        /// anywhere, so it reports no map or software updates.
        /// </summary>
        public CheckVersionRes()
        {
            StrXML = "";
            Status = new XStatus();
            Result = new XResult();
        }

        /// <summary>
        /// サーバ応答XMLを読み込んでプロパティに設定する
        /// </summary>
        /// <param name="doc">サーバ応答XML</param>
        public void ReadXml(XmlDocument doc)
        {
            //XML文字列を保持する
            StrXML = doc.InnerXml;

            //ルートノードに固定する
            XmlElement ele = doc.DocumentElement;

            //Status部分を設定
            XmlNode child = ele.SelectSingleNode("Status");
            // doc must have a root element, because DocumentElement is null on an empty document
            // and the call below would then throw. SelectSingleNode with a bare name matches only
            // a direct child of the root. When Status is absent, the Status object keeps its
            // constructor defaults.
            if (child != null)
            {
                // Status.ReadXml overwrites only the fields whose elements exist. Calling ReadXml
                // a second time on the same instance can therefore leave values from the earlier
                // reply in fields the new reply omits.
                Status.ReadXml(child);
            }

            //Result部分を設定
            child = ele.SelectSingleNode("Result");
            // Result is found the same way as Status. An absent Result leaves every map and file
            // state empty, so all later queries report nothing.
            if (child != null)
            {
                // Result.ReadXml in turn fills NewMap, NewFile and ZMapInfo, and those are the
                // objects every query method below reads.
                Result.ReadXml(child);
            }
        }

        /// <summary>
        /// 指定グループが【更新対象ではない】地図に存在するか検索する
        /// </summary>
        /// <param name="group">グループコード</param>
        /// <param name="tsuban">地図通番</param>
        /// <param name="repair">直し更新有無</param>
        /// <param name="inc103">東北地図包含有無</param>
        /// <returns>検索結果、検索OKならtrue</returns>
        public bool SearchMapNotRight(string group, ref string tsuban, ref string repair, ref string inc103)
        {
            //地域状態
            bool ret = false;
            // The outputs are reset first, so a caller gets the placeholder "-------" for tsuban
            // and a blank repair mark when the group is missing or has no update. inc103 is not
            // reset here and keeps the caller's value unless it is set to "o" below.
            tsuban = "-------";
            repair = " ";

            //地図状態が「11：更新地図あり」以外なら未更新地図ファイルは存在しない
            if (Result.NewMap.NotRight.MapState == (CV_MAPSTATE_11))
            {
                // Only the first entry whose Name equals group is used. The loop runs over the
                // entries actually parsed (GroupN.Count), which can be fewer than the Count
                // element when some GroupN elements were missing.
                for (int i = 0; i < Result.NewMap.NotRight.GroupN.Count; i++)
                {
                    //サーバ応答の地域名と同じなら、地図通番、地域状態を取得、ループを抜ける
                    if (Result.NewMap.NotRight.GroupN[i].Name == group)
                    {
                        //地図詳細状態を判定
                        if (Result.NewMap.NotRight.GroupN[i].MapStateDetail == (CV_MAPDSTATE_02)
                            || Result.NewMap.NotRight.GroupN[i].MapStateDetail == (CV_MAPDSTATE_04)
                            || Result.NewMap.NotRight.GroupN[i].MapStateDetail == ("06")
                            || Result.NewMap.NotRight.GroupN[i].MapStateDetail == (CV_MAPDSTATE_12)
                            || Result.NewMap.NotRight.GroupN[i].MapStateDetail == (CV_MAPDSTATE_22))
                        {
                            //地図詳細状態が更新対象なら地図通番を取得
                            tsuban = Result.NewMap.NotRight.GroupN[i].Tsuban;
                        }
                        //地図詳細状態が「直し更新」
                        if (Result.NewMap.NotRight.GroupN[i].MapStateDetail == (CV_MAPDSTATE_04) ||
                            Result.NewMap.NotRight.GroupN[i].MapStateDetail == ("06"))
                        {
                            // Detail codes "04" and "06" mark a repair update. Both are also in
                            // the update set checked above, so a repair row always gets its tsuban
                            // too. Example: Name "GR101", detail "06" and Tsuban "0000123" give
                            // tsuban "0000123", repair "*" and a result of true.
                            repair = "*";
                        }

                        //見つけたのでtrueを返す
                        ret = true;
                        // ret becomes true as soon as the group is listed, even if its detail code
                        // is outside the update set. A result of true with tsuban still "-------"
                        // therefore means the group is listed but not to be updated.
                        break;
                    }
                }
            }

            // This check runs even when MapState is not "11", and it ignores the detail code.
            // inc103 therefore reports only whether a GR103 entry is present in the NotRight list.
            if (group == (CV_SEARCH_GR103))
            {
                //東北の場合には、東北地図の包含有無を検索する
                for (int i = 0; i < Result.NewMap.NotRight.GroupN.Count; i++)
                {
                    //サーバ応答の地域名と同じなら、東北地図包含ありとしてループを抜ける
                    if (Result.NewMap.NotRight.GroupN[i].Name == group)
                    {
                        // The only value ever written is "o". A "not included" value is never
                        // written here, so it must come from the caller's initial value.
                        inc103 = "o";
                        break;
                    }
                }
            }

            // Returns true only when NotRight's MapState is "11" and an entry with this group name
            // was found.
            return ret;
        }

        /// <summary>
        /// 指定グループが【更新対象である】地図に存在するか検索する
        /// </summary>
        /// <param name="group">グループコード</param>
        /// <param name="tsuban">地図通番</param>
        /// <param name="repair">直し更新有無</param>
        /// <param name="inc103">東北地図包含有無</param>
        /// <returns>検索結果、検索OKならtrue</returns>
        public bool SearchMapUseRight(string group, ref string tsuban, ref string repair, ref string inc103)
        {
            //地域状態
            bool ret = false;
            // The three map Search methods share identical rules and differ only in which XMapInfo
            // they read; this one reads Result.NewMap.UseRight. The outputs start at the same
            // placeholders, and inc103 is left untouched unless set below.
            tsuban = "-------";
            repair = " ";

            //地図状態が「11：更新地図あり」以外なら使用権内地図ファイルは存在しない
            if (Result.NewMap.UseRight.MapState == (CV_MAPSTATE_11))
            {
                // The first UseRight entry whose Name matches decides the result. Entries after it
                // are not examined.
                for (int i = 0; i < Result.NewMap.UseRight.GroupN.Count; i++)
                {
                    //サーバ応答の地域名と同じなら、地図通番、地域状態を取得、ループを抜ける
                    if (Result.NewMap.UseRight.GroupN[i].Name == group)
                    {
                        //地図詳細状態を判定
                        if (Result.NewMap.UseRight.GroupN[i].MapStateDetail == (CV_MAPDSTATE_02)
                            || Result.NewMap.UseRight.GroupN[i].MapStateDetail == (CV_MAPDSTATE_04)
                            || Result.NewMap.UseRight.GroupN[i].MapStateDetail == ("06")
                            || Result.NewMap.UseRight.GroupN[i].MapStateDetail == (CV_MAPDSTATE_12)
                            || Result.NewMap.UseRight.GroupN[i].MapStateDetail == (CV_MAPDSTATE_22))
                        {
                            //地図詳細状態が更新対象なら地図通番を取得
                            tsuban = Result.NewMap.UseRight.GroupN[i].Tsuban;
                        }
                        //地図詳細状態が「直し更新」
                        if (Result.NewMap.UseRight.GroupN[i].MapStateDetail == (CV_MAPDSTATE_04) ||
                            Result.NewMap.UseRight.GroupN[i].MapStateDetail == ("06"))
                        {
                            // As in the NotRight search, detail "04" or "06" marks a repair and
                            // the tsuban has already been taken above.
                            repair = "*";
                        }

                        //見つけたのでtrueを返す
                        ret = true;
                        // Reaching here means the group is listed in UseRight under state "11",
                        // whatever its detail code.
                        break;
                    }
                }
            }

            // The GR103 presence check over UseRight does not depend on MapState being "11".
            if (group == (CV_SEARCH_GR103))
            {
                //東北の場合には、東北地図の包含有無を検索する
                for (int i = 0; i < Result.NewMap.UseRight.GroupN.Count; i++)
                {
                    //サーバ応答の地域名と同じなら、東北地図包含ありとしてループを抜ける
                    if (Result.NewMap.UseRight.GroupN[i].Name == group)
                    {
                        // Sets the inclusion marker when a GR103 entry appears in UseRight.
                        inc103 = "o";
                        break;
                    }
                }
            }

            // true only when UseRight's MapState is "11" and the group was found.
            return ret;
        }

        /// <summary>
        /// 指定グループがNotGR003の地図に存在するか検索する
        /// </summary>
        /// <param name="group">グループコード</param>
        /// <param name="tsuban">地図通番</param>
        /// <param name="repair">直し更新有無</param>
        /// <param name="inc103">東北地図包含有無</param>
        /// <returns>検索結果、検索OKならtrue</returns>
        public bool SearchMapNotGR003(string group, ref string tsuban, ref string repair, ref string inc103)
        {
            //地域状態
            bool ret = false;
            // Same rules again, this time reading Result.NewMap.NotGR003.
            tsuban = "-------";
            repair = " ";

            //地図状態が「11：更新地図あり」以外なら未更新地図ファイルは存在しない
            if (Result.NewMap.NotGR003.MapState == (CV_MAPSTATE_11))
            {
                // The search covers only the NotGR003 entries that were actually parsed, stopping
                // at the first name match.
                for (int i = 0; i < Result.NewMap.NotGR003.GroupN.Count; i++)
                {
                    //サーバ応答の地域名と同じなら、地図通番、地域状態を取得、ループを抜ける
                    if (Result.NewMap.NotGR003.GroupN[i].Name == group)
                    {
                        //地図詳細状態を判定
                        if (Result.NewMap.NotGR003.GroupN[i].MapStateDetail == (CV_MAPDSTATE_02)
                            || Result.NewMap.NotGR003.GroupN[i].MapStateDetail == (CV_MAPDSTATE_04)
                            || Result.NewMap.NotGR003.GroupN[i].MapStateDetail == ("06")
                            || Result.NewMap.NotGR003.GroupN[i].MapStateDetail == (CV_MAPDSTATE_12)
                            || Result.NewMap.NotGR003.GroupN[i].MapStateDetail == (CV_MAPDSTATE_22))
                        {
                            //地図詳細状態が更新対象なら地図通番を取得
                            tsuban = Result.NewMap.NotGR003.GroupN[i].Tsuban;
                        }
                        //地図詳細状態が「直し更新」
                        if (Result.NewMap.NotGR003.GroupN[i].MapStateDetail == (CV_MAPDSTATE_04) ||
                            Result.NewMap.NotGR003.GroupN[i].MapStateDetail == ("06"))
                        {
                            // Repair is marked for detail "04" or "06", the same pair as in the
                            // other two searches.
                            repair = "*";
                        }

                        //見つけたのでtrueを返す
                        ret = true;
                        // The group is reported as found regardless of whether its tsuban was
                        // taken.
                        break;
                    }
                }
            }

            // The GR103 inclusion check over NotGR003 runs even when that block's MapState is not
            // "11".
            if (group == (CV_SEARCH_GR103))
            {
                //東北の場合には、東北地図の包含有無を検索する
                for (int i = 0; i < Result.NewMap.NotGR003.GroupN.Count; i++)
                {
                    //サーバ応答の地域名と同じなら、東北地図包含ありとしてループを抜ける
                    if (Result.NewMap.NotGR003.GroupN[i].Name == group)
                    {
                        // The marker is "o", as in the other two searches.
                        inc103 = "o";
                        break;
                    }
                }
            }

            // true only when NotGR003's MapState is "11" and the group was found.
            return ret;
        }

        /// <summary>
        /// ソフト本体ファイル更新結果を検索する
        /// </summary>
        /// <returns>検索結果、検索OKならtrue</returns>
        public bool SearchSoft(ref string version)
        {
            //地域状態
            bool ret = false;
            // version is reset to a dash placeholder and is replaced only when the first file
            // reports a software update.
            version = "-------------";

            //ファイル状態が「11：更新あり」以外ならソフト本体ファイル更新はなし
            if (Result.NewFile.FileState == (CV_SOFTSTATE_11))
            {
                // Only the first File entry is examined. With state "11" but no parsed File
                // elements, the method returns false.
                if (Result.NewFile.FileN.Count > 0)
                {
                    //ソフト詳細状態を判定
                    if (Result.NewFile.FileN[0].FileStateDetail == (CV_SOFTDSTATE_02))
                    {
                        //ソフト詳細状態が「ソフト更新」
                        version = Result.NewFile.FileN[0].Version;
                    }

                    //見つけたのでtrueを返す
                    ret = true;
                }
            }

            // true means state "11" with at least one file. version is set only when that file's
            // detail is "02" (CV_SOFTDSTATE_02), so a detail of "03" returns true but keeps the
            // placeholder.
            return ret;
        }

        /// <summary>
        /// 更新地図(未更新地図)分の必要ディスク容量を取得します
        /// </summary>
        /// <returns>必要ディスク容量(MB)の6桁文字列</returns>
        public string GetSizeNotRight()
        {
            //サイズを求める
            long ls_size = 0;
            // The literal "11" is the same code as CV_MAPSTATE_11. Map sizes count only when
            // NotRight reports updates, but the software size below is added either way.
            if (Result.NewMap.NotRight.MapState == "11")
            {
                // Entries whose detail code is outside "02", "04", "06", "12" and "22" add
                // nothing. This is the same set the Search methods use to hand out a tsuban.
                for (int j = 0; j < Result.NewMap.NotRight.GroupN.Count; ++j)
                {
                    //地図の詳細状態がアップデートか直し更新かフルデータ更新であれば、容量を足しておく
                    if (Result.NewMap.NotRight.GroupN[j].MapStateDetail == (CV_MAPDSTATE_02)
                        || Result.NewMap.NotRight.GroupN[j].MapStateDetail == (CV_MAPDSTATE_04)
                        || Result.NewMap.NotRight.GroupN[j].MapStateDetail == ("06")
                        || Result.NewMap.NotRight.GroupN[j].MapStateDetail == (CV_MAPDSTATE_12)
                        || Result.NewMap.NotRight.GroupN[j].MapStateDetail == (CV_MAPDSTATE_22))
                    {
                        // long.Parse throws on an empty, non-numeric or out-of-range FileSize. The
                        // catch drops that entry entirely, including its DISK_BYTE allowance,
                        // because the addition runs only after a successful parse.
                        try
                        {
                            //地図ダウンロードサイズ取得
                            long size = long.Parse(Result.NewMap.NotRight.GroupN[j].FileSize);
                            // Each counted file gets DISK_BYTE (131072 bytes, 128 KiB) added on
                            // top of its own size.
                            ls_size += size + DISK_BYTE;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            //ソフトウェアダウンロードサイズ取得
            ls_size += GetSizeSoftware();

            //単位を変更して必要なディスク容量(MB)を6桁の文字列にして返す
            ls_size = ls_size / (1024 * 1024);

            // Bytes become MB by integer division, which truncates. Example: one 104857600-byte
            // map and a 52428800-byte software file, each plus 131072, total 157548544 bytes,
            // which is 150.25 MB and so 150. The "#,0" format adds group separators for the
            // current culture, and six leading spaces are prefixed.
            string padded = "      " + string.Format("{0:#,0}", ls_size);
            // Taking the last six characters right-aligns the number in a fixed six-character
            // field, so 150 gives "   150" and 0 gives "     0".
            return padded.Substring(padded.Length - 6, 6);
        }

        /// <summary>
        /// 使用権内地図(既存地図)分の必要ディスク容量を取得します
        /// </summary>
        /// <returns>必要ディスク容量(MB)の6桁文字列</returns>
        public string GetSizeUseRight()
        {
            //サイズを求める
            long ls_size = 0;
            // Map sizes here come from the UseRight block and count only when its MapState is
            // "11".
            if (Result.NewMap.UseRight.MapState == "11")
            {
                // The same five detail codes decide which UseRight entries contribute.
                for (int j = 0; j < Result.NewMap.UseRight.GroupN.Count; ++j)
                {
                    //地図の詳細状態がアップデートか直し更新かフルデータ更新であれば、容量を足しておく
                    if (Result.NewMap.UseRight.GroupN[j].MapStateDetail == (CV_MAPDSTATE_02)
                        || Result.NewMap.UseRight.GroupN[j].MapStateDetail == (CV_MAPDSTATE_04)
                        || Result.NewMap.UseRight.GroupN[j].MapStateDetail == ("06")
                        || Result.NewMap.UseRight.GroupN[j].MapStateDetail == (CV_MAPDSTATE_12)
                        || Result.NewMap.UseRight.GroupN[j].MapStateDetail == (CV_MAPDSTATE_22))
                    {
                        // An unparsable FileSize makes that entry contribute nothing, not even the
                        // DISK_BYTE allowance.
                        try
                        {
                            //地図ダウンロードサイズ取得
                            long size = long.Parse(Result.NewMap.UseRight.GroupN[j].FileSize);
                            // The per-file allowance of 131072 bytes is added for every
                            // successfully parsed file.
                            ls_size += size + DISK_BYTE;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            //ソフトウェアダウンロードサイズ取得
            ls_size += GetSizeSoftware();

            //単位を変更して必要なディスク容量(MB)を6桁の文字列にして返す
            ls_size = ls_size / (1024 * 1024);

            // Same MB conversion and formatting as GetSizeNotRight, including the software size
            // that was added just above.
            string padded = "      " + string.Format("{0:#,0}", ls_size);
            // Returns a six-character, right-aligned string.
            return padded.Substring(padded.Length - 6, 6);
        }

        /// <summary>
        /// GR003未更新地図分の必要ディスク容量を取得します
        /// </summary>
        /// <returns>必要ディスク容量(MB)の6桁文字列</returns>
        public string GetSizeNotGR003()
        {
            //サイズを求める
            long ls_size = 0;
            // Map sizes here come from the NotGR003 block and count only when its MapState is
            // "11".
            if (Result.NewMap.NotGR003.MapState == "11")
            {
                // The same detail-code filter applies to the NotGR003 entries.
                for (int j = 0; j < Result.NewMap.NotGR003.GroupN.Count; ++j)
                {
                    //地図の詳細状態がアップデートか直し更新かフルデータ更新であれば、容量を足しておく
                    if (Result.NewMap.NotGR003.GroupN[j].MapStateDetail == (CV_MAPDSTATE_02)
                        || Result.NewMap.NotGR003.GroupN[j].MapStateDetail == (CV_MAPDSTATE_04)
                        || Result.NewMap.NotGR003.GroupN[j].MapStateDetail == ("06")
                        || Result.NewMap.NotGR003.GroupN[j].MapStateDetail == (CV_MAPDSTATE_12)
                        || Result.NewMap.NotGR003.GroupN[j].MapStateDetail == (CV_MAPDSTATE_22))
                    {
                        // A parse failure skips the entry without stopping the loop.
                        try
                        {
                            //地図ダウンロードサイズ取得
                            long size = long.Parse(Result.NewMap.NotGR003.GroupN[j].FileSize);
                            // The size plus 131072 bytes is added per counted file.
                            ls_size += size + DISK_BYTE;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            //ソフトウェアダウンロードサイズ取得
            ls_size += GetSizeSoftware();

            //単位を変更して必要なディスク容量(MB)を6桁の文字列にして返す
            ls_size = ls_size / (1024 * 1024);

            // Converts to whole MB by truncating division, then formats with group separators and
            // six leading spaces.
            string padded = "      " + string.Format("{0:#,0}", ls_size);
            // The last six characters form the fixed-width result.
            return padded.Substring(padded.Length - 6, 6);
        }

        /// <summary>
        /// ソフトウェアのダウンロードサイズを取得
        /// </summary>
        public long GetSizeSoftware()
        {
            // Returns 0 unless a software update with a parsable size is reported.
            long ls_size = 0;

            // Size is counted only for state "11" with detail "02" on the first File entry, the
            // same case in which SearchSoft sets a version. A file with detail "03" adds nothing.
            if (Result.NewFile.FileState == "11"
                && Result.NewFile.FileN.Count > 0
                && Result.NewFile.FileN[0].FileStateDetail == "02")
            {
                //ソフトウェアのダウンロードサイズ取得
                string size_software = Result.NewFile.FileN[0].FileSize;
                // An unparsable size leaves the result at 0.
                try
                {
                    // FileSize is kept as text in XFileN and is converted here.
                    long size = long.Parse(size_software);
                    // The result stays in bytes, not MB, so the GetSize methods can add it before
                    // their single conversion.
                    ls_size += size + DISK_BYTE;
                }
                catch (Exception)
                {
                }
            }

            // Returns the software's byte count plus its 131072-byte allowance, or 0.
            return ls_size;
        }

        /// <summary>
        /// 更新地図(未更新地図)に4GB以上のサイズのタイトルが存在するか
        /// </summary>
        public bool GetLargeFileNotRight()
        {
            // Tells whether any counted NotRight map or the software file is at least 4 GiB.
            bool ret = false;

            // Without state "11" no map is checked, but the software check below still runs.
            if (Result.NewMap.NotRight.MapState == "11")
            {
                // Loops over the parsed NotRight entries.
                for (int j = 0; j < Result.NewMap.NotRight.GroupN.Count; ++j)
                {
                    //地図の詳細状態がアップデートか直し更新かフルデータ更新であれば、サイズを判定する
                    if (Result.NewMap.NotRight.GroupN[j].MapStateDetail == (CV_MAPDSTATE_02)
                        || Result.NewMap.NotRight.GroupN[j].MapStateDetail == (CV_MAPDSTATE_04)
                        || Result.NewMap.NotRight.GroupN[j].MapStateDetail == ("06")
                        || Result.NewMap.NotRight.GroupN[j].MapStateDetail == (CV_MAPDSTATE_12)
                        || Result.NewMap.NotRight.GroupN[j].MapStateDetail == (CV_MAPDSTATE_22))
                    {
                        // An unparsable size is treated as not large.
                        try
                        {
                            //地図ダウンロードサイズ取得
                            long size = long.Parse(Result.NewMap.NotRight.GroupN[j].FileSize);
                            // 4294967296 is 2^32 bytes (4 GiB), and a size exactly equal to it
                            // already counts as large.
                            if (size >= 4294967296)
                            {
                                ret = true;
                                // The first large file decides the result, and the remaining
                                // groups are not parsed.
                                break;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            // The software file is checked only when no map qualified, so the result is true if
            // any counted map or the software reaches 4 GiB.
            if (!ret)
            {
                // Delegates to GetLargeFileSoftware, which applies the same state "11" and detail
                // "02" conditions as GetSizeSoftware.
                ret = GetLargeFileSoftware();
            }

            // Returns true when a counted NotRight map or the software file is 4 GiB or larger.
            return ret;
        }

        /// <summary>
        /// 使用権内地図(既存地図)に4GB以上のサイズのタイトルが存在するか
        /// </summary>
        public bool GetLargeFileUseRight()
        {
            // Same test as GetLargeFileNotRight, over the UseRight entries.
            bool ret = false;

            // Requires UseRight's MapState to be "11" before any map is checked.
            if (Result.NewMap.UseRight.MapState == "11")
            {
                for (int j = 0; j < Result.NewMap.UseRight.GroupN.Count; ++j)
                {
                    //地図の詳細状態がアップデートか直し更新かフルデータ更新であれば、サイズを判定する
                    if (Result.NewMap.UseRight.GroupN[j].MapStateDetail == (CV_MAPDSTATE_02)
                        || Result.NewMap.UseRight.GroupN[j].MapStateDetail == (CV_MAPDSTATE_04)
                        || Result.NewMap.UseRight.GroupN[j].MapStateDetail == ("06")
                        || Result.NewMap.UseRight.GroupN[j].MapStateDetail == (CV_MAPDSTATE_12)
                        || Result.NewMap.UseRight.GroupN[j].MapStateDetail == (CV_MAPDSTATE_22))
                    {
                        try
                        {
                            //地図ダウンロードサイズ取得
                            long size = long.Parse(Result.NewMap.UseRight.GroupN[j].FileSize);
                            // The threshold is 2^32 bytes, inclusive.
                            if (size >= 4294967296)
                            {
                                ret = true;
                                // Stops at the first qualifying UseRight map.
                                break;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            if (!ret)
            {
                // Falls back to the software file only if no map qualified.
                ret = GetLargeFileSoftware();
            }

            // Returns the combined map and software result for UseRight.
            return ret;
        }

        /// <summary>
        /// GR003未更新地図オンリーに4GB以上のサイズのタイトルが存在するか
        /// </summary>
        public bool GetLargeFileNotGR003()
        {
            // Same test again, over the NotGR003 entries.
            bool ret = false;

            // Requires NotGR003's MapState to be "11" before any map is checked.
            if (Result.NewMap.NotGR003.MapState == "11")
            {
                for (int j = 0; j < Result.NewMap.NotGR003.GroupN.Count; ++j)
                {
                    //地図の詳細状態がアップデートか直し更新かフルデータ更新であれば、サイズを判定する
                    if (Result.NewMap.NotGR003.GroupN[j].MapStateDetail == (CV_MAPDSTATE_02)
                        || Result.NewMap.NotGR003.GroupN[j].MapStateDetail == (CV_MAPDSTATE_04)
                        || Result.NewMap.NotGR003.GroupN[j].MapStateDetail == ("06")
                        || Result.NewMap.NotGR003.GroupN[j].MapStateDetail == (CV_MAPDSTATE_12)
                        || Result.NewMap.NotGR003.GroupN[j].MapStateDetail == (CV_MAPDSTATE_22))
                    {
                        try
                        {
                            //地図ダウンロードサイズ取得
                            long size = long.Parse(Result.NewMap.NotGR003.GroupN[j].FileSize);
                            // The same inclusive 4 GiB threshold applies here.
                            if (size >= 4294967296)
                            {
                                ret = true;
                                // Stops at the first qualifying NotGR003 map.
                                break;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            if (!ret)
            {
                // Falls back to the software check only when no map qualified.
                ret = GetLargeFileSoftware();
            }

            // Returns the combined map and software result for NotGR003.
            return ret;
        }

        /// <summary>
        /// ソフトウェアに4GB以上のサイズのファイルが存在しているか
        /// </summary>
        public bool GetLargeFileSoftware()
        {
            // Only the first File entry can make this true.
            bool ret = false;

            // Uses the same gate as GetSizeSoftware: state "11", at least one file and detail
            // "02".
            if (Result.NewFile.FileState == "11"
                && Result.NewFile.FileN.Count > 0
                && Result.NewFile.FileN[0].FileStateDetail == "02")
            {
                //ソフトウェアのダウンロードサイズ取得
                string size_software = Result.NewFile.FileN[0].FileSize;
                try
                {
                    // A missing or non-numeric size falls into the catch and yields false.
                    long size = long.Parse(size_software);
                    // The threshold is inclusive, at 2^32 bytes.
                    if (size >= 4294967296)
                    {
                        ret = true;
                    }
                }
                catch (Exception)
                {
                }
            }

            // Returns true only for a software file of at least 4 GiB under the gate above.
            return ret;
        }

        /// <summary>
        /// 地図とソフトの検索結果情報から表示パターンを判定する
        /// </summary>
        /// <returns>表示パターン</returns>
        public int GetDisplayPattern()
        {
            //表示パターン
            int mapkind = 0;
            //ソフト更新有無
            bool softok = false;
            //未更新地図
            bool notrok = false;
            //既存地図
            bool useok = false;

            // Each flag is true only for the exact code "11". Any other state, including an empty
            // one left by a missing element, counts as no update. NotGR003 takes no part in the
            // pattern.
            if (Result.NewFile.FileState == (CV_SOFTSTATE_11)) softok = true;
            if (Result.NewMap.NotRight.MapState == (CV_MAPSTATE_11)) notrok = true;
            if (Result.NewMap.UseRight.MapState == (CV_MAPSTATE_11)) useok = true;

            // The eight branches cover every combination of the three flags, so the initial 0 is
            // never returned. Patterns 1 to 7 encode the flag combinations shown, and the
            // all-false case is split further below.
            if (softok && notrok && useok) mapkind = 1;				//「ソフト更新あり」				「更新地図あり」			「更新地図あり」
            else if (softok && notrok && !useok) mapkind = 2;			//「ソフト更新あり」				「更新地図あり」			「更新対象じゃない」
            else if (softok && !notrok && useok) mapkind = 3;			//「ソフト更新あり」				「更新対象じゃない」		「更新地図あり」
            else if (softok && !notrok && !useok) mapkind = 4;			//「ソフト更新あり」				「更新対象じゃない」		「更新対象じゃない」
            else if (!softok && notrok && useok) mapkind = 5;			//「ソフト更新なし」				「更新地図あり」			「更新地図あり」
            else if (!softok && notrok && !useok) mapkind = 6;			//「ソフト更新なし」				「更新地図あり」			「更新対象じゃない」
            else if (!softok && !notrok && useok) mapkind = 7;			//「ソフト更新なし」				「更新対象じゃない」		「更新地図あり」
            else if (!softok && !notrok && !useok)
            {
                // With no update anywhere, reasons are tried in a fixed priority: acceptance ended
                // (81), then no usable map (82), free-period control (83), partial overflow (84)
                // and AllMap (85). A reply carrying both "08" and "0B" therefore yields 81.
                if (Result.NewMap.NotRight.MapState == (CV_MAPSTATE_08) ||
                    Result.NewMap.UseRight.MapState == (CV_MAPSTATE_08) ||
                    Result.NewFile.FileState == (CV_SOFTSTATE_08))
                {
                    // Any one of the three blocks reporting "08" is enough for pattern 81.
                    mapkind = 81;										//「受付終了フラグ情報」
                }
                else if (Result.NewMap.NotRight.MapState == (CV_MAPSTATE_0A) ||
                         Result.NewMap.NotRight.MapState == (CV_MAPSTATE_0D) ||
                         Result.NewMap.UseRight.MapState == (CV_MAPSTATE_0A) ||
                         Result.NewMap.UseRight.MapState == (CV_MAPSTATE_0D) &&
                         Result.NewFile.FileState == (CV_SOFTSTATE_01))
                {
                    mapkind = 82;   									//「利用可能な地図がない」
                }
                else if (Result.NewMap.NotRight.MapState == (CV_MAPSTATE_0B) ||
                         Result.NewMap.UseRight.MapState == (CV_MAPSTATE_0B) ||
                         Result.NewFile.FileState == (CV_SOFTSTATE_0B))
                {
                    // Pattern 83 needs a "0B" state in either map block or in the file block, and
                    // is checked only after 81 and 82 fail.
                    mapkind = 83;										//「無料期間制御」
                }
                else if (Result.PartMap != "0")
                {
                    // PartMap is compared as a string, so anything other than exactly "0" selects
                    // 84. That includes the empty string left when the reply has no PartMap
                    // element, which means a fresh, unread instance gets pattern 84.
                    mapkind = 84;										//「一部オーバー」
                }
                else if (Result.AllMap != "0" && Result.AllMap != Result.AllUsed)
                {
                    // AllMap and AllUsed are compared as text, not numbers. Only an AllMap of "0",
                    // or one equal character for character to AllUsed, skips this branch.
                    mapkind = 85;										//「AllMap 使用権内容量以内」
                }
                else
                {
                    // Pattern 86 is reached only when PartMap is "0" and AllMap is "0" or equal to
                    // AllUsed.
                    mapkind = 86;										//「地図もない、ソフトもない」
                }
            }

            // Returns one of 1 to 7 or 81 to 86.
            return mapkind;
        }

        /// <summary>
        /// アプリバージョンチェック サーバ応答XML ステータス要素クラス
        /// </summary>
        public class XStatus
        {
            /// <summary>
            /// 機能リターンコード
            /// </summary>
            public string ReturnCode { get; set; }

            /// <summary>
            /// 再起動時間
            /// </summary>
            public string RestartTime { get; set; }

            /// <summary>
            /// Both fields default to empty strings, which remain when the reply lacks the element.
            /// </summary>
            public XStatus()
            {
                ReturnCode = "";
                RestartTime = "";
            }

            /// <summary>
            /// XMLNodeを見てプロパティを設定します
            /// </summary>
            /// <param name="ele">Status要素</param>
            public void ReadXml(XmlNode ele)
            {
                XmlNode child;

                // Looks only among direct children of the Status node.
                child = ele.SelectSingleNode("ReturnCode");
                if (child != null)
                {
                    // InnerText joins all descendant text, so markup nested inside ReturnCode
                    // would be flattened into one string.
                    ReturnCode = child.InnerText;
                }

                // A missing RestartTime keeps the previous value, which is empty on a fresh
                // object.
                child = ele.SelectSingleNode("RestartTime");
                if (child != null)
                {
                    // RestartTime is stored as raw text and is not parsed here.
                    RestartTime = child.InnerText;
                }
            }
        }

        /// <summary>
        /// アプリバージョンチェック サーバ応答XML リザルト要素クラス
        /// </summary>
        public class XResult
        {
            /// <summary>
            /// ナビID
            /// </summary>
            public string NaviID { get; set; }

            /// <summary>
            /// 製品コード
            /// </summary>
            public string ProductCode { get; set; }

            /// <summary>
            /// 地図種別
            /// </summary>
            public string MapKind { get; set; }

            /// <summary>
            /// 利用許諾期限日1
            /// </summary>
            public string ExpDate { get; set; }

            /// <summary>
            /// 利用許諾期限日2
            /// </summary>
            public string ExpDate2 { get; set; }

            /// <summary>
            /// 既存地図容量
            /// </summary>
            public string AllMap { get; set; }
            /// <summary>
            /// 使用権内有償容量
            /// </summary>
            public string AllUsed { get; set; }
            /// <summary>
            /// 使用権外有償容量
            /// </summary>
            public string BuyMap { get; set; }
            /// <summary>
            /// 無料追加容量
            /// </summary>
            public string PartMap { get; set; }
            /// <summary>
            ///  データセットアップステータスチェック用生産番号
            /// </summary>
            public string ManufactureNum { get; set; }
            /// <summary>
            /// 選択可否
            /// </summary>
            public string SelectRight { get; set; }

            /// <summary>
            /// サーバ内最新地図情報
            /// </summary>
            public XNewMap NewMap { get; set; }
            /// <summary>
            /// サーバ内最新ファイル情報
            /// </summary>
            public XNewFile NewFile { get; set; }
            /// <summary>
            /// Zmapinfo情報
            /// </summary>
            public XZMapInfo ZMapInfo { get; set; }

            /// <summary>
            /// NewMap, NewFile and ZMapInfo are created here, so query code can reach
            /// Result.NewMap.NotRight and Result.NewFile.FileN without null checks even when those
            /// elements were absent from the reply.
            /// </summary>
            public XResult()
            {
                NaviID = "";
                ProductCode = "";
                MapKind = "";
                ExpDate = "";
                ExpDate2 = "";
                AllMap = "";
                AllUsed = "";
                BuyMap = "";
                PartMap = "";
                ManufactureNum = "";
                SelectRight = "";
                NewMap = new XNewMap();
                NewFile = new XNewFile();
                ZMapInfo = new XZMapInfo();
            }

            /// <summary>
            /// XMLNodeを見てプロパティを設定します
            /// </summary>
            /// <param name="ele">Result要素</param>
            public void ReadXml(XmlNode ele)
            {
                XmlNode child;

                // Each field is read on its own. A missing element leaves its previous value
                // rather than clearing it.
                child = ele.SelectSingleNode("NaviID");
                if (child != null)
                {
                    NaviID = child.InnerText;
                }

                child = ele.SelectSingleNode("ProductCode");
                if (child != null)
                {
                    ProductCode = child.InnerText;
                }

                child = ele.SelectSingleNode("MapKind");
                if (child != null)
                {
                    MapKind = child.InnerText;
                }

                // Both expiry dates are kept as text exactly as sent.
                child = ele.SelectSingleNode("ExpDate");
                if (child != null)
                {
                    ExpDate = child.InnerText;
                }

                child = ele.SelectSingleNode("ExpDate2");
                if (child != null)
                {
                    ExpDate2 = child.InnerText;
                }

                // AllMap, AllUsed and PartMap are kept as raw text, and GetDisplayPattern compares
                // them as strings.
                child = ele.SelectSingleNode("AllMap");
                if (child != null)
                {
                    AllMap = child.InnerText;
                }

                child = ele.SelectSingleNode("AllUsed");
                if (child != null)
                {
                    AllUsed = child.InnerText;
                }

                child = ele.SelectSingleNode("BuyMap");
                if (child != null)
                {
                    BuyMap = child.InnerText;
                }

                // PartMap stays empty if the element is missing, and GetDisplayPattern treats that
                // as different from "0".
                child = ele.SelectSingleNode("PartMap");
                if (child != null)
                {
                    PartMap = child.InnerText;
                }

                child = ele.SelectSingleNode("ManufactureNum");
                if (child != null)
                {
                    ManufactureNum = child.InnerText;
                }

                child = ele.SelectSingleNode("SelectRight");
                if (child != null)
                {
                    SelectRight = child.InnerText;
                }

                // Nested blocks are delegated to their own ReadXml. An absent block keeps its
                // empty defaults, whose MapState or FileState of "" never matches "11".
                child = ele.SelectSingleNode("NewMap");
                if (child != null)
                {
                    NewMap.ReadXml(child);
                }

                // NewFile feeds SearchSoft and all of the software size and large-file checks.
                child = ele.SelectSingleNode("NewFile");
                if (child != null)
                {
                    NewFile.ReadXml(child);
                }

                // ZMapInfo is parsed but not read by any query in this class.
                child = ele.SelectSingleNode("ZMapInfo");
                if (child != null)
                {
                    ZMapInfo.ReadXml(child);
                }
            }
        }

        /// <summary>
        /// サーバ内最新地図情報
        /// </summary>
        public class XNewMap
        {
            /// <summary>
            /// 未更新地図状態
            /// </summary>
            public XMapInfo NotRight { get; set; }

            /// <summary>
            /// 使用権内地図状態
            /// </summary>
            public XMapInfo UseRight { get; set; }

            /// <summary>
            /// NotGR003地図状態
            /// </summary>
            public XMapInfo NotGR003 { get; set; }

            /// <summary>
            /// All three map views start empty, so every Search, GetSize and GetLargeFile method
            /// can read any of them.
            /// </summary>
            public XNewMap()
            {
                NotRight = new XMapInfo();
                UseRight = new XMapInfo();
                NotGR003 = new XMapInfo();
            }

            /// <summary>
            /// XMLNodeを見てプロパティを設定します
            /// </summary>
            /// <param name="ele">NewMap要素</param>
            public void ReadXml(XmlNode ele)
            {
                XmlNode child;

                // The three views are parsed by the same XMapInfo code, and only the element name
                // differs.
                child = ele.SelectSingleNode("NotRight");
                if (child != null)
                {
                    NotRight.ReadXml(child);
                }

                child = ele.SelectSingleNode("UseRight");
                if (child != null)
                {
                    UseRight.ReadXml(child);
                }

                // NotGR003 feeds the NotGR003 variants of the query methods.
                child = ele.SelectSingleNode("NotGR003");
                if (child != null)
                {
                    NotGR003.ReadXml(child);
                }
            }
        }

        /// <summary>
        /// サーバ内最新地図情報
        /// </summary>
        public class XMapInfo
        {
            /// <summary>
            /// 地図状態
            /// </summary>
            public string MapState { get; set; }

            /// <summary>
            /// サーバ内に設定可能な地域の数
            /// </summary>
            public int Count { get; set; }

            /// <summary>
            /// 地域　List
            /// </summary>
            public System.Collections.Generic.List<XGroupN> GroupN { get; set; }

            /// <summary>
            /// The list starts empty and Count at 0, so an unread map view has no groups.
            /// </summary>
            public XMapInfo()
            {
                MapState = "";
                Count = 0;
                GroupN = new System.Collections.Generic.List<XGroupN>();
            }

            /// <summary>
            /// XMLNodeを見てプロパティを設定します
            /// </summary>
            /// <param name="ele">地図状態要素</param>
            public void ReadXml(XmlNode ele)
            {
                XmlNode child;

                child = ele.SelectSingleNode("MapState");
                if (child != null)
                {
                    MapState = (child.InnerText);
                }

                // Count decides how many Group elements are looked up.
                child = ele.SelectSingleNode("Count");
                if (child != null)
                {
                    // A non-numeric Count is swallowed and the previous value is kept, 0 on a
                    // fresh object, in which case no groups are read. A negative Count also reads
                    // none.
                    try
                    {
                        Count = int.Parse(child.InnerText);
                    }
                    catch (Exception)
                    {
                    }
                }
                // The list is rebuilt on every call, so reading a second reply does not append to
                // entries from the first.
                GroupN = new System.Collections.Generic.List<XGroupN>();
                // Elements are named Group1 to GroupCount, counting from one. Example: Count "3"
                // with only Group1 and Group3 present gives a two-entry list, so GroupN.Count can
                // be smaller than Count.
                for (int i = 0; i < Count; i++)
                {
                    child = ele.SelectSingleNode("Group" + (i + 1).ToString());
                    // A missing numbered element is skipped silently rather than added as an empty
                    // entry.
                    if (child != null)
                    {
                        XGroupN groupn = new XGroupN();
                        groupn.ReadXml(child);
                        // List order follows the element numbers, and the Search methods rely on
                        // this order when they take the first name match.
                        this.GroupN.Add(groupn);
                    }
                }
            }
        }

        /// <summary>
        /// サーバ内最新地図情報
        /// </summary>
        public class XGroupN
        {
            /// <summary>
            /// グループ
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// 地図詳細状態
            /// </summary>
            public string MapStateDetail { get; set; }

            /// <summary>
            /// 地図名
            /// </summary>
            public string MapName { get; set; }

            /// <summary>
            /// 地図通番
            /// </summary>
            public string Tsuban { get; set; }

            /// <summary>
            /// データバージョン
            /// </summary>
            public string DBVersion { get; set; }

            /// <summary>
            /// 直し更新フラグ
            /// </summary>
            public string RecoveryFlag { get; set; }

            /// <summary>
            /// DL先URL
            /// </summary>
            public string URL { get; set; }

            /// <summary>
            /// ファイル名
            /// </summary>
            public string FileName { get; set; }

            /// <summary>
            /// ファイルサイズ
            /// </summary>
            public string FileSize { get; set; }

            /// <summary>
            /// MD5ハッシュ
            /// </summary>
            public string MD5 { get; set; }

            /// <summary>
            /// Every field defaults to empty. An empty FileSize in particular makes long.Parse fail
            /// in the size methods, so such a group is skipped there.
            /// </summary>
            public XGroupN()
            {
                Name = "";
                MapStateDetail = "";
                MapName = "";
                Tsuban = "";
                DBVersion = "";
                RecoveryFlag = "";
                URL = "";
                FileName = "";
                FileSize = "";
                MD5 = "";
            }

            /// <summary>
            /// XMLNodeを見てプロパティを設定します
            /// </summary>
            /// <param name="ele">Group要素</param>
            public void ReadXml(XmlNode ele)
            {
                XmlNode child;

                // Name is the group code the Search methods match against, for example "GR103".
                child = ele.SelectSingleNode("Name");
                if (child != null)
                {
                    this.Name = child.InnerText;
                }

                // MapStateDetail decides whether the group counts toward sizes, gets a tsuban and
                // is marked as a repair.
                child = ele.SelectSingleNode("MapStateDetail");
                if (child != null)
                {
                    this.MapStateDetail = child.InnerText;
                }

                child = ele.SelectSingleNode("MapName");
                if (child != null)
                {
                    this.MapName = child.InnerText;
                }

                // Tsuban is what the Search methods return when the detail code is in the update
                // set.
                child = ele.SelectSingleNode("Tsuban");
                if (child != null)
                {
                    this.Tsuban = child.InnerText;
                }

                child = ele.SelectSingleNode("DBVersion");
                if (child != null)
                {
                    this.DBVersion = child.InnerText;
                }

                // RecoveryFlag is stored but not consulted by this class, whose repair mark comes
                // from MapStateDetail instead.
                child = ele.SelectSingleNode("RecoveryFlag");
                if (child != null)
                {
                    this.RecoveryFlag = child.InnerText;
                }

                child = ele.SelectSingleNode("URL");
                if (child != null)
                {
                    this.URL = child.InnerText;
                }

                child = ele.SelectSingleNode("FileName");
                if (child != null)
                {
                    this.FileName = child.InnerText;
                }

                // FileSize is kept as a string and is parsed later by the GetSize and GetLargeFile
                // methods.
                child = ele.SelectSingleNode("FileSize");
                if (child != null)
                {
                    FileSize = child.InnerText;
                }

                // The hash is stored as text and is not checked here.
                child = ele.SelectSingleNode("MD5");
                if (child != null)
                {
                    this.MD5 = child.InnerText;
                }
            }
        }

        /// <summary>
        /// サーバ内ファイル情報
        /// </summary>
        public class XNewFile
        {
            /// <summary>
            /// ファイル状態
            /// </summary>
            public string FileState { get; set; }

            /// <summary>
            /// Fileの数
            /// </summary>
            public int Count { get; set; }

            /// <summary>
            /// ファイル　List
            /// </summary>
            public System.Collections.Generic.List<XFileN> FileN { get; set; }

            /// <summary>
            /// An unread file block has state "" and no files, so the software queries report
            /// nothing.
            /// </summary>
            public XNewFile()
            {
                FileState = "";
                Count = 0;
                FileN = new System.Collections.Generic.List<XFileN>();
            }

            /// <summary>
            /// XMLNodeを見てプロパティを設定します
            /// </summary>
            /// <param name="ele">NewFile要素</param>
            public void ReadXml(XmlNode ele)
            {
                XmlNode child;

                child = ele.SelectSingleNode("FileState");
                if (child != null)
                {
                    FileState = (child.InnerText);
                }

                // A Count that cannot be parsed is ignored, keeping the previous value.
                child = ele.SelectSingleNode("Count");
                if (child != null)
                {
                    try
                    {
                        Count = int.Parse(child.InnerText);
                    }
                    catch (Exception)
                    {
                    }
                }
                // The list is rebuilt on each call.
                FileN = new System.Collections.Generic.List<XFileN>();
                // Uses the same numbered-element scheme as XMapInfo, File1 to FileCount. The
                // software queries look only at FileN[0], the first File element actually found.
                for (int i = 0; i < Count; i++)
                {
                    child = ele.SelectSingleNode("File" + (i + 1).ToString());
                    // Missing File elements are skipped, so FileN.Count can be below Count.
                    if (child != null)
                    {
                        XFileN filen = new XFileN();
                        filen.ReadXml(child);
                        this.FileN.Add(filen);
                    }
                }
            }
        }

        /// <summary>
        /// サーバ内ファイル情報
        /// </summary>
        public class XFileN
        {
            /// <summary>
            /// ファイル種別
            /// </summary>
            public string FileKind { get; set; }

            /// <summary>
            /// ファイル詳細状態
            /// </summary>
            public string FileStateDetail { get; set; }

            /// <summary>
            /// ソフトウェアバージョン
            /// </summary>
            public string Version { get; set; }

            /// <summary>
            /// DL先URL
            /// </summary>
            public string URL { get; set; }

            /// <summary>
            /// ファイル名
            /// </summary>
            public string FileName { get; set; }

            /// <summary>
            /// ファイルサイズ
            /// </summary>
            public string FileSize { get; set; }

            /// <summary>
            /// MD5ハッシュ
            /// </summary>
            public string MD5 { get; set; }

            /// <summary>
            /// Defaults are empty strings, so a file without FileStateDetail is never treated as an
            /// update.
            /// </summary>
            public XFileN()
            {
                FileKind = "";
                FileStateDetail = "";
                Version = "";
                URL = "";
                FileName = "";
                FileSize = "";
                MD5 = "";
            }

            /// <summary>
            /// XMLNodeを見てプロパティを設定します
            /// </summary>
            /// <param name="ele">File要素</param>
            public void ReadXml(XmlNode ele)
            {
                XmlNode child;

                child = ele.SelectSingleNode("FileKind");
                if (child != null)
                {
                    this.FileKind = child.InnerText;
                }

                // "02" is the only FileStateDetail value the software size, large-file and version
                // queries act on.
                child = ele.SelectSingleNode("FileStateDetail");
                if (child != null)
                {
                    this.FileStateDetail = child.InnerText;
                }

                // Version is what SearchSoft returns for a detail "02" file.
                child = ele.SelectSingleNode("Version");
                if (child != null)
                {
                    this.Version = child.InnerText;
                }

                child = ele.SelectSingleNode("URL");
                if (child != null)
                {
                    this.URL = child.InnerText;
                }

                child = ele.SelectSingleNode("FileName");
                if (child != null)
                {
                    this.FileName = child.InnerText;
                }

                // The size stays as text until GetSizeSoftware or GetLargeFileSoftware parses it.
                child = ele.SelectSingleNode("FileSize");
                if (child != null)
                {
                    FileSize = child.InnerText;
                }

                child = ele.SelectSingleNode("MD5");
                if (child != null)
                {
                    this.MD5 = child.InnerText;
                }
            }
        }

        /// <summary>
        /// Zmapinfo情報
        /// </summary>
        public class XZMapInfo
        {
            /// <summary>
            /// Zmapinfoファイル
            /// </summary>
            public string ZMapInfoFile { get; set; }

            /// <summary>
            /// MD5ハッシュ
            /// </summary>
            public string MD5 { get; set; }

            /// <summary>
            /// Both fields start empty and stay so when the reply has no ZMapInfo block.
            /// </summary>
            public XZMapInfo()
            {
                ZMapInfoFile = "";
                MD5 = "";
            }

            /// <summary>
            /// XMLNodeを見てプロパティを設定します
            /// </summary>
            /// <param name="ele">ZMapInfo要素</param>
            public void ReadXml(XmlNode ele)
            {
                XmlNode child;

                // Reads the file value and its hash from direct children of the ZMapInfo node.
                child = ele.SelectSingleNode("ZMapInfoFile");
                if (child != null)
                {
                    this.ZMapInfoFile = child.InnerText;
                }

                child = ele.SelectSingleNode("MD5");
                if (child != null)
                {
                    this.MD5 = child.InnerText;
                }
            }
        }
    }
}
