/*
 * Runs a hidden host form whose timer moves the program through a chain of screen forms: each tick
 * closes one screen that is no longer current, shows the screen named in nextForm, then asks the
 * current screen through GetNextScreen where to go next. Shared state is the string pair
 * nowForm/nextForm, the last screen position in windowPosition, and one nullable field per screen,
 * which is created lazily and kept until CloseForm sets it to null. The constructor picks the
 * first screen from command-line flags and a mutex check. A tick that finds nowForm at "EXIT"
 * saves settings, releases the mutex and closes the host, which otherwise cancels every close
 * request. In debug mode the form stays visible, the timer is not started, and the buttons open
 * screens directly.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using MapUpdater.common;

namespace MapUpdater
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Gate read by MainForm_FormClosing: while it is false every close request is cancelled.
		/// Only CloseMainForm sets it to true, so any path that really ends the program has to go
		/// through that method.
		/// </summary>
		private bool closedFlag;

		// 各画面の表示位置を記憶する変数
		private Point windowPosition;

		// 実行状態
		private string nowForm;
		/// <summary>
		/// nowForm names the screen currently shown, "INIT" before the first one and "EXIT" once
		/// shutdown is queued. nextForm is the pending request: "INIT" means nothing is pending,
		/// otherwise it holds a screen id, "PREV" or "EXIT". ShowForm consumes nextForm and resets
		/// it to "INIT", and NextForm refills it from the current screen. In debug mode both stay
		/// null, because the constructor assigns them only in the other branch.
		/// </summary>
		private string nextForm;

		/// <summary>
		/// Set to true by ShowForm the first time S200 is shown and never cleared after the
		/// constructor. ShowForm uses it to resolve "PREV" to S220 instead of S100.
		/// </summary>
		private bool homeFlag;
		/// <summary>
		/// Stays false until S230 is first shown through ShowForm: that first showing is centred,
		/// and later ones open at windowPosition. A bool field starts false, so the first S230 is
		/// centred whether or not proxy mode is on.
		/// </summary>
		private bool proxyCenterFlag;

		/// <summary>
		/// Holds one field per screen. ShowForm creates an instance when the field is null and
		/// reuses it otherwise. CloseForm calls the screen's own CloseForm and nulls the field once
		/// another screen has become current. The debug buttons use the same fields and replace an
		/// instance that has been disposed.
		/// </summary>
		private MapUpdater.screens.S100 s100;
		private MapUpdater.screens.S101 s101;
		private MapUpdater.screens.S102 s102;
		private MapUpdater.screens.S103 s103;
		private MapUpdater.screens.S104 s104;
		private MapUpdater.screens.S105 s105;
		private MapUpdater.screens.S106 s106;

		private MapUpdater.screens.S110 s110;
		private MapUpdater.screens.S111 s111;
		private MapUpdater.screens.S112 s112;

		private MapUpdater.screens.S200 s200;
		private MapUpdater.screens.S201 s201;
		private MapUpdater.screens.S202 s202;
		private MapUpdater.screens.S203 s203;
		private MapUpdater.screens.S204 s204;
		private MapUpdater.screens.S205 s205;
		private MapUpdater.screens.S206 s206;

		private MapUpdater.screens.S210 s210;
		private MapUpdater.screens.S220 s220;
		private MapUpdater.screens.S230 s230;
		private MapUpdater.screens.S231 s231;
		private MapUpdater.screens.S232 s232;
		private MapUpdater.screens.S233 s233;
		private MapUpdater.screens.S234 s234;

		private MapUpdater.screens.S300 s300;
		private MapUpdater.screens.S301 s301;
		private MapUpdater.screens.S302 s302;
		private MapUpdater.screens.S303 s303;
		private MapUpdater.screens.S304 s304;
		private MapUpdater.screens.S305 s305;
		private MapUpdater.screens.S306 s306;
		private MapUpdater.screens.S307 s307;
		private MapUpdater.screens.S308 s308;
		private MapUpdater.screens.S310 s310;
		private MapUpdater.screens.S320 s320;

		private MapUpdater.screens.S400 s400;
		private MapUpdater.screens.S401 s401;
		private MapUpdater.screens.S402 s402;
		private MapUpdater.screens.S410 s410;
		private MapUpdater.screens.S420 s420;
		private MapUpdater.screens.S430 s430;

		private MapUpdater.screens.S500 s500;
		private MapUpdater.screens.S501 s501;
		private MapUpdater.screens.S502 s502;
		private MapUpdater.screens.S503 s503;
		private MapUpdater.screens.S504 s504;
		private MapUpdater.screens.S505 s505;

		private MapUpdater.screens.S600 s600;
		private MapUpdater.screens.S601 s601;
		private MapUpdater.screens.S602 s602;
		private MapUpdater.screens.S603 s603;
		private MapUpdater.screens.S604 s604;
		private MapUpdater.screens.S605 s605;
		private MapUpdater.screens.S606 s606;
		private MapUpdater.screens.S607 s607;


		/// <summary>
		/// Process-wide settings object. The constructor writes DebugMode and ProxyMode into it,
		/// Load and SizeChanged read DebugMode, and the EXIT tick saves it with WriteXml and
		/// releases the single-instance mutex through ClearMutex.
		/// </summary>
		private readonly AppSetting appSetting = AppSetting.Instance;

		/// <summary>
		/// Parses the command line. It then either leaves the form visible for manual use (debug)
		/// or primes the state machine, so the first timer tick opens S230 (proxy) or S100. It
		/// falls back to S101 when CheckMutex reports another instance.
		/// </summary>
		public MainForm()
		{
			// Arms the close guard from the start; from here on only CloseMainForm can turn it
			// off.
			closedFlag = false;

			InitializeComponent();

			// フォームのアイコンを設定
			Icon = MapUpdater.Properties.Resources.MapUpdater;

			// GetCommandLineArgs returns the executable path as element 0. That path matches
			// neither flag, so the loop passes over it without effect.
			string[] args = System.Environment.GetCommandLineArgs();

			// デフォルトは下記の通り
			appSetting.DebugMode = false;
			// 起動パラメータからデバッグモードが指定されているかを確認
			foreach (string arg in args)
			{
				// The loop breaks on the first recognised flag, so if both flags are given only
				// the earlier one is applied. For example, with the proxy flag before the debug
				// flag, ProxyMode becomes true and DebugMode stays false.
				if (arg == "/sbVFol9d")
				{
					appSetting.DebugMode = true;
					break;
				}
				else if (arg == "/ShowProxy")
				{
					// This file only ever sets ProxyMode to true and never resets it. Without the
					// flag, its value is whatever AppSetting already holds.
					appSetting.ProxyMode = true;
					break;
				}
			}

			// デバッグモードの場合は表示させ、通常モードはタスクバー最小化・トレイに格納
			if (appSetting.DebugMode == true)
			{
				// The timer is not enabled on this path, so no screen opens on its own and
				// nowForm/nextForm stay null. Screens are opened with the buttons, which stay
				// visible because ChangeControl is not called.
				Visible = true;
				WindowState = FormWindowState.Normal;
				ShowInTaskbar = true;
			}
			else
			{
				// The whole normal start runs inside this try, so a failed mutex check jumps to
				// the catch and the start screen becomes S101. The timer is already enabled by
				// then, so S101 still opens on the first tick.
				try
				{
					// 初期値（各フォームを同じ位置に配置）
					windowPosition.X = 0;
					windowPosition.Y = 0;

					// With nowForm at "INIT", the first tick's CloseForm finds nothing to close
					// and NextForm polls nothing. Only ShowForm acts, on the start screen chosen
					// below.
					nowForm = "INIT";
					if (appSetting.ProxyMode == true)
					{
						proxyCenterFlag = false;
						// Proxy start goes straight to S230. Because proxyCenterFlag is false,
						// that first showing is centred on screen instead of placed at (0,0).
						nextForm = "S230";
					}
					else
					{
						nextForm = "S100";
					}

					// Until S200 has been shown, a "PREV" request leads back to S100.
					homeFlag = false;

					// フォーム遷移開始
					timer1.Enabled = true;

					// ２重起動チェック
					if (appSetting.CheckMutex() == false)
					{
						// 2重起動してたらエラー
						throw (new System.Exception());
					}


					// ウィンドウを見せないよう移動・非表示にする
					ChangeControl();

				}
				catch
				{
					// エラー時はMapUpdaterスタートを実行して閉じる
					nextForm = "S101";
				}
			}
		}

		/*
		 * 表示制御の操作を行い、画面が表示されないようにする
		 */
		private void ChangeControl()
		{
			// Shrinks the host to 1x1 and moves it off screen before hiding it, so it does not
			// appear even if it later becomes visible. This runs only on the normal start and is
			// skipped when the mutex check throws; in that case MainForm_Load still hides the
			// window.
			this.Size = new Size(1, 1);
			Location = new System.Drawing.Point(-100, -100);
			this.Hide();

			// The buttons are for debug mode only, where this method is never called. Hiding them
			// keeps the 1x1 host empty.
			S100Btn.Hide();
			S101Btn.Hide();
			S102Btn.Hide();
			S103Btn.Hide();
			S104Btn.Hide();
			S105Btn.Hide();
			S106Btn.Hide();

			S110Btn.Hide();
			S111Btn.Hide();
			S112Btn.Hide();

			S200Btn.Hide();
			S201Btn.Hide();
			S202Btn.Hide();
			S203Btn.Hide();
			S204Btn.Hide();
			S205Btn.Hide();
			S206Btn.Hide();

			S210Btn.Hide();
			S220Btn.Hide();
			S230Btn.Hide();
			S231Btn.Hide();
			S232Btn.Hide();
			S233Btn.Hide();
			S234Btn.Hide();

			S300Btn.Hide();
			S301Btn.Hide();
			S302Btn.Hide();
			S303Btn.Hide();
			S304Btn.Hide();
			S305Btn.Hide();
			S306Btn.Hide();
			S307Btn.Hide();
			S308Btn.Hide();
			S310Btn.Hide();
			S320Btn.Hide();

			S400Btn.Hide();
			S401Btn.Hide();
			S402Btn.Hide();
			S410Btn.Hide();
			S420Btn.Hide();
			S430Btn.Hide();

			S500Btn.Hide();
			S501Btn.Hide();
			S502Btn.Hide();
			S503Btn.Hide();
			S504Btn.Hide();
			S505Btn.Hide();

			S600Btn.Hide();
			S601Btn.Hide();
			S602Btn.Hide();
			S603Btn.Hide();
			S604Btn.Hide();
			S605Btn.Hide();
			S606Btn.Hide();
			S607Btn.Hide();

			EXITBtn.Hide();
		}


		/*
		 * MapUpdaterを表示しない場合、起動時にウィンドウを強制最小化
		 */
		private void MainForm_Load(object sender, EventArgs e)
		{
			// デバッグモードの場合は表示させ、通常モードはタスクバー最小化・トレイに格納
			if (appSetting.DebugMode == true)
			{
				// Load runs after the constructor and applies the mode's visibility again.
				// InitializeComponent starts the form minimized and off the taskbar, so debug mode
				// has to undo that here too.
				Visible = true;
				ShowInTaskbar = true;
				WindowState = FormWindowState.Normal;
			}
			else
			{
				// In normal mode this keeps the host hidden on every start path, including the
				// mutex failure that skipped ChangeControl.
				Visible = false;
				ShowInTaskbar = false;
				WindowState = FormWindowState.Minimized;
			}
		}

		/// <summary>
		/// Runs every 250 ms on the UI thread (Interval from InitializeComponent) and drives every
		/// automatic screen change. Example: S100 is current and its GetNextScreen returns "S200",
		/// so NextForm stores that request. The next tick shows S200 and makes it current, and the
		/// tick after that closes s100. The old screen therefore stays open about one interval
		/// after the new one appears.
		/// </summary>
		private void Timer1_Tick(object sender, EventArgs e)
		{
			// nowForm becomes "EXIT" only in ShowForm, one tick before this branch runs. By then
			// the last screen is no longer current, so CloseForm may close it.
			if (nowForm.CompareTo("EXIT") == 0)
			{
				// Closes at most one screen. With nowForm at "EXIT" no field counts as current, so
				// the first non-null field in CloseForm's order is the one closed.
				CloseForm();

				// タイマーを停止する
				timer1.Enabled = false;


				// 設定ファイルに保存
				try
				{
					// A failed save is swallowed so that the mutex is still released and the host
					// still closes.
					appSetting.WriteXml();
				}
				catch (System.Exception)
				{
				}

				// 終了直前に2重起動防止用Mutexを解放
				try
				{
					// Released before CloseMainForm so that a later instance can pass CheckMutex.
					// Errors are ignored so the close below always runs.
					appSetting.ClearMutex();
				}
				catch (System.Exception)
				{
				}

				// MainFormを終了
				CloseMainForm();
			}
			else
			{
				// The order matters. Closing first never touches the screen that became current on
				// the previous tick. Showing before polling means NextForm asks the screen that is
				// current after this tick's change.
				CloseForm();
				ShowForm();
				NextForm();
			}
		}

		/// <summary>
		/// Cancels every close request, whatever its CloseReason, until closedFlag has been set.
		/// This keeps the hidden host alive while screens come and go.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (closedFlag == false)
			{
				// 勝手に終了されないようキャンセルする
				e.Cancel = true;
			}
		}

		/*
		 * MapUpdaterのメインウィンドウで最大化しようとした時に通常時のサイズにする（画面オーバーしたら元に戻らない）
		 */
		private void MainForm_SizeChanged(object sender, EventArgs e)
		{
			// Maximizing is undone only outside debug mode. MaximizeBox is already off, and this
			// handler covers any maximize that still reaches the form.
			if ((appSetting.DebugMode == false)
				&& (WindowState == FormWindowState.Maximized))
			{
				WindowState = FormWindowState.Normal;
			}
		}

		/*
		 * MainFormを終了させる
		 */
		public void CloseMainForm()
		{
			// MainFormの終了フラグ
			closedFlag = true;
			// MainFormを終了させる
			Close();
		}

		/*
		 * ウィンドウ制御の終了処理
		 */
		private void CloseForm()
		{
			// Else-if chain: each call closes only the first non-null field, in declaration order,
			// that is not the current screen. Example: with s100 and s201 both still open while
			// nowForm is "S300", one tick closes s100 and the next closes s201. Nulling the field
			// makes ShowForm build a fresh instance the next time that screen is requested.
			if ((s100 != null) && (nowForm.CompareTo("S100") != 0))
			{
				s100.CloseForm();
				s100 = null;
			}
			else if ((s101 != null) && (nowForm.CompareTo("S101") != 0))
			{
				s101.CloseForm();
				s101 = null;
			}
			else if ((s102 != null) && (nowForm.CompareTo("S102") != 0))
			{
				s102.CloseForm();
				s102 = null;
			}
			else if ((s103 != null) && (nowForm.CompareTo("S103") != 0))
			{
				s103.CloseForm();
				s103 = null;
			}
			else if ((s104 != null) && (nowForm.CompareTo("S104") != 0))
			{
				s104.CloseForm();
				s104 = null;
			}
			else if ((s105 != null) && (nowForm.CompareTo("S105") != 0))
			{
				s105.CloseForm();
				s105 = null;
			}
			else if ((s106 != null) && (nowForm.CompareTo("S106") != 0))
			{
				s106.CloseForm();
				s106 = null;
			}
			else if ((s110 != null) && (nowForm.CompareTo("S110") != 0))
			{
				s110.CloseForm();
				s110 = null;
			}
			else if ((s111 != null) && (nowForm.CompareTo("S111") != 0))
			{
				s111.CloseForm();
				s111 = null;
			}
			else if ((s112 != null) && (nowForm.CompareTo("S112") != 0))
			{
				s112.CloseForm();
				s112 = null;
			}
			else if ((s200 != null) && (nowForm.CompareTo("S200") != 0))
			{
				s200.CloseForm();
				s200 = null;
			}
			else if ((s201 != null) && (nowForm.CompareTo("S201") != 0))
			{
				s201.CloseForm();
				s201 = null;
			}
			else if ((s202 != null) && (nowForm.CompareTo("S202") != 0))
			{
				s202.CloseForm();
				s202 = null;
			}
			else if ((s203 != null) && (nowForm.CompareTo("S203") != 0))
			{
				s203.CloseForm();
				s203 = null;
			}
			else if ((s204 != null) && (nowForm.CompareTo("S204") != 0))
			{
				s204.CloseForm();
				s204 = null;
			}
			else if ((s205 != null) && (nowForm.CompareTo("S205") != 0))
			{
				s205.CloseForm();
				s205 = null;
			}
			else if ((s206 != null) && (nowForm.CompareTo("S206") != 0))
			{
				s206.CloseForm();
				s206 = null;
			}
			else if ((s210 != null) && (nowForm.CompareTo("S210") != 0))
			{
				s210.CloseForm();
				s210 = null;
			}
			else if ((s220 != null) && (nowForm.CompareTo("S220") != 0))
			{
				s220.CloseForm();
				s220 = null;
			}
			else if ((s230 != null) && (nowForm.CompareTo("S230") != 0))
			{
				s230.CloseForm();
				s230 = null;
			}
			else if ((s231 != null) && (nowForm.CompareTo("S231") != 0))
			{
				s231.CloseForm();
				s231 = null;
			}
			else if ((s232 != null) && (nowForm.CompareTo("S232") != 0))
			{
				s232.CloseForm();
				s232 = null;
			}
			else if ((s233 != null) && (nowForm.CompareTo("S233") != 0))
			{
				s233.CloseForm();
				s233 = null;
			}
			else if ((s234 != null) && (nowForm.CompareTo("S234") != 0))
			{
				s234.CloseForm();
				s234 = null;
			}
			else if ((s300 != null) && (nowForm.CompareTo("S300") != 0))
			{
				s300.CloseForm();
				s300 = null;
			}
			else if ((s301 != null) && (nowForm.CompareTo("S301") != 0))
			{
				s301.CloseForm();
				s301 = null;
			}
			else if ((s302 != null) && (nowForm.CompareTo("S302") != 0))
			{
				s302.CloseForm();
				s302 = null;
			}
			else if ((s303 != null) && (nowForm.CompareTo("S303") != 0))
			{
				s303.CloseForm();
				s303 = null;
			}
			else if ((s304 != null) && (nowForm.CompareTo("S304") != 0))
			{
				s304.CloseForm();
				s304 = null;
			}
			else if ((s305 != null) && (nowForm.CompareTo("S305") != 0))
			{
				s305.CloseForm();
				s305 = null;
			}
			else if ((s306 != null) && (nowForm.CompareTo("S306") != 0))
			{
				s306.CloseForm();
				s306 = null;
			}
			else if ((s307 != null) && (nowForm.CompareTo("S307") != 0))
			{
				s307.CloseForm();
				s307 = null;
			}
			else if ((s308 != null) && (nowForm.CompareTo("S308") != 0))
			{
				s308.CloseForm();
				s308 = null;
			}
			else if ((s310 != null) && (nowForm.CompareTo("S310") != 0))
			{
				s310.CloseForm();
				s310 = null;
			}
			else if ((s320 != null) && (nowForm.CompareTo("S320") != 0))
			{
				s320.CloseForm();
				s320 = null;
			}
			else if ((s400 != null) && (nowForm.CompareTo("S400") != 0))
			{
				s400.CloseForm();
				s400 = null;
			}
			else if ((s401 != null) && (nowForm.CompareTo("S401") != 0))
			{
				s401.CloseForm();
				s401 = null;
			}
			else if ((s402 != null) && (nowForm.CompareTo("S402") != 0))
			{
				s402.CloseForm();
				s402 = null;
			}
			else if ((s410 != null) && (nowForm.CompareTo("S410") != 0))
			{
				s410.CloseForm();
				s410 = null;
			}
			else if ((s420 != null) && (nowForm.CompareTo("S420") != 0))
			{
				s420.CloseForm();
				s420 = null;
			}
			else if ((s430 != null) && (nowForm.CompareTo("S430") != 0))
			{
				s430.CloseForm();
				s430 = null;
			}
			else if ((s500 != null) && (nowForm.CompareTo("S500") != 0))
			{
				s500.CloseForm();
				s500 = null;
			}
			else if ((s501 != null) && (nowForm.CompareTo("S501") != 0))
			{
				s501.CloseForm();
				s501 = null;
			}
			else if ((s502 != null) && (nowForm.CompareTo("S502") != 0))
			{
				s502.CloseForm();
				s502 = null;
			}
			else if ((s503 != null) && (nowForm.CompareTo("S503") != 0))
			{
				s503.CloseForm();
				s503 = null;
			}
			else if ((s504 != null) && (nowForm.CompareTo("S504") != 0))
			{
				s504.CloseForm();
				s504 = null;
			}
			else if ((s505 != null) && (nowForm.CompareTo("S505") != 0))
			{
				s505.CloseForm();
				s505 = null;
			}
			else if ((s600 != null) && (nowForm.CompareTo("S600") != 0))
			{
				s600.CloseForm();
				s600 = null;
			}
			else if ((s601 != null) && (nowForm.CompareTo("S601") != 0))
			{
				s601.CloseForm();
				s601 = null;
			}
			else if ((s602 != null) && (nowForm.CompareTo("S602") != 0))
			{
				s602.CloseForm();
				s602 = null;
			}
			else if ((s603 != null) && (nowForm.CompareTo("S603") != 0))
			{
				s603.CloseForm();
				s603 = null;
			}
			else if ((s604 != null) && (nowForm.CompareTo("S604") != 0))
			{
				s604.CloseForm();
				s604 = null;
			}
			else if ((s605 != null) && (nowForm.CompareTo("S605") != 0))
			{
				s605.CloseForm();
				s605 = null;
			}
			else if ((s606 != null) && (nowForm.CompareTo("S606") != 0))
			{
				s606.CloseForm();
				s606 = null;
			}
			else if ((s607 != null) && (nowForm.CompareTo("S607") != 0))
			{
				// A screen must appear in this chain, in ShowForm and in NextForm alike. If it is
				// missing here, it can be shown but is never closed by the timer.
				s607.CloseForm();
				s607 = null;
			}
		}

		/*
		 * ウィンドウを表示する
		 */
		private void ShowForm()
		{
			// "EXIT" is not carried out here. It only marks nowForm so that the next tick takes
			// the shutdown branch. Resetting nextForm keeps the request from being handled twice.
			if (nextForm.CompareTo("EXIT") == 0)
			{
				nextForm = "INIT";
				nowForm = "EXIT";
			}
			else if (nextForm.CompareTo("PREV") == 0)
			{
				// "PREV" shows nothing this tick and leaves nowForm as it is; it only rewrites
				// nextForm. The target appears on the next tick, unless NextForm, which runs right
				// after, gets a new request from the current screen and overwrites it.
				if (homeFlag == true)
				{
					nextForm = "S220";
				}
				else
				{
					// S100 is both the normal start screen and the "PREV" target until S200 has
					// been visited.
					nextForm = "S100";
				}
			}
			else if (nextForm.CompareTo("S100") == 0)
			{
				// Every screen branch takes the same steps: clear the request so it is not shown
				// twice, record the screen as current, create it if the field is null, place it at
				// windowPosition, show it, then start Execute on a thread-pool thread so the UI
				// thread keeps ticking.
				nextForm = "INIT";
				nowForm = "S100";
				// If the current screen is requested again, the existing instance is reused and
				// its Execute is started once more.
				if (s100 == null)
				{
					s100 = new screens.S100();
				}
				// windowPosition is the corner of the previous screen as computed by GetScreenPos,
				// or (0,0) for the first screen, so each screen opens where the last one stood.
				s100.Location = windowPosition;
				s100.Show();
				// The lambda reads the field s100 when the task runs, not when Task.Run is called,
				// so it calls Execute on whatever instance the field holds at that moment.
				Task.Run(() => s100.Execute());
			}
			else if (nextForm.CompareTo("S101") == 0)
			{
				// Besides normal requests, this branch is reached at startup when CheckMutex
				// fails, because the constructor's catch sets nextForm to "S101".
				nextForm = "INIT";
				nowForm = "S101";
				if (s101 == null)
				{
					s101 = new screens.S101();
				}
				s101.Location = windowPosition;
				s101.Show();
				// Execute's result is never read.
				Task.Run(() => s101.Execute());
			}
			else if (nextForm.CompareTo("S102") == 0)
			{
				nextForm = "INIT";
				nowForm = "S102";
				if (s102 == null)
				{
					s102 = new screens.S102();
				}
				s102.Location = windowPosition;
				s102.Show();
				Task.Run(() => s102.Execute());
			}
			else if (nextForm.CompareTo("S103") == 0)
			{
				nextForm = "INIT";
				nowForm = "S103";
				if (s103 == null)
				{
					s103 = new screens.S103();
				}
				s103.Location = windowPosition;
				s103.Show();
				Task.Run(() => s103.Execute());
			}
			else if (nextForm.CompareTo("S104") == 0)
			{
				nextForm = "INIT";
				nowForm = "S104";
				if (s104 == null)
				{
					s104 = new screens.S104();
				}
				s104.Location = windowPosition;
				s104.Show();
				Task.Run(() => s104.Execute());
			}
			else if (nextForm.CompareTo("S105") == 0)
			{
				nextForm = "INIT";
				nowForm = "S105";
				if (s105 == null)
				{
					s105 = new screens.S105();
				}
				s105.Location = windowPosition;
				s105.Show();
				Task.Run(() => s105.Execute());
			}
			else if (nextForm.CompareTo("S106") == 0)
			{
				nextForm = "INIT";
				nowForm = "S106";
				if (s106 == null)
				{
					s106 = new screens.S106();
				}
				s106.Location = windowPosition;
				s106.Show();
				Task.Run(() => s106.Execute());
			}
			else if (nextForm.CompareTo("S110") == 0)
			{
				nextForm = "INIT";
				nowForm = "S110";
				if (s110 == null)
				{
					s110 = new screens.S110();
				}
				s110.Location = windowPosition;
				s110.Show();
				Task.Run(() => s110.Execute());
			}
			else if (nextForm.CompareTo("S111") == 0)
			{
				nextForm = "INIT";
				nowForm = "S111";
				if (s111 == null)
				{
					s111 = new screens.S111();
				}
				s111.Location = windowPosition;
				s111.Show();
				Task.Run(() => s111.Execute());
			}
			else if (nextForm.CompareTo("S112") == 0)
			{
				nextForm = "INIT";
				nowForm = "S112";
				if (s112 == null)
				{
					s112 = new screens.S112();
				}
				s112.Location = windowPosition;
				s112.Show();
				Task.Run(() => s112.Execute());
			}
			else if (nextForm.CompareTo("S200") == 0)
			{
				nextForm = "INIT";
				nowForm = "S200";
				if (s200 == null)
				{
					s200 = new screens.S200();
				}
				s200.Location = windowPosition;
				s200.Show();
				// The first S200 showing switches "PREV" from S100 to S220 for the rest of the
				// run.
				homeFlag = true;
				Task.Run(() => s200.Execute());
			}
			else if (nextForm.CompareTo("S201") == 0)
			{
				nextForm = "INIT";
				nowForm = "S201";
				if (s201 == null)
				{
					s201 = new screens.S201();
				}
				s201.Location = windowPosition;
				s201.Show();
				Task.Run(() => s201.Execute());
			}
			else if (nextForm.CompareTo("S202") == 0)
			{
				nextForm = "INIT";
				nowForm = "S202";
				if (s202 == null)
				{
					s202 = new screens.S202();
				}
				s202.Location = windowPosition;
				s202.Show();
				Task.Run(() => s202.Execute());
			}
			else if (nextForm.CompareTo("S203") == 0)
			{
				nextForm = "INIT";
				nowForm = "S203";
				if (s203 == null)
				{
					s203 = new screens.S203();
				}
				s203.Location = windowPosition;
				s203.Show();
				Task.Run(() => s203.Execute());
			}
			else if (nextForm.CompareTo("S204") == 0)
			{
				nextForm = "INIT";
				nowForm = "S204";
				if (s204 == null)
				{
					s204 = new screens.S204();
				}
				s204.Location = windowPosition;
				s204.Show();
				Task.Run(() => s204.Execute());
			}
			else if (nextForm.CompareTo("S205") == 0)
			{
				nextForm = "INIT";
				nowForm = "S205";
				if (s205 == null)
				{
					s205 = new screens.S205();
				}
				s205.Location = windowPosition;
				s205.Show();
				Task.Run(() => s205.Execute());
			}
			else if (nextForm.CompareTo("S206") == 0)
			{
				nextForm = "INIT";
				nowForm = "S206";
				if (s206 == null)
				{
					s206 = new screens.S206();
				}
				s206.Location = windowPosition;
				s206.Show();
				Task.Run(() => s206.Execute());
			}
			else if (nextForm.CompareTo("S210") == 0)
			{
				nextForm = "INIT";
				nowForm = "S210";
				if (s210 == null)
				{
					s210 = new screens.S210();
				}
				s210.Location = windowPosition;
				s210.Show();
				Task.Run(() => s210.Execute());
			}
			else if (nextForm.CompareTo("S220") == 0)
			{
				// Reached either by a direct request or through "PREV" once homeFlag is set.
				nextForm = "INIT";
				nowForm = "S220";
				if (s220 == null)
				{
					s220 = new screens.S220();
				}
				s220.Location = windowPosition;
				s220.Show();
				Task.Run(() => s220.Execute());
			}
			else if (nextForm.CompareTo("S230") == 0)
			{
				nextForm = "INIT";
				nowForm = "S230";
				if (s230 == null)
				{
					s230 = new screens.S230();
				}
				s230.Location = windowPosition;
				// StartPosition only takes effect when a form is first shown, and the flag limits
				// centring to the first S230 of the process. Setting it after Location lets
				// centring win for that show; later S230 screens open at windowPosition.
				if (proxyCenterFlag == false)
				{
					proxyCenterFlag = true;
					s230.StartPosition = FormStartPosition.CenterScreen;
				}
				s230.Show();
				Task.Run(() => s230.Execute());
			}
			else if (nextForm.CompareTo("S231") == 0)
			{
				nextForm = "INIT";
				nowForm = "S231";
				if (s231 == null)
				{
					s231 = new screens.S231();
				}
				s231.Location = windowPosition;
				s231.Show();
				Task.Run(() => s231.Execute());
			}
			else if (nextForm.CompareTo("S232") == 0)
			{
				nextForm = "INIT";
				nowForm = "S232";
				if (s232 == null)
				{
					s232 = new screens.S232();
				}
				s232.Location = windowPosition;
				s232.Show();
				Task.Run(() => s232.Execute());
			}
			else if (nextForm.CompareTo("S233") == 0)
			{
				nextForm = "INIT";
				nowForm = "S233";
				if (s233 == null)
				{
					s233 = new screens.S233();
				}
				s233.Location = windowPosition;
				s233.Show();
				Task.Run(() => s233.Execute());
			}
			else if (nextForm.CompareTo("S234") == 0)
			{
				nextForm = "INIT";
				nowForm = "S234";
				if (s234 == null)
				{
					s234 = new screens.S234();
				}
				s234.Location = windowPosition;
				s234.Show();
				Task.Run(() => s234.Execute());
			}
			else if (nextForm.CompareTo("S300") == 0)
			{
				nextForm = "INIT";
				nowForm = "S300";
				if (s300 == null)
				{
					s300 = new screens.S300();
				}
				s300.Location = windowPosition;
				s300.Show();
				Task.Run(() => s300.Execute());
			}
			else if (nextForm.CompareTo("S301") == 0)
			{
				nextForm = "INIT";
				nowForm = "S301";
				if (s301 == null)
				{
					s301 = new screens.S301();
				}
				s301.Location = windowPosition;
				s301.Show();
				Task.Run(() => s301.Execute());
			}
			else if (nextForm.CompareTo("S302") == 0)
			{
				nextForm = "INIT";
				nowForm = "S302";
				if (s302 == null)
				{
					s302 = new screens.S302();
				}
				s302.Location = windowPosition;
				s302.Show();
				Task.Run(() => s302.Execute());
			}
			else if (nextForm.CompareTo("S303") == 0)
			{
				nextForm = "INIT";
				nowForm = "S303";
				if (s303 == null)
				{
					s303 = new screens.S303();
				}
				s303.Location = windowPosition;
				s303.Show();
				Task.Run(() => s303.Execute());
			}
			else if (nextForm.CompareTo("S304") == 0)
			{
				nextForm = "INIT";
				nowForm = "S304";
				if (s304 == null)
				{
					s304 = new screens.S304();
				}
				s304.Location = windowPosition;
				s304.Show();
				Task.Run(() => s304.Execute());
			}
			else if (nextForm.CompareTo("S305") == 0)
			{
				nextForm = "INIT";
				nowForm = "S305";
				if (s305 == null)
				{
					s305 = new screens.S305();
				}
				s305.Location = windowPosition;
				s305.Show();
				Task.Run(() => s305.Execute());
			}
			else if (nextForm.CompareTo("S306") == 0)
			{
				nextForm = "INIT";
				nowForm = "S306";
				if (s306 == null)
				{
					s306 = new screens.S306();
				}
				s306.Location = windowPosition;
				s306.Show();
				Task.Run(() => s306.Execute());
			}
			else if (nextForm.CompareTo("S307") == 0)
			{
				nextForm = "INIT";
				nowForm = "S307";
				if (s307 == null)
				{
					s307 = new screens.S307();
				}
				s307.Location = windowPosition;
				s307.Show();
				Task.Run(() => s307.Execute());
			}
			else if (nextForm.CompareTo("S308") == 0)
			{
				nextForm = "INIT";
				nowForm = "S308";
				if (s308 == null)
				{
					s308 = new screens.S308();
				}
				s308.Location = windowPosition;
				s308.Show();
				Task.Run(() => s308.Execute());
			}
			else if (nextForm.CompareTo("S310") == 0)
			{
				nextForm = "INIT";
				nowForm = "S310";
				if (s310 == null)
				{
					s310 = new screens.S310();
				}
				s310.Location = windowPosition;
				s310.Show();
				Task.Run(() => s310.Execute());
			}
			else if (nextForm.CompareTo("S320") == 0)
			{
				nextForm = "INIT";
				nowForm = "S320";
				if (s320 == null)
				{
					s320 = new screens.S320();
				}
				s320.Location = windowPosition;
				s320.Show();
				Task.Run(() => s320.Execute());
			}
			else if (nextForm.CompareTo("S400") == 0)
			{
				nextForm = "INIT";
				nowForm = "S400";
				if (s400 == null)
				{
					s400 = new screens.S400();
				}
				s400.Location = windowPosition;
				s400.Show();
				Task.Run(() => s400.Execute());
			}
			else if (nextForm.CompareTo("S401") == 0)
			{
				nextForm = "INIT";
				nowForm = "S401";
				if (s401 == null)
				{
					s401 = new screens.S401();
				}
				s401.Location = windowPosition;
				s401.Show();
				Task.Run(() => s401.Execute());
			}
			else if (nextForm.CompareTo("S402") == 0)
			{
				nextForm = "INIT";
				nowForm = "S402";
				if (s402 == null)
				{
					s402 = new screens.S402();
				}
				s402.Location = windowPosition;
				s402.Show();
				Task.Run(() => s402.Execute());
			}
			else if (nextForm.CompareTo("S410") == 0)
			{
				nextForm = "INIT";
				nowForm = "S410";
				if (s410 == null)
				{
					s410 = new screens.S410();
				}
				s410.Location = windowPosition;
				s410.Show();
				Task.Run(() => s410.Execute());
			}
			else if (nextForm.CompareTo("S420") == 0)
			{
				nextForm = "INIT";
				nowForm = "S420";
				if (s420 == null)
				{
					s420 = new screens.S420();
				}
				s420.Location = windowPosition;
				s420.Show();
				Task.Run(() => s420.Execute());
			}
			else if (nextForm.CompareTo("S430") == 0)
			{
				nextForm = "INIT";
				nowForm = "S430";
				if (s430 == null)
				{
					s430 = new screens.S430();
				}
				s430.Location = windowPosition;
				s430.Show();
				Task.Run(() => s430.Execute());
			}
			else if (nextForm.CompareTo("S500") == 0)
			{
				nextForm = "INIT";
				nowForm = "S500";
				if (s500 == null)
				{
					s500 = new screens.S500();
				}
				s500.Location = windowPosition;
				s500.Show();
				Task.Run(() => s500.Execute());
			}
			else if (nextForm.CompareTo("S501") == 0)
			{
				nextForm = "INIT";
				nowForm = "S501";
				if (s501 == null)
				{
					s501 = new screens.S501();
				}
				s501.Location = windowPosition;
				s501.Show();
				Task.Run(() => s501.Execute());
			}
			else if (nextForm.CompareTo("S502") == 0)
			{
				nextForm = "INIT";
				nowForm = "S502";
				if (s502 == null)
				{
					s502 = new screens.S502();
				}
				s502.Location = windowPosition;
				s502.Show();
				Task.Run(() => s502.Execute());
			}
			else if (nextForm.CompareTo("S503") == 0)
			{
				nextForm = "INIT";
				nowForm = "S503";
				if (s503 == null)
				{
					s503 = new screens.S503();
				}
				s503.Location = windowPosition;
				s503.Show();
				Task.Run(() => s503.Execute());
			}
			else if (nextForm.CompareTo("S504") == 0)
			{
				nextForm = "INIT";
				nowForm = "S504";
				if (s504 == null)
				{
					s504 = new screens.S504();
				}
				s504.Location = windowPosition;
				s504.Show();
				Task.Run(() => s504.Execute());
			}
			else if (nextForm.CompareTo("S505") == 0)
			{
				nextForm = "INIT";
				nowForm = "S505";
				if (s505 == null)
				{
					s505 = new screens.S505();
				}
				s505.Location = windowPosition;
				s505.Show();
				Task.Run(() => s505.Execute());
			}
			else if (nextForm.CompareTo("S600") == 0)
			{
				nextForm = "INIT";
				nowForm = "S600";
				if (s600 == null)
				{
					s600 = new screens.S600();
				}
				s600.Location = windowPosition;
				s600.Show();
				Task.Run(() => s600.Execute());
			}
			else if (nextForm.CompareTo("S601") == 0)
			{
				nextForm = "INIT";
				nowForm = "S601";
				if (s601 == null)
				{
					s601 = new screens.S601();
				}
				s601.Location = windowPosition;
				s601.Show();
				Task.Run(() => s601.Execute());
			}
			else if (nextForm.CompareTo("S602") == 0)
			{
				nextForm = "INIT";
				nowForm = "S602";
				if (s602 == null)
				{
					s602 = new screens.S602();
				}
				s602.Location = windowPosition;
				s602.Show();
				Task.Run(() => s602.Execute());
			}
			else if (nextForm.CompareTo("S603") == 0)
			{
				nextForm = "INIT";
				nowForm = "S603";
				if (s603 == null)
				{
					s603 = new screens.S603();
				}
				s603.Location = windowPosition;
				s603.Show();
				Task.Run(() => s603.Execute());
			}
			else if (nextForm.CompareTo("S604") == 0)
			{
				nextForm = "INIT";
				nowForm = "S604";
				if (s604 == null)
				{
					s604 = new screens.S604();
				}
				s604.Location = windowPosition;
				s604.Show();
				Task.Run(() => s604.Execute());
			}
			else if (nextForm.CompareTo("S605") == 0)
			{
				nextForm = "INIT";
				nowForm = "S605";
				if (s605 == null)
				{
					s605 = new screens.S605();
				}
				s605.Location = windowPosition;
				s605.Show();
				Task.Run(() => s605.Execute());
			}
			else if (nextForm.CompareTo("S606") == 0)
			{
				nextForm = "INIT";
				nowForm = "S606";
				if (s606 == null)
				{
					s606 = new screens.S606();
				}
				s606.Location = windowPosition;
				s606.Show();
				Task.Run(() => s606.Execute());
			}
			else if (nextForm.CompareTo("S607") == 0)
			{
				nextForm = "INIT";
				nowForm = "S607";
				if (s607 == null)
				{
					s607 = new screens.S607();
				}
				s607.Location = windowPosition;
				s607.Show();
				Task.Run(() => s607.Execute());
			}
		}

		/// <summary>
		/// Polls the current screen once per tick. "INIT" from GetNextScreen means stay; any other
		/// value becomes the new request, and the current screen's position is saved for the next
		/// one. A request that ShowForm has not yet consumed is replaced if the screen reports
		/// again. When nowForm is "INIT" or "EXIT" nothing matches, so nothing is polled. The
		/// current field is non-null here because ShowForm set it and CloseForm skips the current
		/// screen.
		/// </summary>
		private void NextForm()
		{
			if (nowForm.CompareTo("S100") == 0)
			{
				string nextScreen = s100.GetNextScreen();
				// The reported value is stored as it is: "EXIT", "PREV" or a screen id. A string
				// that ShowForm does not match stays in nextForm, so nothing new is shown until
				// the screen reports something else.
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					// The position is taken when the request is made, not when the next screen
					// appears. Moving the screen after this tick therefore does not move its
					// successor.
					windowPosition = GetScreenPos(s100.WindowState, s100.Bounds, s100.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S101") == 0)
			{
				// On the mutex-failure start, this is the first screen polled.
				string nextScreen = s101.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s101.WindowState, s101.Bounds, s101.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S102") == 0)
			{
				string nextScreen = s102.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s102.WindowState, s102.Bounds, s102.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S103") == 0)
			{
				string nextScreen = s103.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s103.WindowState, s103.Bounds, s103.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S104") == 0)
			{
				string nextScreen = s104.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s104.WindowState, s104.Bounds, s104.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S105") == 0)
			{
				string nextScreen = s105.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s105.WindowState, s105.Bounds, s105.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S106") == 0)
			{
				string nextScreen = s106.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s106.WindowState, s106.Bounds, s106.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S110") == 0)
			{
				string nextScreen = s110.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s110.WindowState, s110.Bounds, s110.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S111") == 0)
			{
				string nextScreen = s111.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s111.WindowState, s111.Bounds, s111.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S112") == 0)
			{
				string nextScreen = s112.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s112.WindowState, s112.Bounds, s112.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S200") == 0)
			{
				string nextScreen = s200.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s200.WindowState, s200.Bounds, s200.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S201") == 0)
			{
				string nextScreen = s201.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s201.WindowState, s201.Bounds, s201.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S202") == 0)
			{
				string nextScreen = s202.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s202.WindowState, s202.Bounds, s202.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S203") == 0)
			{
				string nextScreen = s203.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s203.WindowState, s203.Bounds, s203.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S204") == 0)
			{
				string nextScreen = s204.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s204.WindowState, s204.Bounds, s204.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S205") == 0)
			{
				string nextScreen = s205.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s205.WindowState, s205.Bounds, s205.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S206") == 0)
			{
				string nextScreen = s206.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s206.WindowState, s206.Bounds, s206.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S210") == 0)
			{
				string nextScreen = s210.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s210.WindowState, s210.Bounds, s210.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S220") == 0)
			{
				string nextScreen = s220.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s220.WindowState, s220.Bounds, s220.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S230") == 0)
			{
				String nextScreen = s230.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s230.WindowState, s230.Bounds, s230.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S231") == 0)
			{
				string nextScreen = s231.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s231.WindowState, s231.Bounds, s231.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S232") == 0)
			{
				string nextScreen = s232.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s232.WindowState, s232.Bounds, s232.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S233") == 0)
			{
				string nextScreen = s233.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s233.WindowState, s233.Bounds, s233.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S234") == 0)
			{
				string nextScreen = s234.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s234.WindowState, s234.Bounds, s234.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S300") == 0)
			{
				string nextScreen = s300.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s300.WindowState, s300.Bounds, s300.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S301") == 0)
			{
				string nextScreen = s301.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s301.WindowState, s301.Bounds, s301.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S302") == 0)
			{
				string nextScreen = s302.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s302.WindowState, s302.Bounds, s302.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S303") == 0)
			{
				string nextScreen = s303.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s303.WindowState, s303.Bounds, s303.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S304") == 0)
			{
				string nextScreen = s304.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s304.WindowState, s304.Bounds, s304.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S305") == 0)
			{
				string nextScreen = s305.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s305.WindowState, s305.Bounds, s305.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S306") == 0)
			{
				string nextScreen = s306.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s306.WindowState, s306.Bounds, s306.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S307") == 0)
			{
				string nextScreen = s307.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s307.WindowState, s307.Bounds, s307.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S308") == 0)
			{
				string nextScreen = s308.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s308.WindowState, s308.Bounds, s308.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S310") == 0)
			{
				string nextScreen = s310.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s310.WindowState, s310.Bounds, s310.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S320") == 0)
			{
				string nextScreen = s320.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s320.WindowState, s320.Bounds, s320.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S400") == 0)
			{
				string nextScreen = s400.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s400.WindowState, s400.Bounds, s400.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S401") == 0)
			{
				string nextScreen = s401.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s401.WindowState, s401.Bounds, s401.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S402") == 0)
			{
				string nextScreen = s402.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s402.WindowState, s402.Bounds, s402.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S410") == 0)
			{
				string nextScreen = s410.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s410.WindowState, s410.Bounds, s410.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S420") == 0)
			{
				string nextScreen = s420.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s420.WindowState, s420.Bounds, s420.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S430") == 0)
			{
				string nextScreen = s430.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s430.WindowState, s430.Bounds, s430.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S500") == 0)
			{
				string nextScreen = s500.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s500.WindowState, s500.Bounds, s500.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S501") == 0)
			{
				string nextScreen = s501.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s501.WindowState, s501.Bounds, s501.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S502") == 0)
			{
				string nextScreen = s502.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s502.WindowState, s502.Bounds, s502.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S503") == 0)
			{
				string nextScreen = s503.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s503.WindowState, s503.Bounds, s503.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S504") == 0)
			{
				string nextScreen = s504.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s504.WindowState, s504.Bounds, s504.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S505") == 0)
			{
				string nextScreen = s505.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s505.WindowState, s505.Bounds, s505.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S600") == 0)
			{
				string nextScreen = s600.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s600.WindowState, s600.Bounds, s600.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S601") == 0)
			{
				string nextScreen = s601.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s601.WindowState, s601.Bounds, s601.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S602") == 0)
			{
				string nextScreen = s602.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s602.WindowState, s602.Bounds, s602.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S603") == 0)
			{
				string nextScreen = s603.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s603.WindowState, s603.Bounds, s603.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S604") == 0)
			{
				string nextScreen = s604.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s604.WindowState, s604.Bounds, s604.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S605") == 0)
			{
				string nextScreen = s605.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s605.WindowState, s605.Bounds, s605.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S606") == 0)
			{
				string nextScreen = s606.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s606.WindowState, s606.Bounds, s606.RestoreBounds);
				}
			}
			else if (nowForm.CompareTo("S607") == 0)
			{
				string nextScreen = s607.GetNextScreen();
				if (nextScreen.CompareTo("INIT") != 0)
				{
					nextForm = nextScreen;
					windowPosition = GetScreenPos(s607.WindowState, s607.Bounds, s607.RestoreBounds);
				}
			}
		}

		/// <summary>
		/// Returns the corner to reuse for the next screen: Bounds when the screen is in Normal
		/// state, otherwise RestoreBounds, which holds the normal-state rectangle of a minimized or
		/// maximized form. Example: Normal with Bounds at (120, 80) gives (120, 80). The same
		/// screen maximized gives the corner of its restored rectangle, so the next screen opens at
		/// that normal position and not at the maximized corner.
		/// </summary>
		private Point GetScreenPos(FormWindowState state, Rectangle normal, Rectangle maxmin)
		{
			Point pos = new Point();

			if (state == FormWindowState.Normal)
			{
				pos.X = normal.Left;
				pos.Y = normal.Top;
			}
			else
			{
				// A minimized or maximized window's own Bounds do not show where it sits in Normal
				// state, so the restored rectangle is used for both cases.
				pos.X = maxmin.Left;
				pos.Y = maxmin.Top;
			}

			return pos;
		}

		/// <summary>
		/// The debug buttons open a screen directly: they reuse a live instance in the field, or
		/// build a new one. They set no Location, start no Execute and leave nowForm unchanged, so
		/// screens opened here stay outside the timer flow.
		/// </summary>
		private void S100Btn_Click(object sender, EventArgs e)
		{
			if (s100 == null)
			{
				s100 = new screens.S100();
			}
			else if (s100.IsDisposed == true)
			{
				s100 = new screens.S100();
			}
			s100.Show();
		}

		private void S101Btn_Click(object sender, EventArgs e)
		{
			if (s101 == null)
			{
				s101 = new screens.S101();
			}
			else if (s101.IsDisposed == true)
			{
				s101 = new screens.S101();
			}
			s101.Show();
		}

		private void S102Btn_Click(object sender, EventArgs e)
		{
			if (s102 == null)
			{
				s102 = new screens.S102();
			}
			else if (s102.IsDisposed == true)
			{
				s102 = new screens.S102();
			}
			s102.Show();
		}

		private void S103Btn_Click(object sender, EventArgs e)
		{
			if (s103 == null)
			{
				s103 = new screens.S103();
			}
			else if (s103.IsDisposed == true)
			{
				s103 = new screens.S103();
			}
			s103.Show();
		}

		private void S104Btn_Click(object sender, EventArgs e)
		{
			if (s104 == null)
			{
				s104 = new screens.S104();
			}
			else if (s104.IsDisposed == true)
			{
				s104 = new screens.S104();
			}
			s104.Show();
		}

		private void S105Btn_Click(object sender, EventArgs e)
		{
			if (s105 == null)
			{
				s105 = new screens.S105();
			}
			else if (s105.IsDisposed == true)
			{
				s105 = new screens.S105();
			}
			s105.Show();
		}

		private void S106Btn_Click(object sender, EventArgs e)
		{
			if (s106 == null)
			{
				s106 = new screens.S106();
			}
			else if (s106.IsDisposed == true)
			{
				s106 = new screens.S106();
			}
			s106.Show();
		}

		private void S110Btn_Click(object sender, EventArgs e)
		{
			if (s110 == null)
			{
				s110 = new screens.S110();
			}
			else if (s110.IsDisposed == true)
			{
				s110 = new screens.S110();
			}
			s110.Show();
		}

		private void S111Btn_Click(object sender, EventArgs e)
		{
			if (s111 == null)
			{
				s111 = new screens.S111();
			}
			else if (s111.IsDisposed == true)
			{
				s111 = new screens.S111();
			}
			s111.Show();
		}

		private void S112Btn_Click(object sender, EventArgs e)
		{
			if (s112 == null)
			{
				s112 = new screens.S112();
			}
			else if (s112.IsDisposed == true)
			{
				s112 = new screens.S112();
			}
			s112.Show();
		}

		private void S200Btn_Click(object sender, EventArgs e)
		{
			if (s200 == null)
			{
				s200 = new screens.S200();
			}
			else if (s200.IsDisposed == true)
			{
				s200 = new screens.S200();
			}
			s200.Show();
		}

		private void S201Btn_Click(object sender, EventArgs e)
		{
			if (s201 == null)
			{
				s201 = new screens.S201();
			}
			else if (s201.IsDisposed == true)
			{
				s201 = new screens.S201();
			}
			s201.Show();
		}

		private void S202Btn_Click(object sender, EventArgs e)
		{
			if (s202 == null)
			{
				s202 = new screens.S202();
			}
			else if (s202.IsDisposed == true)
			{
				s202 = new screens.S202();
			}
			s202.Show();
		}

		private void S203Btn_Click(object sender, EventArgs e)
		{
			if (s203 == null)
			{
				s203 = new screens.S203();
			}
			else if (s203.IsDisposed == true)
			{
				s203 = new screens.S203();
			}
			s203.Show();
		}

		private void S204Btn_Click(object sender, EventArgs e)
		{
			if (s204 == null)
			{
				s204 = new screens.S204();
			}
			else if (s204.IsDisposed == true)
			{
				s204 = new screens.S204();
			}
			s204.Show();
		}

		private void S205Btn_Click(object sender, EventArgs e)
		{
			if (s205 == null)
			{
				s205 = new screens.S205();
			}
			else if (s205.IsDisposed == true)
			{
				s205 = new screens.S205();
			}
			s205.Show();
		}

		private void S206Btn_Click(object sender, EventArgs e)
		{
			if (s206 == null)
			{
				s206 = new screens.S206();
			}
			else if (s206.IsDisposed == true)
			{
				s206 = new screens.S206();
			}
			s206.Show();
		}

		private void S210Btn_Click(object sender, EventArgs e)
		{
			if (s210 == null)
			{
				s210 = new screens.S210();
			}
			else if (s210.IsDisposed == true)
			{
				s210 = new screens.S210();
			}
			s210.Show();
		}

		private void S220Btn_Click(object sender, EventArgs e)
		{
			if (s220 == null)
			{
				s220 = new screens.S220();
			}
			else if (s220.IsDisposed == true)
			{
				s220 = new screens.S220();
			}
			s220.Show();
		}

		/// <summary>
		/// Unlike ShowForm, this path does not apply the one-time centring used for the first S230.
		/// </summary>
		private void S230Btn_Click(object sender, EventArgs e)
		{
			if (s230 == null)
			{
				s230 = new screens.S230();
			}
			else if (s230.IsDisposed == true)
			{
				s230 = new screens.S230();
			}
			s230.Show();
		}

		private void S231Btn_Click(object sender, EventArgs e)
		{
			if (s231 == null)
			{
				s231 = new screens.S231();
			}
			else if (s231.IsDisposed == true)
			{
				s231 = new screens.S231();
			}
			s231.Show();
		}

		private void S232Btn_Click(object sender, EventArgs e)
		{
			if (s232 == null)
			{
				s232 = new screens.S232();
			}
			else if (s232.IsDisposed == true)
			{
				s232 = new screens.S232();
			}
			s232.Show();
		}

		private void S233Btn_Click(object sender, EventArgs e)
		{
			if (s233 == null)
			{
				s233 = new screens.S233();
			}
			else if (s233.IsDisposed == true)
			{
				s233 = new screens.S233();
			}
			s233.Show();
		}

		private void S234Btn_Click(object sender, EventArgs e)
		{
			if (s234 == null)
			{
				s234 = new screens.S234();
			}
			else if (s234.IsDisposed == true)
			{
				s234 = new screens.S234();
			}
			s234.Show();
		}

		private void S300Btn_Click(object sender, EventArgs e)
		{
			if (s300 == null)
			{
				s300 = new screens.S300();
			}
			else if (s300.IsDisposed == true)
			{
				s300 = new screens.S300();
			}
			s300.Show();
		}

		private void S301Btn_Click(object sender, EventArgs e)
		{
			if (s301 == null)
			{
				s301 = new screens.S301();
			}
			else if (s301.IsDisposed == true)
			{
				s301 = new screens.S301();
			}
			s301.Show();
		}

		private void S302Btn_Click(object sender, EventArgs e)
		{
			if (s302 == null)
			{
				s302 = new screens.S302();
			}
			else if (s302.IsDisposed == true)
			{
				s302 = new screens.S302();
			}
			s302.Show();
		}

		private void S303Btn_Click(object sender, EventArgs e)
		{
			if (s303 == null)
			{
				s303 = new screens.S303();
			}
			else if (s303.IsDisposed == true)
			{
				s303 = new screens.S303();
			}
			s303.Show();
		}

		private void S304Btn_Click(object sender, EventArgs e)
		{
			if (s304 == null)
			{
				s304 = new screens.S304();
			}
			else if (s304.IsDisposed == true)
			{
				s304 = new screens.S304();
			}
			s304.Show();
		}

		private void S305Btn_Click(object sender, EventArgs e)
		{
			if (s305 == null)
			{
				s305 = new screens.S305();
			}
			else if (s305.IsDisposed == true)
			{
				s305 = new screens.S305();
			}
			s305.Show();
		}

		private void S306Btn_Click(object sender, EventArgs e)
		{
			if (s306 == null)
			{
				s306 = new screens.S306();
			}
			else if (s306.IsDisposed == true)
			{
				s306 = new screens.S306();
			}
			s306.Show();
		}

		private void S307Btn_Click(object sender, EventArgs e)
		{
			if (s307 == null)
			{
				s307 = new screens.S307();
			}
			else if (s307.IsDisposed == true)
			{
				s307 = new screens.S307();
			}
			s307.Show();
		}

		private void S308Btn_Click(object sender, EventArgs e)
		{
			if (s308 == null)
			{
				s308 = new screens.S308();
			}
			else if (s308.IsDisposed == true)
			{
				s308 = new screens.S308();
			}
			s308.Show();
		}

		private void S310Btn_Click(object sender, EventArgs e)
		{
			if (s310 == null)
			{
				s310 = new screens.S310();
			}
			else if (s310.IsDisposed == true)
			{
				s310 = new screens.S310();
			}
			s310.Show();
		}

		private void S320Btn_Click(object sender, EventArgs e)
		{
			if (s320 == null)
			{
				s320 = new screens.S320();
			}
			else if (s320.IsDisposed == true)
			{
				s320 = new screens.S320();
			}
			s320.Show();
		}

		private void S400Btn_Click(object sender, EventArgs e)
		{
			if (s400 == null)
			{
				s400 = new screens.S400();
			}
			else if (s400.IsDisposed == true)
			{
				s400 = new screens.S400();
			}
			s400.Show();
		}

		private void S401Btn_Click(object sender, EventArgs e)
		{
			if (s401 == null)
			{
				s401 = new screens.S401();
			}
			else if (s401.IsDisposed == true)
			{
				s401 = new screens.S401();
			}
			s401.Show();
		}

		private void S402Btn_Click(object sender, EventArgs e)
		{
			if (s402 == null)
			{
				s402 = new screens.S402();
			}
			else if (s402.IsDisposed == true)
			{
				s402 = new screens.S402();
			}
			s402.Show();
		}

		private void S410Btn_Click(object sender, EventArgs e)
		{
			if (s410 == null)
			{
				s410 = new screens.S410();
			}
			else if (s410.IsDisposed == true)
			{
				s410 = new screens.S410();
			}
			s410.Show();
		}

		private void S420Btn_Click(object sender, EventArgs e)
		{
			if (s420 == null)
			{
				s420 = new screens.S420();
			}
			else if (s420.IsDisposed == true)
			{
				s420 = new screens.S420();
			}
			s420.Show();
		}

		private void S430Btn_Click(object sender, EventArgs e)
		{
			if (s430 == null)
			{
				s430 = new screens.S430();
			}
			else if (s430.IsDisposed == true)
			{
				s430 = new screens.S430();
			}
			s430.Show();
		}

		private void S500Btn_Click(object sender, EventArgs e)
		{
			if (s500 == null)
			{
				s500 = new screens.S500();
			}
			else if (s500.IsDisposed == true)
			{
				s500 = new screens.S500();
			}
			s500.Show();
		}

		private void S501Btn_Click(object sender, EventArgs e)
		{
			if (s501 == null)
			{
				s501 = new screens.S501();
			}
			else if (s501.IsDisposed == true)
			{
				s501 = new screens.S501();
			}
			s501.Show();
		}

		private void S502Btn_Click(object sender, EventArgs e)
		{
			if (s502 == null)
			{
				s502 = new screens.S502();
			}
			else if (s502.IsDisposed == true)
			{
				s502 = new screens.S502();
			}
			s502.Show();
		}

		private void S503Btn_Click(object sender, EventArgs e)
		{
			if (s503 == null)
			{
				s503 = new screens.S503();
			}
			else if (s503.IsDisposed == true)
			{
				s503 = new screens.S503();
			}
			s503.Show();
		}

		private void S504Btn_Click(object sender, EventArgs e)
		{
			if (s504 == null)
			{
				s504 = new screens.S504();
			}
			else if (s504.IsDisposed == true)
			{
				s504 = new screens.S504();
			}
			s504.Show();
		}

		private void S505Btn_Click(object sender, EventArgs e)
		{
			if (s505 == null)
			{
				s505 = new screens.S505();
			}
			else if (s505.IsDisposed == true)
			{
				s505 = new screens.S505();
			}
			s505.Show();
		}

		private void S600Btn_Click(object sender, EventArgs e)
		{
			if (s600 == null)
			{
				s600 = new screens.S600();
			}
			else if (s600.IsDisposed == true)
			{
				s600 = new screens.S600();
			}
			s600.Show();
		}

		private void S601Btn_Click(object sender, EventArgs e)
		{
			if (s601 == null)
			{
				s601 = new screens.S601();
			}
			else if (s601.IsDisposed == true)
			{
				s601 = new screens.S601();
			}
			s601.Show();
		}

		private void S602Btn_Click(object sender, EventArgs e)
		{
			if (s602 == null)
			{
				s602 = new screens.S602();
			}
			else if (s602.IsDisposed == true)
			{
				s602 = new screens.S602();
			}
			s602.Show();
		}

		private void S603Btn_Click(object sender, EventArgs e)
		{
			if (s603 == null)
			{
				s603 = new screens.S603();
			}
			else if (s603.IsDisposed == true)
			{
				s603 = new screens.S603();
			}
			s603.Show();
		}

		private void S604Btn_Click(object sender, EventArgs e)
		{
			if (s604 == null)
			{
				s604 = new screens.S604();
			}
			else if (s604.IsDisposed == true)
			{
				s604 = new screens.S604();
			}
			s604.Show();
		}

		private void S605Btn_Click(object sender, EventArgs e)
		{
			if (s605 == null)
			{
				s605 = new screens.S605();
			}
			else if (s605.IsDisposed == true)
			{
				s605 = new screens.S605();
			}
			s605.Show();
		}

		private void S606Btn_Click(object sender, EventArgs e)
		{
			if (s606 == null)
			{
				s606 = new screens.S606();
			}
			else if (s606.IsDisposed == true)
			{
				s606 = new screens.S606();
			}
			s606.Show();
		}

		private void S607Btn_Click(object sender, EventArgs e)
		{
			if (s607 == null)
			{
				s607 = new screens.S607();
			}
			else if (s607.IsDisposed == true)
			{
				s607 = new screens.S607();
			}
			s607.Show();
		}

		/// <summary>
		/// Closes the host directly. Unlike the timer's EXIT branch, it does not close open
		/// screens, save settings with WriteXml or release the mutex.
		/// </summary>
		private void EXITBtn_Click(object sender, EventArgs e)
		{
			// 終了ボタン押時は終了確認せずに終了する
			CloseMainForm();
		}
	}
}
