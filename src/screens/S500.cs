/*
 * Runs the download screen. Execute checks the SD card, builds the list of map and data files into
 * the shared download controller and starts it. A one-second timer then polls that controller to
 * update the progress bar, count and speed panels, and to choose the next screen when the download
 * finishes or fails. The stop button pauses the timer and shows S502 modally, then either resumes
 * polling or cancels the controller and leaves. The controller and the retry counter live in
 * AppSetting, so they outlast this form. In debug mode no download runs: the timer plays a fixed
 * nine-tick sequence and then closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MapUpdater.common;
using MapUpdater.dto;
using MapUpdater.forms;
/// ダウンロード
namespace MapUpdater.screens
{
    public class S500 : FormButton1
	{
		/// <summary>
		/// Set just before the controller starts; each tick subtracts it from now to get the whole
		/// elapsed seconds passed to the speed and count panels.
		/// </summary>
		private DateTime StartTime;
		/// <summary>
		/// Number of debug ticks seen so far; it selects the step of the simulated sequence.
		/// </summary>
		private int count;
		/// <summary>
		/// Passed to the count panel on every update. In real mode it is set from the define result
		/// and never cleared again within this form.
		/// </summary>
		private bool ShowSecond;
		/// <summary>
		/// Shared settings singleton that also holds the download controller and the retry counter,
		/// both of which other screens see.
		/// </summary>
		private readonly AppSetting appSetting = AppSetting.Instance;
		private IContainer components;
		private PictureBox pictureBox1;
		private ProgressBar progressBar1;
		private parts.PanelCount panelCount1;
		private parts.PanelSpeed panelSpeed1;
		private parts.PanelInfo panelInfo1;
		private parts.ButtonLong buttonLong1;
		/// <summary>
		/// Fires every 1000 ms. It is enabled from the constructor, so polling starts with the
		/// form.
		/// </summary>
		private Timer timer1;
		public S500()
		{
			InitializeComponent();
			// Mouse presses and moves over each child are passed to the form's own
			// OnMouseDown/OnMouseMove, so they act as if they happened on the form rather than
			// stopping at the child.
			pictureBox1.MouseDown += delegate(object sender, MouseEventArgs e)
			{
				base.OnMouseDown(e);
			};
			pictureBox1.MouseMove += delegate(object sender, MouseEventArgs e)
			{
				base.OnMouseMove(e);
			};
			progressBar1.MouseDown += delegate(object sender, MouseEventArgs e)
			{
				base.OnMouseDown(e);
			};
			progressBar1.MouseMove += delegate(object sender, MouseEventArgs e)
			{
				base.OnMouseMove(e);
			};
			panelCount1.MouseDown += delegate(object sender, MouseEventArgs e)
			{
				base.OnMouseDown(e);
			};
			panelCount1.MouseMove += delegate(object sender, MouseEventArgs e)
			{
				base.OnMouseMove(e);
			};
			panelSpeed1.MouseDown += delegate(object sender, MouseEventArgs e)
			{
				base.OnMouseDown(e);
			};
			panelSpeed1.MouseMove += delegate(object sender, MouseEventArgs e)
			{
				base.OnMouseMove(e);
			};
			// The speed panel also receives the same forwarding through its own setters, in
			// addition to its MouseDown/MouseMove events.
			panelSpeed1.SetEventHandlerMouseDown(delegate(object sender, MouseEventArgs e)
			{
				base.OnMouseDown(e);
			});
			panelSpeed1.SetEventHandlerMouseMove(delegate(object sender, MouseEventArgs e)
			{
				base.OnMouseMove(e);
			});
			panelInfo1.MouseDown += delegate(object sender, MouseEventArgs e)
			{
				base.OnMouseDown(e);
			};
			panelInfo1.MouseMove += delegate(object sender, MouseEventArgs e)
			{
				base.OnMouseMove(e);
			};
			SetTitle(false, "ダウンロード");
			string messageText = "";
			// When the message resource has no S50001 entry, a built-in warning text is shown
			// instead.
			if (!this.appSetting._GetMessageRes.GetMessage("S50001", ref messageText))
			{
				messageText = "パソコンからSDカードを取り外さないでください。\r\n取り外すと、SDカードが破損する恐れがあります。";
			}
			this.panelInfo1.SetInfomation(messageText);

			this.progressBar1.Minimum = 0;
			this.progressBar1.Maximum = 100;
			this.progressBar1.Value = 0;
			// The bar stays in Marquee until byte counts are known; a tick switches it to Blocks
			// once a percentage can be shown.
			this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.timer1.Enabled = true;
		}

		private void ButtonLong1_Click(object sender, EventArgs e)
		{
			// Stopped first so that no tick can navigate away while the confirmation dialog is
			// open.
			this.timer1.Enabled = false;
			if (this.appSetting.DebugMode)
			{
				CloseForm();
				return;
			}
			// S502 opens at this form's position while this form is hidden, and this form takes
			// S502's position back afterwards, so the window appears to stay in place.
			S502 s = new S502();
			s.Location = this.Location;
			this.Visible = false;
			s.ShowDialog();
			string nextScreen = s.nextScreen;
			this.Location = s.Location;
			// INIT is S502's default and is left unchanged when the user chooses to continue, so
			// polling resumes. Any other value names a screen to go to after the download is
			// cancelled.
			if (nextScreen == "INIT")
			{
				this.timer1.Enabled = true;
			}
			this.Visible = true;
			s.Dispose();
			s = null;
			if (nextScreen != "INIT")
			{
				if (this.appSetting.downloadController != null)
				{
					this.appSetting.downloadController.Cancel();
				}
				SetNextScreen(nextScreen);
			}
		}

		private void Timer1_Tick(object sender, EventArgs e)
		{
			if (this.appSetting.DebugMode)
			{
				// Debug simulation with a total of 2147483648 bytes. Each of ticks 1 to 8 feeds a
				// fixed byte count and elapsed seconds, and tick 9 fills the bar and closes the
				// form. For example, tick 8 gives 1073741824 × 100 / 2147483648 = 50 percent,
				// while tick 1 gives 0.05, which truncates to 0.
				long size_Total = 2147483648L;
				this.count++;
				if (this.count == 1)
				{
					// Masking off the sign bit keeps the value non-negative. TickCount can wrap to
					// negative, and a negative odd number would give -1 here, so without the mask
					// it would never match 1.
					if ((Environment.TickCount & 2147483647) % 2 == 1)
					{
						this.ShowSecond = true;
					}
					double sizeNow = 1073741.824;
					int percent = (int)(sizeNow * 100.0 / (double)size_Total);
					this.panelSpeed1.SetSpeed(512000.0, 10.0);
					this.panelCount1.Start(this.ShowSecond, size_Total, 512000.0, 10.0);
					// Only the first tick switches the bar to Blocks; later ticks just move its
					// value.
					this.progressBar1.Style = ProgressBarStyle.Blocks;
					this.progressBar1.Value = percent;
					return;
				}
				if (this.count == 2)
				{
					double sizeNow = 3221225.472;
					int percent = (int)(sizeNow * 100.0 / (double)size_Total);
					this.panelSpeed1.SetSpeed(sizeNow, 20.0);
					this.panelCount1.Start(this.ShowSecond, size_Total, sizeNow, 20.0);
					this.progressBar1.Value = percent;
					return;
				}
				if (this.count == 3)
				{
					double sizeNow = 10737418.24;
					int percent = (int)(sizeNow * 100.0 / (double)size_Total);
					this.panelSpeed1.SetSpeed(sizeNow, 30.0);
					this.panelCount1.Start(this.ShowSecond, size_Total, sizeNow, 30.0);
					this.progressBar1.Value = percent;
					return;
				}
				if (this.count == 4)
				{
					double sizeNow = 32212254.72;
					int percent = (int)(sizeNow * 100.0 / (double)size_Total);
					this.panelSpeed1.SetSpeed(sizeNow, 40.0);
					this.panelCount1.Start(this.ShowSecond, size_Total, sizeNow, 40.0);
					this.progressBar1.Value = percent;
					return;
				}
				if (this.count == 5)
				{
					double sizeNow = 85899345.92;
					int percent = (int)(sizeNow * 100.0 / (double)size_Total);
					this.panelSpeed1.SetSpeed(sizeNow, 50.0);
					this.panelCount1.Start(this.ShowSecond, size_Total, sizeNow, 50.0);
					this.progressBar1.Value = percent;
					return;
				}
				if (this.count == 6)
				{
					double sizeNow = 214748364.8;
					int percent = (int)(sizeNow * 100.0 / (double)size_Total);
					this.panelSpeed1.SetSpeed(sizeNow, 60.0);
					this.panelCount1.Start(this.ShowSecond, size_Total, sizeNow, 60.0);
					this.progressBar1.Value = percent;
					return;
				}
				if (this.count == 7)
				{
					double sizeNow = 536870912.0;
					int percent = (int)(sizeNow * 100.0 / (double)size_Total);
					this.panelSpeed1.SetSpeed(sizeNow, 70.0);
					this.panelCount1.Start(this.ShowSecond, size_Total, sizeNow, 70.0);
					this.progressBar1.Value = percent;
					return;
				}
				if (this.count == 8)
				{
					double sizeNow = 1073741824.0;
					int percent = (int)(sizeNow * 100.0 / (double)size_Total);
					this.panelSpeed1.SetSpeed(sizeNow, 80.0);
					this.panelCount1.Start(this.ShowSecond, size_Total, sizeNow, 80.0);
					this.progressBar1.Value = percent;
					return;
				}
				// Reached on the ninth tick, because the timer is stopped here.
				this.progressBar1.Value = 100;
				this.timer1.Enabled = false;
				CloseForm();
				return;
			}
			else
			{
				if (this.appSetting._GetDefineRes.Result.ShowSecond == "1")
				{
					this.ShowSecond = true;
				}
				// Until Execute has created the controller, ticks do nothing.
				if (this.appSetting.downloadController != null)
				{
					// The display is updated only once some bytes have arrived, so the marquee
					// stays up while nothing has been downloaded.
					if (this.appSetting.downloadController.GetDownloaded() > 0L)
					{
						TimeSpan timeSpan = DateTime.Now - this.StartTime;
						long elapsedSecond = (long)timeSpan.TotalSeconds;
						long size_Now = this.appSetting.downloadController.Size_Now;
						long size_Total = this.appSetting.downloadController.Size_Total;
						// Percent of total bytes, capped at 100 because setting ProgressBar.Value
						// above Maximum throws. For example, 300 of 1200 bytes gives 25.
						int percent = (int)((double)size_Now * 100.0 / (double)size_Total);
						if (percent > 100)
						{
							percent = 100;
						}
						this.panelSpeed1.SetSpeed(size_Now, elapsedSecond);
						this.panelCount1.Start(this.ShowSecond, size_Total, size_Now, elapsedSecond);
						this.progressBar1.Value = percent;
						this.progressBar1.Style = ProgressBarStyle.Blocks;
					}

					string causes = "";
					// IsDone returns the state and, on error, fills causes. Only the error and
					// done states lead anywhere; any other state keeps polling.
					int doneState = this.appSetting.downloadController.IsDone(ref causes);
					if (doneState == DownloadFile.STATE_ERROR)
					{
						this.appSetting.downloadController.Cancel();
						if (causes != null && causes.Equals("SocketException"))
						{
							base.SetNextScreen("S503");
							this.appSetting.DlRetryCount = 0;
							return;
						}
						if (this.appSetting.DlRetryCount < 3)
						{
							base.SetNextScreen("S504");
							this.appSetting.DlRetryCount++;
							return;
						}
						base.SetNextScreen("S505");
						this.appSetting.DlRetryCount = 0;
						return;
					}
					else if (doneState == DownloadFile.STATE_DONE)
					{
						// On completion the retry counter is cleared, so a later download starts
						// with all retries available.
						base.SetNextScreen("S600");
						this.timer1.Enabled = false;
						this.appSetting.DlRetryCount = 0;
					}
				}
				return;
			}
		}
		/// <summary>
		/// In debug mode Execute does nothing and the timer's simulation drives the screen.
		/// Otherwise the SD card is checked first, and the download list is built and started only
		/// when the check passes. It always returns 0.
		/// </summary>
		public override int Execute()
		{
			if (!this.appSetting.DebugMode)
			{
				try
				{
					CheckSD checkSD = new CheckSD();
					if (!checkSD.CheckXml(this.appSetting.SDMediaPath, this.appSetting.GUID, this.appSetting.ZMapInfoPath))
					{
						base.SetNextScreen("S501");
					}
					else
					{
						this.CreateDownloadList();
						// StartTime is set immediately before Start, so elapsed seconds measure
						// the transfer itself.
						this.StartTime = DateTime.Now;
						this.appSetting.downloadController.Start();
					}
				}
				catch (Exception)
				{
					// No download could start: the same screen as the other failures.
					base.SetNextScreen("S504");
				}
			}
			return 0;
		}
		/// <summary>
		/// Builds a controller only when AppSetting has none; an existing controller is reused as
		/// is. Entries come from each of the three map groups whose Download flag is 1, keeping
		/// only entries whose MapStateDetail is one of the five listed codes. Then new files are
		/// added when FileState is 11, keeping entries whose FileStateDetail is 02.
		/// </summary>
		private void CreateDownloadList()
		{
			if (this.appSetting.downloadController == null)
			{
				// The first three characters of ZMapInfoPath form the destination root, which is
				// prefixed to each FileName. For example, E:\maps\info.xml gives E:\.
				string driveRoot = this.appSetting.ZMapInfoPath.Substring(0, 3);
				List<DownloadFile> list = new List<DownloadFile>();
				if (this.appSetting._UpdateZMapInfoReq.NewMap.NotRight.Download == "1")
				{
					for (int i = 0; i < this.appSetting._UpdateZMapInfoReq.NewMap.NotRight.GroupN.Count; i++)
					{
						if (this.appSetting._UpdateZMapInfoReq.NewMap.NotRight.GroupN[i].MapStateDetail == "02" || this.appSetting._UpdateZMapInfoReq.NewMap.NotRight.GroupN[i].MapStateDetail == "04" || this.appSetting._UpdateZMapInfoReq.NewMap.NotRight.GroupN[i].MapStateDetail == "06" || this.appSetting._UpdateZMapInfoReq.NewMap.NotRight.GroupN[i].MapStateDetail == "12" || this.appSetting._UpdateZMapInfoReq.NewMap.NotRight.GroupN[i].MapStateDetail == "22")
						{
							// An entry whose URL or DownloadFile cannot be built is skipped
							// silently, and the rest of the list still downloads.
							try
							{
								UriBuilder uriBuilder = new UriBuilder(this.appSetting._UpdateZMapInfoReq.NewMap.NotRight.GroupN[i].URL);
								long size = 0L;
								try
								{
									// A missing or non-numeric FileSize leaves the size at 0
									// rather than dropping the entry.
									size = long.Parse(this.appSetting._UpdateZMapInfoReq.NewMap.NotRight.GroupN[i].FileSize);
								}
								catch (Exception)
								{
								}
								DownloadFile downloadFile = new DownloadFile(uriBuilder.Uri, driveRoot + this.appSetting._UpdateZMapInfoReq.NewMap.NotRight.GroupN[i].FileName, size, this.appSetting._UpdateZMapInfoReq.NewMap.NotRight.GroupN[i].MD5);
								list.Add(downloadFile);
							}
							catch (Exception)
							{
							}
						}
					}
				}
				if (this.appSetting._UpdateZMapInfoReq.NewMap.UseRight.Download == "1")
				{
					for (int i = 0; i < this.appSetting._UpdateZMapInfoReq.NewMap.UseRight.GroupN.Count; i++)
					{
						if (this.appSetting._UpdateZMapInfoReq.NewMap.UseRight.GroupN[i].MapStateDetail == "02" || this.appSetting._UpdateZMapInfoReq.NewMap.UseRight.GroupN[i].MapStateDetail == "04" || this.appSetting._UpdateZMapInfoReq.NewMap.UseRight.GroupN[i].MapStateDetail == "06" || this.appSetting._UpdateZMapInfoReq.NewMap.UseRight.GroupN[i].MapStateDetail == "12" || this.appSetting._UpdateZMapInfoReq.NewMap.UseRight.GroupN[i].MapStateDetail == "22")
						{
							try
							{
								UriBuilder uriBuilder2 = new UriBuilder(this.appSetting._UpdateZMapInfoReq.NewMap.UseRight.GroupN[i].URL);
								long size2 = 0L;
								try
								{
									size2 = long.Parse(this.appSetting._UpdateZMapInfoReq.NewMap.UseRight.GroupN[i].FileSize);
								}
								catch (Exception)
								{
								}
								DownloadFile item = new DownloadFile(uriBuilder2.Uri, driveRoot + this.appSetting._UpdateZMapInfoReq.NewMap.UseRight.GroupN[i].FileName, size2, this.appSetting._UpdateZMapInfoReq.NewMap.UseRight.GroupN[i].MD5);
								list.Add(item);
							}
							catch (Exception)
							{
							}
						}
					}
				}
				if (this.appSetting._UpdateZMapInfoReq.NewMap.NotGR003.Download == "1")
				{
					for (int i = 0; i < this.appSetting._UpdateZMapInfoReq.NewMap.NotGR003.GroupN.Count; i++)
					{
						if (this.appSetting._UpdateZMapInfoReq.NewMap.NotGR003.GroupN[i].MapStateDetail == "02" || this.appSetting._UpdateZMapInfoReq.NewMap.NotGR003.GroupN[i].MapStateDetail == "04" || this.appSetting._UpdateZMapInfoReq.NewMap.NotGR003.GroupN[i].MapStateDetail == "06" || this.appSetting._UpdateZMapInfoReq.NewMap.NotGR003.GroupN[i].MapStateDetail == "12" || this.appSetting._UpdateZMapInfoReq.NewMap.NotGR003.GroupN[i].MapStateDetail == "22")
						{
							try
							{
								UriBuilder uriBuilder3 = new UriBuilder(this.appSetting._UpdateZMapInfoReq.NewMap.NotGR003.GroupN[i].URL);
								long size3 = 0L;
								try
								{
									size3 = long.Parse(this.appSetting._UpdateZMapInfoReq.NewMap.NotGR003.GroupN[i].FileSize);
								}
								catch (Exception)
								{
								}
								DownloadFile item2 = new DownloadFile(uriBuilder3.Uri, driveRoot + this.appSetting._UpdateZMapInfoReq.NewMap.NotGR003.GroupN[i].FileName, size3, this.appSetting._UpdateZMapInfoReq.NewMap.NotGR003.GroupN[i].MD5);
								list.Add(item2);
							}
							catch (Exception)
							{
							}
						}
					}
				}
				if (this.appSetting._UpdateZMapInfoReq.NewFile.FileState == "11")
				{
					for (int i = 0; i < this.appSetting._UpdateZMapInfoReq.NewFile.FileN.Count; i++)
					{
						if (this.appSetting._UpdateZMapInfoReq.NewFile.FileN[i].FileStateDetail == "02")
						{
							try
							{
								UriBuilder uriBuilder4 = new UriBuilder(this.appSetting._UpdateZMapInfoReq.NewFile.FileN[i].URL);
								long size4 = 0L;
								try
								{
									size4 = long.Parse(this.appSetting._UpdateZMapInfoReq.NewFile.FileN[i].FileSize);
								}
								catch (Exception)
								{
								}
								DownloadFile item3 = new DownloadFile(uriBuilder4.Uri, driveRoot + this.appSetting._UpdateZMapInfoReq.NewFile.FileN[i].FileName, size4, this.appSetting._UpdateZMapInfoReq.NewFile.FileN[i].MD5);
								list.Add(item3);
							}
							catch (Exception)
							{
							}
						}
					}
				}
				// RemoveDownloadFiles runs on the new controller before Execute calls Start.
				this.appSetting.downloadController = new DownloadController(list);
				this.appSetting.downloadController.RemoveDownloadFiles();
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// A timer interval of 1000 ms gives one poll per second. The stop button is the
		/// AcceptButton, so Enter opens the stop confirmation.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.pictureBox1 = new PictureBox();
			this.progressBar1 = new ProgressBar();
			this.panelCount1 = new parts.PanelCount();
			this.panelSpeed1 = new parts.PanelSpeed();
			this.panelInfo1 = new parts.PanelInfo();
			this.buttonLong1 = new parts.ButtonLong();
			this.timer1 = new Timer(this.components);
			((ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = Properties.Resources.B034;
			this.pictureBox1.BackgroundImageLayout = ImageLayout.None;
			this.pictureBox1.Location = new System.Drawing.Point(15, 125);
			this.pictureBox1.Margin = new Padding(0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(714, 77);
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			this.progressBar1.Location = new System.Drawing.Point(40, 210);
			this.progressBar1.Margin = new Padding(0);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(665, 60);
			this.progressBar1.TabIndex = 3;
			this.panelCount1.BackColor = System.Drawing.Color.Transparent;
			this.panelCount1.Font = new System.Drawing.Font("ＭＳ ゴシック", 21f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.panelCount1.Location = new System.Drawing.Point(40, 280);
			this.panelCount1.Margin = new Padding(0);
			this.panelCount1.Name = "panelCount1";
			this.panelCount1.Size = new System.Drawing.Size(665, 50);
			this.panelCount1.TabIndex = 4;
			this.panelCount1.Text = "0 ％完了（回線速度計測中）";
			this.panelCount1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.panelSpeed1.BackColor = System.Drawing.Color.Transparent;
			this.panelSpeed1.BackgroundImageLayout = ImageLayout.None;
			this.panelSpeed1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.panelSpeed1.Location = new System.Drawing.Point(40, 340);
			this.panelSpeed1.Margin = new Padding(0);
			this.panelSpeed1.Name = "panelSpeed1";
			this.panelSpeed1.Size = new System.Drawing.Size(665, 48);
			this.panelSpeed1.TabIndex = 5;
			this.panelInfo1.BackColor = System.Drawing.Color.Transparent;
			this.panelInfo1.BackgroundImage = Properties.Resources.B013;
			this.panelInfo1.BackgroundImageLayout = ImageLayout.None;
			this.panelInfo1.Font = new System.Drawing.Font("ＭＳ ゴシック", 18f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.panelInfo1.Location = new System.Drawing.Point(35, 410);
			this.panelInfo1.Margin = new Padding(0);
			this.panelInfo1.Name = "panelInfo1";
			this.panelInfo1.Size = new System.Drawing.Size(675, 94);
			this.panelInfo1.TabIndex = 6;
			this.buttonLong1.BackColor = System.Drawing.Color.Transparent;
			this.buttonLong1.BackgroundImageLayout = ImageLayout.None;
			this.buttonLong1.FlatAppearance.BorderSize = 0;
			this.buttonLong1.FlatStyle = FlatStyle.Flat;
			this.buttonLong1.Font = new System.Drawing.Font("ＭＳ ゴシック", 18f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.buttonLong1.ForeColor = System.Drawing.Color.White;
			this.buttonLong1.Location = new System.Drawing.Point(15, 535);
			this.buttonLong1.Margin = new Padding(0);
			this.buttonLong1.Name = "buttonLong1";
			this.buttonLong1.Size = new System.Drawing.Size(715, 54);
			this.buttonLong1.TabIndex = 7;
			this.buttonLong1.Text = "ダウンロード中止";
			this.buttonLong1.UseVisualStyleBackColor = false;
			this.buttonLong1.Click += new EventHandler(this.ButtonLong1_Click);
			this.timer1.Interval = 1000;
			this.timer1.Tick += new EventHandler(this.Timer1_Tick);
			base.AcceptButton = this.buttonLong1;
			base.AutoScaleMode = AutoScaleMode.None;
			base.BackgroundImage = Properties.Resources.B001;
			base.ClientSize = new System.Drawing.Size(745, 605);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.progressBar1);
			base.Controls.Add(this.panelCount1);
			base.Controls.Add(this.panelSpeed1);
			base.Controls.Add(this.panelInfo1);
			base.Controls.Add(this.buttonLong1);
			base.Name = "S500";
			this.Text = "S500";
			base.Controls.SetChildIndex(this.buttonLong1, 0);
			base.Controls.SetChildIndex(this.panelInfo1, 0);
			base.Controls.SetChildIndex(this.panelSpeed1, 0);
			base.Controls.SetChildIndex(this.panelCount1, 0);
			base.Controls.SetChildIndex(this.progressBar1, 0);
			base.Controls.SetChildIndex(this.pictureBox1, 0);
			((ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
		}
    }
}
