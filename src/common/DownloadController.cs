/*
 * Downloads a list of files one after another and tracks their combined progress. Start resets
 * failed or cancelled files, sums the sizes of pending and finished files, and starts the first
 * pending file. Each file's completion event then calls OnDownloadFileCompleted, which starts the
 * next pending file only while nothing is downloading and no file has failed. The caller polls
 * GetDownloaded for the byte count and IsDone for the outcome. Cancel ends the chain, because the
 * completion handler starts nothing once State is cancelled.
 */
using System;
using System.Collections.Generic;

namespace MapUpdater.common
{
		internal class DownloadController  // ダウンロード制御
		{
				/// <summary>
				/// Set by Start to the sum of FileSize over pending and finished files; a file
				/// still downloading at that moment is not counted.
				/// </summary>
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
						State = DownloadFile.STATE_NONE;
						//  合計サイズとキャンセル中の復帰
						for (int i = 0; i < TargetList.Count; i++)
						{
								if (TargetList[i].isState == DownloadFile.STATE_ERROR || TargetList[i].isState == DownloadFile.STATE_CANCEL) // エラー・キャンセル
								{
										TargetList[i].isState = DownloadFile.STATE_NONE;
								}
								// Example: files of 100 (pending), 200 (done) and 50 (error)
								// bytes. The error file becomes pending first, so Size_Total = 100
								// + 200 + 50 = 350.
								if (TargetList[i].isState == DownloadFile.STATE_NONE)
								{
										TargetList[i].Downloaded = 0;
										Size_Total += TargetList[i].FileSize;
								}
								else if (TargetList[i].isState == DownloadFile.STATE_DONE)
								{
										Size_Total += TargetList[i].FileSize;
								}
						}
						// Only the first pending file is started; the rest wait for completion
						// events, so this call starts at most one download.
						for (int i = 0; i < TargetList.Count; i++)
						{
								if (TargetList[i].isState == DownloadFile.STATE_NONE)
								{
										TargetList[i].DownloadFileCompleted += OnDownloadFileCompleted;
										TargetList[i].Download();
										State = DownloadFile.STATE_DOWNLOAD;
										break;
								}
						}
				}
				public void Cancel()
				{
						if (State == DownloadFile.STATE_DOWNLOAD)
						{
								State = DownloadFile.STATE_CANCEL;
								for (int i = 0; i < TargetList.Count; i++)
								{
										if (TargetList[i].isState == DownloadFile.STATE_DOWNLOAD) // ダウンロード中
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
								if (TargetList[i].isState == DownloadFile.STATE_DONE || TargetList[i].isState == DownloadFile.STATE_DOWNLOAD)
								{
										Size_Now += TargetList[i].Downloaded;
								}
						}
						return Size_Now;
				}
				public void OnDownloadFileCompleted(Object sender, EventArgs e)
				{
						bool isDone = true;
						bool isError = false;
						bool isDownloading = false;
						string strState = "";
						for (int i = 0; i < TargetList.Count; i++)
						{
								strState += TargetList[i].isState.ToString();
								if (TargetList[i].isState != DownloadFile.STATE_DONE)
								{
										if (TargetList[i].isState == DownloadFile.STATE_ERROR) // Error
										{
												isError = true;
										}
										else if (TargetList[i].isState == DownloadFile.STATE_DOWNLOAD) // ダウンロード中
										{
												isDownloading = true;
										}
										isDone = false;
								}
						}
						// A cancelled, failed or done batch starts nothing more here, and an error
						// in any file halts the chain with the remaining files left pending.
						if (State == DownloadFile.STATE_DOWNLOAD || State == DownloadFile.STATE_NONE)
						{
								if (!isError && !isDone && !isDownloading)
								{
										for (int i = 0; i < TargetList.Count; i++)
										{
												if (TargetList[i].isState == DownloadFile.STATE_NONE)
												{
														TargetList[i].Downloaded = 0;
														TargetList[i].DownloadFileCompleted += OnDownloadFileCompleted;
														TargetList[i].Download();
														State = DownloadFile.STATE_DOWNLOAD;
														break;
												}
										}
								}
						}
				}
				/// <summary>
				/// Returns STATE_DONE when every file is done (also for an empty list), STATE_ERROR
				/// when any file failed, and otherwise STATE_DOWNLOAD; State is updated to match in
				/// the first two cases.
				/// </summary>
				public int IsDone(ref string exceptionName)
				{
						int ret = DownloadFile.STATE_DOWNLOAD; // ダウンロード中（default用）
						bool isDone = true;
						bool isError = false;
						bool isSocketError = false;
						for (int i = 0; i < TargetList.Count; i++)
						{
								if (TargetList[i].isState != DownloadFile.STATE_DONE)
								{
										if (TargetList[i].isState == DownloadFile.STATE_ERROR) // Error
										{
												exceptionName = TargetList[i].ExceptionName;
												if (exceptionName != null && exceptionName.Equals("SocketException"))
												{
														isSocketError = true;
												}
												isError = true;
										}
										isDone = false;
								}
						}
						// exceptionName otherwise holds the last failed file's name, and it is
						// left untouched when no file failed; a SocketException in any file takes
						// precedence.
						if (isSocketError)
						{
								exceptionName = "SocketException";
						}
						if (isDone)
						{
								State = DownloadFile.STATE_DONE; // 完了
								ret = DownloadFile.STATE_DONE;
						}
						else if (isError)
						{
								State = DownloadFile.STATE_ERROR; // 失敗
								ret = DownloadFile.STATE_ERROR;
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
