using MapUpdater.common; //Log
using MapUpdater.parts;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel; //IContainer;
using log4net;
using MapUpdater.Properties;
using System.Diagnostics;

namespace MapUpdater.forms
{
    public partial class FormButton2 : FormBase
    {
        //-------------------------
        readonly private AppSetting appSetting = AppSetting.Instance;

        //-------------------------
        public FormButton2() : base()
        {
            // InitializeComponent creates panelTitle1, so it must run before the handlers below
            // are attached, or panelTitle1 is still null.
            InitializeComponent();

            // タイトル部分のマウスイベント処理追加
            panelTitle1.MouseDown += (sender, e) => base.OnMouseDown(e);
            // The title panel covers the form's title area and takes its mouse events, so they are
            // passed on to the form's own handlers to keep the window draggable. The coordinates
            // in e stay relative to the panel.
            panelTitle1.MouseMove += (sender, e) => base.OnMouseMove(e);
        }

        /// <summary>
        /// OnClickButtonHelp1(<see cref="ButtonHelp1_Click(object, EventArgs)"/>)
        /// </summary>
        /// Shows the context menu strip when the help button is clicked.
        private void ButtonHelp1_Click(object sender, EventArgs e)
        {
            // Show(Point) takes screen coordinates, so the menu opens at the pointer rather than
            // relative to the button.
            Point pos = Cursor.Position ;
            contextMenuStrip1.Show(pos);
        }
        /// <summary>
        /// OnClickButtonMin1
        /// </summary>
        /// Minimizes the form window when the minimize button is clicked.
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMin1_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized ;
        }

        /// <summary>
        /// OnClickToolStripMenuItem1
        /// </summary>
        /// Opens the terms of use URL in the default web browser or the fallback URL if the configured URL is empty.
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // backup地図利用規約URLをコーディング
            string url = appSetting._GetDefineRes.Result.Help.URL2;
            // Both null and empty fall back to the built-in address. A whitespace-only value does
            // not.
            if( url == null )
            {
                url = appSetting.HelpURL2;
            } else if(url.Length == 0)
            {
                url = appSetting.HelpURL2;
            }

            // 指定されたファイル、フォルダ、Webページ等を開く
            System.Diagnostics.Process.Start(url);
        }

        /// <summary>
        /// OnClickToolStripMenuItem2
        /// </summary>
        /// Opens the help URL in the default web browser or the fallback URL if the configured URL is empty.
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            string url = appSetting._GetDefineRes.Result.Help.URL1;
            // Same fallback rule as the terms of use item, but using URL1 and HelpURL1.
            if (url == null)
            {
                url = appSetting.HelpURL1;
            }
            else if (url.Length == 0)
            {
                url = appSetting.HelpURL1;
            }

            // 指定されたファイル、フォルダ、Webページ等を開く
            System.Diagnostics.Process.Start(url);
        }

        //---------------------------------------------------------
        /// <summary>
        /// タイトルロゴとタイトル文字列を設定します.
        /// </summary>
        /// <param name="bFlag"></param>
        /// <param name="sTitle"></param>
        public void SetTitle(bool bFlag, string sTitle)
        {
            // タイトルロゴとタイトル文字列を設定
            panelTitle1.SetTitleString(bFlag, sTitle);
        }

        /// <summary>
        /// ヘルプボタンを非表示にします（ヘルプURLが無い場合）.
        /// </summary>
        public void HideHelpButton()
        {
            buttonHelp1.Visible = false;
        }

        /// <summary>
        /// 更新処理を行う.
        /// </summary>
        /// 処理結果を示す戻り値（0:成功, 1:失敗）
        public virtual int Execute()
        {
            // The base step does nothing and reports success. Subclasses override it and return 1
            // on failure.
            return 0;
        }
    }
}
