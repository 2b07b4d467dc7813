/*
 * Downloads a URL to a file in ranged chunks of up to MAX_BUFFER_SIZE bytes over one shared
 * HttpClient. DownloadFileAsync sets the counters and starts DownloadAsync without awaiting it.
 * Each loop pass requests the range from the current file length, appends what it reads and
 * reports the new length through DownloadProgressChanged. The loop ends when the length reaches
 * the expected size, on a CancelAsync stop, or on a bad status or exception. In each case
 * DownloadFileCompleted is raised once, with Cancelled or Error set.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace MapUpdater.common
{
		internal class HttpClientEx
    {
				public const long MAX_BUFFER_SIZE = 1048576;    // 1024 * 1024
				public const int FILE_FLAG_NO_BUFFERING = 0x20000000;

        /// <summary>
        /// Shared by every instance, so each chunk request is limited by this 10-second timeout.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient
        {
            Timeout = TimeSpan.FromSeconds(10)
        };
    private Task task;
				private bool dlStop;

				public long dlTotalSize;
				public long dlSize;
				private long resDlSize;
				private bool isCancelled;
				public EventHandler DownloadProgressChanged;
				public EventHandler DownloadFileCompleted;

				protected virtual void OnDownloadProgressChanged(HttpClientEventArgs e)
				{
						DownloadProgressChanged?.Invoke(this, e);
				}
				protected virtual void OnDownloadFileCompleted(HttpClientEventArgs e)
				{
						DownloadFileCompleted?.Invoke(this, e);
				}
				public void DownloadFileAsync(Uri uri, string outputFile, long fileSize)
				{
						// dlSize carries over from an earlier run on the same instance while the
						// file exists, so appending resumes at that length; a missing file
						// restarts from 0.
						if (!File.Exists(outputFile)) { dlSize = 0; }
						dlStop = false;
						isCancelled = false;
						dlTotalSize = fileSize;
            this.task = DownloadAsync(uri, outputFile);
				}

        private async Task DownloadAsync(Uri Url, string outputFile)
        {
            do
            {
                HttpRequestMessage httpRequestMessage = null;
                HttpResponseMessage httpResponseMessage = null;
                try
                {
                    if (dlTotalSize > dlSize)
                    {
                        long start = dlSize;
                        // RangeHeaderValue bounds are inclusive: with dlSize 0 the header asks for
                        // bytes 0-1048576, and the next pass starts at the new file length.
                        long end = dlSize + MAX_BUFFER_SIZE;

                        httpRequestMessage = new HttpRequestMessage(HttpMethod.Get, Url);
                        httpRequestMessage.Headers.Range = new RangeHeaderValue(start, end);
                        httpResponseMessage = await httpClient.SendAsync(httpRequestMessage, HttpCompletionOption.ResponseHeadersRead);

                        if (httpResponseMessage.StatusCode == HttpStatusCode.OK || httpResponseMessage.StatusCode == HttpStatusCode.PartialContent)
                        {
                            // A response without Content-Length makes .Value throw, which the
                            // catch reports as an error.
                            resDlSize = httpResponseMessage.Content.Headers.ContentLength.Value;
                            // Unbuffered and write-through.
                            FileOptions option = (FileOptions)FILE_FLAG_NO_BUFFERING | FileOptions.WriteThrough;
                            using (var httpContent = httpResponseMessage.Content)
                            using (var stream = await httpContent.ReadAsStreamAsync())
                            using (FileStream fileStream = new FileStream(outputFile, FileMode.Append, FileAccess.Write, FileShare.None, (int)MAX_BUFFER_SIZE, option))
                            {
                                // バッファサイズの設定
                                byte[] buffer = new byte[MAX_BUFFER_SIZE];

                                // バッファにファイルストリームを行う
                                int length = 0;
                                int readData = 0;
                                // Reads until the stream ends or the buffer is full, when the
                                // remaining count is 0 and Read returns 0.
                                do
                                {
                                    length = stream.Read(buffer, readData, buffer.Length - readData);
                                    readData += length;
                                } while (length > 0);
                                fileStream.Write(buffer, 0, buffer.Length);
                                // The whole buffer is written, as the unbuffered write needs a
                                // sector-aligned length, then its unread tail is cut off again.
                                fileStream.SetLength(fileStream.Length - buffer.Length + readData);
                                dlSize = fileStream.Length;
                                OnDownloadProgressChanged(new HttpClientEventArgs() { BytesReceived = dlSize });
                            }
                        }
                        else
                        {
                            OnDownloadFileCompleted(new HttpClientEventArgs() { Error = new Exception("サーバーレスポンス: " + httpResponseMessage.StatusCode.ToString()) });
                            return;
                        }
                    }
                    else
                    {
                        // Once the length reaches or passes the expected size, the file is set to
                        // exactly dlTotalSize and the loop ends after this pass.
                        dlStop = true;
                        using (FileStream fileStream = new FileStream(outputFile, FileMode.Open))
                        {
                            fileStream.SetLength(dlTotalSize);
                        }
                    }
                }
                catch (Exception ex)
                {
                    OnDownloadFileCompleted(new HttpClientEventArgs() { Error = ex });
                    return;
                }
                finally
                {
                    // Released on every path, so the connection goes back to the pool.
                    httpResponseMessage?.Dispose();
                    httpRequestMessage?.Dispose();
                }
            } while (!dlStop);
            // Reached only when the loop stops normally; Cancelled tells a CancelAsync stop apart
            // from a complete file.
            OnDownloadFileCompleted(new HttpClientEventArgs() { Cancelled = isCancelled });
        }

        private void StopDownload()
				{
						dlStop = true;
				}
				/// <summary>
				/// The stop flag is checked only between passes, so a chunk in progress is still
				/// written before completion is reported.
				/// </summary>
				public void CancelAsync()
				{
						this.isCancelled = true;
						StopDownload();
				}
		}
}
