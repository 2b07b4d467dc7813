/*
 * Maintains an XML record that ties a GUID to the MD5 hash of a map file, and reads a fixed-size
 * map information file. CreateXml replaces the record with the given GUID and the map file's
 * current hash, and DeleteXml removes it. CheckXml reloads the record and passes only when both
 * the GUID and a freshly computed hash match. GetZMapInfo checks the size and header fields of a
 * map information file and returns its bytes in Base64 together with their MD5. The class holds no
 * state, and failures are caught inside each method and reported as false or an empty string,
 * while DeleteXml reports nothing.
 */
namespace MapUpdater.dto
{
    using common;
    using define;
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Xml;

    internal class CheckSD
    {
        public CheckSD()
        {
        }

        ///<summary>
        /// SDカード内ファイル存在有無確認処理
        /// XML
        ///</summary>
        public bool ExistXml(string sXmlPath)
        {
            bool Exist = false;

            try
            {
                // File.Exists itself reports false rather than throwing for a null, invalid or
                // inaccessible path, so false covers all of these cases.
                Exist = File.Exists(sXmlPath);
            }
            catch (Exception)
            {
            }

            return Exist;
        }

        ///<summary>
        /// SDカード内ファイル存在有無確認処理
        /// ダイヤ地図
        ///</summary>
        public bool ExistZMap(string sZMapPath)
        {
            bool Exist = false;

            try
            {
                // This is the same test as ExistXml; the two differ only in which file the caller
                // passes.
                Exist = File.Exists(sZMapPath);
            }
            catch (Exception)
            {
            }

            return Exist;
        }

