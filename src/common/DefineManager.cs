namespace MapUpdater.common
{
    /// <summary>
    /// 画面共通の定数
    /// </summary>
    internal class DefineManager
    {
        // 改行コード（複数行テキストボックス用）
        public const string CRLF = "\r\n";
    }
}
