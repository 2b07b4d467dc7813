using System;
using System.Collections.Generic;

namespace MapUpdater.common
{
		/// <summary>
		/// Runs the listed files one at a time. State: 0 at start, 4 while running, 3 after Cancel,
		/// 1 or 2 once IsDone finds all done or an error. File states use the DownloadFile STATE_
		/// codes.
		/// </summary>
		internal class DownloadController  // ダウンロード制御
		{
				public long Size_Total;
				public long Size_Now;
				public int State;

				private readonly List<DownloadFile> TargetList = new List<DownloadFile>();

				public DownloadController(List<DownloadFile> list)
				{
						TargetList = list;
				}
				public void Start()
				{
						Size_Total = 0;
						Size_Now = 0;
						State = 0;
						//  合計サイズとキャンセル中の復帰
						for (int i = 0; i < TargetList.Count; i++)
						{
								// Error and cancelled files go back to none so they are retried.
								// Done files keep their state and are not fetched again.
								if (TargetList[i].isState == 2 || TargetList[i].isState == 3) // エラー・キャンセル
								{
										TargetList[i].isState = 0;
								}
								if (TargetList[i].isState == 0)
								{
										TargetList[i].Downloaded = 0;
										Size_Total += TargetList[i].FileSize;
								}
								else if (TargetList[i].isState == 1)
								{
										// Done files still count toward the total, matching
										// GetDownloaded, which also sums them.
										Size_Total += TargetList[i].FileSize;
								}
						}
						for (int i = 0; i < TargetList.Count; i++)
						{
								if (TargetList[i].isState == 0)
								{
										// Only the first pending file is started here. Each later
										// file is started from OnDownloadFileCompleted.
										TargetList[i].DownloadFileCompleted += OnDownloadFileCompleted;
										TargetList[i].Download();
										State = 4;
										break;
								}
						}
				}
				public void Cancel()
				{
						if (State == 4)
						{
								// State leaves 4 before the cancel, so OnDownloadFileCompleted
								// starts no further file.
								State = 3;
								for (int i = 0; i < TargetList.Count; i++)
								{
										if (TargetList[i].isState == 4) // ダウンロード中
										{
												TargetList[i].CancelDownload();
										}
								}
						}
				}
				public long GetDownloaded()
				{
						Size_Now = 0;
						for (int i = 0; i < TargetList.Count; i++)
						{
								// Error and cancelled files are left out, and their Downloaded is
								// also zeroed.
								if (TargetList[i].isState == 1 || TargetList[i].isState == 4)
								{
										Size_Now += TargetList[i].Downloaded;
								}
						}
						return Size_Now;
				}
				/// <summary>
				/// Raised after each file finishes. The next pending file starts only if no file is
				/// in error or still downloading and not all are done.
				/// </summary>
				public void OnDownloadFileCompleted(Object sender, EventArgs e)
				{
						bool isDone = true;
						bool isError = false;
						bool isCancel = false;
						string strState = "";
						for (int i = 0; i < TargetList.Count; i++)
						{
								strState += TargetList[i].isState.ToString();
								if (TargetList[i].isState != 1)
								{
										if (TargetList[i].isState == 2) // Error
										{
												isError = true;
										}
										else if (TargetList[i].isState == 4) // ダウンロード中
										{
												isCancel = true;
										}
										isDone = false;
								}
						}
						if (State == 4 || State == 0)
						{
								if (!isError && !isDone && !isCancel)
								{
										for (int i = 0; i < TargetList.Count; i++)
										{
												if (TargetList[i].isState == 0)
												{
														TargetList[i].Downloaded = 0;
														TargetList[i].DownloadFileCompleted += OnDownloadFileCompleted;
														TargetList[i].Download();
														State = 4;
														break;
												}
										}
								}
						}
				}
				/// <summary>
				/// Polled for the overall result: 1 when every file is done (also for an empty
				/// list), 2 when any file failed, otherwise 4. exceptionName gets the last failed
				/// file's name, but SocketException wins if any failed file has it.
				/// </summary>
				public int IsDone(ref string exceptionName)
				{
						int ret = 4; // ダウンロード中（default用）
						bool isDone = true;
						bool isError = false;
						bool isSoketError = false;
						for (int i = 0; i < TargetList.Count; i++)
						{
								if (TargetList[i].isState != 1)
								{
										if (TargetList[i].isState == 2) // Error
										{
												exceptionName = TargetList[i].ExceptionName;
												if (exceptionName != null && exceptionName.Equals("SocketException"))
												{
														isSoketError = true;
												}
												isError = true;
										}
										isDone = false;
								}
						}
						if (isSoketError)
						{
								exceptionName = "SocketException";
						}
						if (isDone)
						{
								State = 1; // 完了
								ret = 1;
						}
						else if (isError)
						{
								State = 2; // 失敗
								ret = 2;
						}

						return ret;
				}
				public void RemoveDownloadFiles()
				{
						for (int i = 0; i < TargetList.Count; i++)
						{
								TargetList[i].DeleteFile();
						}
				}

		}
}