        ///<summary>
        /// XMLファイルのチェック
        ///</summary>
        public bool CheckXml(string sXmlPath, string sGuid, string sZMapPath)
        {
            bool Check = false;
            XmlDocument doc = new XmlDocument();

            try
            {
                // A missing record returns false without hashing the map file.
                if (File.Exists(sXmlPath))
                {
                    using (StreamReader sr = File.OpenText(sXmlPath))
                    {
                        try
                        {
                            doc.Load(sr);
                            string xpath_guid = "SDMediaXml" + "/" + "GUID";
                            string xpath_md5 = "SDMediaXml" + "/" + "MD5";
                            string strGuid = "";
                            string strMd5 = "";

                            // The XPaths start at the SDMediaXml root, so a record with a
                            // different root finds neither node and fails the check.
                            XmlNode ele_guid = doc.SelectSingleNode(xpath_guid);
                            if (ele_guid != null)
                            {
                                strGuid = ele_guid.InnerText;
                            }

                            XmlNode ele_md5 = doc.SelectSingleNode(xpath_md5);
                            if (ele_md5 != null)
                            {
                                strMd5 = ele_md5.InnerText;
                            }

                            // Both checks use exact string equality. GetMD5 gives uppercase hex
                            // with no separators, so the record must use the same form; for
                            // example, bytes 0A FF give "0AFF". Any read or parse failure, the
                            // map file's included, returns false.
                            string md5 = GetMD5(sZMapPath);
                            if (strGuid == sGuid && md5 != "" && strMd5 == md5)
                            {
                                Check = true;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return Check;
        }

        ///<summary>
        /// ダイヤ地図ファイルのmd5ハッシュ値取得
        ///</summary>
        private string GetMD5(string sZMapPath)
        {
            // Returns 32 uppercase hex characters for a readable file, or an empty string if
            // opening or reading fails. Callers use the empty string as the failure signal.
            string hashmd5 = "";
            try
            {
                using (FileStream fs = new FileStream(sZMapPath, FileMode.Open, FileAccess.Read))
                {
                    MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                    if (md5 != null)
                    {
                        hashmd5 = BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", string.Empty);
                        md5.Clear();
                        md5 = null;
                    }
                }
            }
            catch (Exception)
            {
            }

            return hashmd5;
        }

        ///<summary>
        /// XMLファイル作成
        ///</summary>
        public bool CreateXml(string sXmlPath, string sGuid, string sZMapPath)
        {
            bool Create = false;
            try
            {
                // ファイルが存在している場合は削除
                DeleteXml(sXmlPath);

                // The old record is deleted before the hash is computed. If hashing or saving then
                // fails, the method returns false and leaves no record at all.
                XmlDocument doc = new XmlDocument();
                //XML作成
                XmlElement eleDocRoot = doc.CreateElement("SDMediaXml");
                doc.AppendChild(eleDocRoot);

                //GUID
                XmlElement ele = XmlUtil.CreateElement(doc, "GUID", sGuid);
                eleDocRoot.AppendChild(ele);

                //MD5
                string hashmd5 = GetMD5(sZMapPath);
                // A map file that cannot be read gives no record.
                if (hashmd5 == "")
                {
                    return Create;
                }
                ele = XmlUtil.CreateElement(doc, "MD5", hashmd5);
                eleDocRoot.AppendChild(ele);

                // Writes GUID and MD5 under the SDMediaXml root, which are the paths CheckXml
                // reads back.
                doc.Save(sXmlPath);

                Create = true;
            }
            catch (Exception)
            {
            }

            return Create;
        }

        ///<summary>
        /// XMLファイル削除
        ///</summary>
        public void DeleteXml(string sXmlPath)
        {
            try
            {
                if (File.Exists(sXmlPath))
                {
                    // A file that does not exist is skipped, and any delete error is ignored.
                    File.Delete(sXmlPath);
                }
            }
            catch (Exception)
            {
            }
        }

        ///<summary>
        /// ダイヤ地図バージョン情報抽出処理
        ///</summary>
        public string GetZMapInfo(string sZMapPath, ref bool bNotVer, ref bool bSrvVer,ref string sZMapMD5)
        {
            string zmapinfo = "";
            // The out values are reset before the try, so a missing or unreadable file returns ""
            // with both flags false and an empty hash.
            bNotVer = false;	//対象外
            bSrvVer = false;	//サービスバージョン
            sZMapMD5 = "";
            try
            {
                if (File.Exists(sZMapPath))
                {
                    byte[] data = null;
                    long length = 0;
                    using (FileStream fs = new FileStream(sZMapPath, FileMode.Open, FileAccess.Read))
                    {
                        data = new byte[fs.Length];
                        length = fs.Length;
                        fs.Read(data, 0, data.Length);
                    }

                    // Only a file whose length equals DEFINE_ZMAPINFO3SIZE is examined; any other
                    // size sets bNotVer and returns "".
                    if (length == Define.DEFINE_ZMAPINFO3SIZE)
                    {
                        // The version is the Int32 at bytes 0 to 3 and the kind is the UInt16 at
                        // bytes 6 and 7, both read in the machine's byte order.
                        int ver = BitConverter.ToInt32(data, 0);
                        ushort kind = BitConverter.ToUInt16(data, 6);
                        if (ver != Define.DEFINE_ZMAPINFO_VERSION)
                        {
                            bNotVer = true;	//対象外
                        }
                        else if (kind == Define.DEFINE_ZMAPINFO_WRITE)
                        {
                            bSrvVer = true;	//サービスバージョン
                            // Both accepted kinds return the same data, and bSrvVer only tells the
                            // caller that the kind matched DEFINE_ZMAPINFO_WRITE. Base64 gives
                            // four characters per three bytes, rounded up.
                            zmapinfo = Convert.ToBase64String(data);
                            // GetMD5 reopens the file from disk instead of hashing the bytes
                            // already read.
                            sZMapMD5 = GetMD5(sZMapPath);
                        }
                        else
                        {
                            zmapinfo = Convert.ToBase64String(data);
                            sZMapMD5 = GetMD5(sZMapPath);
                        }
                    }
                    else
                    {
                        bNotVer = true;	//対象外
                    }
                }
            }
            catch (Exception)
            {
            }

            return zmapinfo;
        }
    }
}
