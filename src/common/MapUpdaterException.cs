using System;

namespace MapUpdater.common 
{
    //MapUpdaterException独自例外クラス
    class MapUpdaterException : Exception
    {
        /// <summary>
        /// 画面名。　例）entry1
        /// </summary>
        public string ScreenName { get; private set; }

        //独自例外コンストラクタ（画面のみ）
        public MapUpdaterException() : base()
        {
            //変数に値を設定
            ScreenName = "S102"; 
        }

        //独自例外コンストラクタ（画面 + メッセージ）
        public MapUpdaterException(string sScreen) : base(sScreen)
        {
            //変数に値を設定
            ScreenName = sScreen;
        }
    }
}
