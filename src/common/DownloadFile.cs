/*
 * Downloads one file through an HttpClientEx and checks the result against the expected size and
 * MD5 hash. The client's progress events update Downloaded, and its completion event ends in
 * DownloadClient_DownloadFileCompleted. That handler sets isState to done, error or cancel and
 * deletes the file on failure or cancellation. It then always raises DownloadFileCompleted for the
 * owner.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace MapUpdater.common
{
    /// <summary>
    /// Carries a chunk's running byte total, or on completion whether the download was cancelled
    /// and any exception.
    /// </summary>
    internal class HttpClientEventArgs : System.EventArgs
    {
        public long BytesReceived { get; set; }
        public bool Cancelled { get; set; }
        public System.Exception Error { get; set; }
    }
		internal class DownloadFile //単一ダウンロードファイル
		{
				private readonly Uri URL;
				public string OutputFile;
				public readonly long FileSize;
				private readonly string MD5;
				public long Downloaded;
				public int isState;
				public event EventHandler DownloadFileCompleted;

				public string ExceptionName;
				public HttpClientEx downloadClient;
				// State
				public const int STATE_NONE = 0;
				public const int STATE_DONE = 1;
				public const int STATE_ERROR = 2;
				public const int STATE_CANCEL = 3;
				public const int STATE_DOWNLOAD = 4;

				public DownloadFile(Uri url, string outputFile, long size, string md5)
				{
						URL = url;
						OutputFile = outputFile;
						FileSize = size;
						MD5 = md5.ToUpper();
						Downloaded = 0;
				}

				public void Download()
				{
						if (downloadClient == null)
						{
								// The client is created on the first call only, so a later call
								// reuses it together with its byte count.
								downloadClient = new HttpClientEx();
								downloadClient.DownloadProgressChanged += DownloadClient_DownloadProgressChanged;
								downloadClient.DownloadFileCompleted += DownloadClient_DownloadFileCompleted;
						}
						// Set before the start: a short file can finish on another thread before
						// DownloadFileAsync returns, and its done or error state must not be
						// overwritten afterwards.
						isState = STATE_DOWNLOAD;
						downloadClient.DownloadFileAsync(URL, OutputFile, FileSize);
				}
				private void DownloadClient_DownloadProgressChanged(object sender, EventArgs e)
				{
						Downloaded = ((HttpClientEventArgs)e).BytesReceived;
				}

        private void DownloadClient_DownloadFileCompleted(object sender, EventArgs e)
        {
            FileStream outFile = null;
            MD5CryptoServiceProvider md5_cs = null;
            try
            {
                var h = (HttpClientEventArgs)e;
                // A cancelled download is deleted only if isState is still STATE_CANCEL; the event
                // in finally is raised on this return too.
                if (h.Cancelled)
                {
                    // isState は CancelDownload() で STATE_CANCEL に設定済み
                    if (isState == STATE_CANCEL)
                    {
                        Downloaded = 0;
                        DeleteFile();
                    }
                    return;
                }
                if (h.Error != null)
                {
                    isState = STATE_ERROR;
                    Downloaded = 0;
                    ExceptionName = GetExceptionType(h.Error);
                    DeleteFile();
                    return;
                }

                // Done is set first and lowered to error by the checks below; a failing open or
                // hash lands in the catch as an error.
                isState = STATE_DONE;
                FileInfo fileInfo = new FileInfo(OutputFile);
                outFile = new FileStream(OutputFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                md5_cs = new MD5CryptoServiceProvider();
                // The hash bytes become an upper-case hex string without dashes, e.g. bytes 0A 1B
                // give "0A1B", comparable with the stored MD5.
                string hash = BitConverter.ToString(md5_cs.ComputeHash(outFile)).Replace("-", string.Empty);
                if (FileSize != outFile.Length) { isState = STATE_ERROR; Downloaded = 0; }
                if (string.Compare(MD5, hash, true) != 0) { isState = STATE_ERROR; Downloaded = 0; }
            }
            catch (System.Exception)
            {
                isState = STATE_ERROR;
            }
            finally
            {
                if (md5_cs != null) { md5_cs.Clear(); md5_cs = null; }
                if (outFile != null) { outFile.Close(); outFile = null; }
                if (isState == STATE_ERROR) { DeleteFile(); }
                DownloadFileCompleted?.Invoke(this, EventArgs.Empty);
            }
        }
				public void DeleteFile()
				{
						try
						{
								FileInfo fileInfo = new FileInfo(this.OutputFile);
								if (fileInfo.Exists)            //ファイルが存在しているか
								{
										if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
										{
												fileInfo.Attributes = FileAttributes.Normal;
										}
										fileInfo.Delete();
								}
						}
						catch (System.Exception)
						{
						}
				}
				/// <summary>
				/// Walks the inner exception chain until a SocketException or the innermost
				/// exception is reached, so an outer exception wrapping a SocketException yields
				/// "SocketException"; null gives an empty string.
				/// </summary>
				private string GetExceptionType(System.Exception ex)
				{
						string exname = "";
						if (ex != null)
						{
								exname = ex.GetType().Name;
								if (!exname.Equals("SocketException"))
								{
										if (ex.InnerException != null)
										{
												exname = GetExceptionType(ex.InnerException);
										}
								}
						}
						return exname;
				}
				public void CancelDownload()
				{
						if (downloadClient != null)
						{
								// The client stops only after its current chunk, and the
								// completion handler deletes the file only if isState is
								// STATE_CANCEL by then.
								downloadClient.CancelAsync();
								isState = STATE_CANCEL;
						}
				}
		}
}
