/*
 * Checks whether the server has a newer build than the one recorded in the registry and, if so,
 * downloads it asynchronously into a folder on the desktop while showing progress. When the
 * download completes, it either launches a setup program or copies helper files with the Windows
 * Shell. A single WebClient is shared by every request, and its QueryString is cleared and
 * refilled before each one. downloadButton_Click must set latestFileBuildNumber before the
 * download starts, because the completion callback writes that value to the registry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Shell32;

namespace ElviRen
{
    public partial class DownloadForm : Form
    {
        /// <summary>
        /// Filled by downloadButton_Click before any download starts, then recorded in the registry
        /// by DownloadFileCallback2.
        /// </summary>
        int latestFileBuildNumber = 0;
        int latestBigfixBuildNumber = 0;
        /// <summary>
        /// Serves both the synchronous lookups and the async download, and is disposed along with
        /// the form.
        /// </summary>
        WebClient client = new WebClient();
        /// <summary>
        /// Set when the form closes, so the completion callback skips the message, the registry
        /// write and the install.
        /// </summary>
        bool cancel = false;
        long previousBytesReceived = 0;

        /// <summary>
        /// Registry value name used both to read and to record the installed build number.
        /// </summary>
        string oldestBigfixField = "oldestBigfixField";

        public DownloadForm()
        {
            this.cancel = false;
            this.previousBytesReceived = 0;

            InitializeComponent();
        }

        /// <summary>
        /// Sends the os and bit model as service parameters, strips the span and br wrapper markup
        /// from the reply, and parses the remaining text as a Uri.
        /// </summary>
        private Uri getWebFileNameUri(string os, string bitModel, params KeyValuePair<string, string>[] postData)
        {
            string responseString = "";

            try
            {
                Uri addr = new Uri("http://updates.example:8031/API/ElviRen_CheckForDownload.php");
                client.QueryString.Clear();
                client.QueryString.Add("service", os);
                client.QueryString.Add("service_version", bitModel);
                byte[] resultBytes = client.DownloadData(addr);
                string responseStr = Encoding.UTF8.GetString(resultBytes);
                responseStr = responseStr.Replace("<span id=\"getHelperDownloadPathURLResponse\">", "");
                responseStr = responseStr.Replace("</span>", "");
                responseStr = responseStr.Replace("<br />", "");
                responseString = responseStr;
            }
            catch
            {
                // Any failure in the request leaves the response empty.
                responseString = "";
            }

            Uri resultUri = new Uri(responseString);
            return resultUri;
        }

        /// <summary>
        /// Queries the same endpoint with service "build" and removes the wrapper tags, so a body
        /// like &lt;span id="getHelperDownloadPathURLResponse"&gt;42&lt;/span&gt;&lt;br /&gt;
        /// yields 42; a non-numeric body makes Convert.ToInt32 throw to downloadButton_Click.
        /// </summary>
        private int getLatestFileBuildNumber()
        {
            Uri addr = new Uri("http://updates.example:8031/API/ElviRen_CheckForDownload.php");
            client.QueryString.Clear();
            client.QueryString.Add("service", "build");
            client.QueryString.Add("service_version", "");
            byte[] resultBytes = client.DownloadData(addr);
            string resultStr = Encoding.UTF8.GetString(resultBytes);
            resultStr = resultStr.Replace("<span id=\"getHelperDownloadPathURLResponse\">", "");
            resultStr = resultStr.Replace("</span>", "");
            resultStr = resultStr.Replace("<br />", "");

            return Convert.ToInt32(resultStr);
        }

        private int getLatestBigfixBuildNumber()
        {
            try
            {
                // If the value is missing or not numeric, the catch falls back to a number from
                // embedded data.
                return Convert.ToInt32(WizardDriver.GetRegistry(oldestBigfixField));
            }
            catch
            {
                return App.EmbeddedDataReader.ReadInt32(2852);
            }
        }

        /// <summary>
        /// Runs once the async download ends, whether it succeeded, failed or was cancelled.
        /// </summary>
        public void DownloadFileCallback2(Object sender, AsyncCompletedEventArgs e)
        {
            // A failed download is shown, and neither the registry nor the install is touched.
            if (!this.cancel && e.Error != null)
                MessageBox.Show(e.Error.Message);
            else if (!this.cancel)
            {
                Application.DoEvents();
                Thread.Sleep(1000);

                // Records the new build first, so the next check compares against it whichever
                // branch follows.
                WizardDriver.SetRegistry(oldestBigfixField, latestFileBuildNumber.ToString());
                if (File.Exists("C:\\Program Files\\ElviRen\\" + C9Helper.Setup))
                {
                    System.Diagnostics.Process.Start("C:\\Program Files\\ElviRen\\" + C9Helper.Setup);
                    Application.Exit();
                }
                else
                {
                    // Copy all contents of the new helper to the bigfixHelper directory (but creating all of the same subfolders as necessary, etc.)
                    copyHelperFilesToBigfixFolder();


                }
            }

            // Reached on every path, so the dialog returns OK after success, failure or
            // cancellation alike.
            this.DialogResult = DialogResult.OK;
        }

        public void DownloadProgressCallback(Object sender, DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs from 0 to 100, matching the bar's default range.
            progressBar.Value = e.ProgressPercentage;

            label2.Text = e.BytesReceived.ToString() + " MB downloaded";
            label2.Refresh();
        }

        /// <summary>
        /// Creates the folder if needed, deletes any earlier file of the same name inside it,
        /// starts the download and returns the target path at once, before the file is complete.
        /// </summary>
        private string getLatestFileClientFolder()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\ElviRenTransferFolder";
            Uri downloadUri;

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            path = path + "\\ElviRenTransferFolder";
            
            // Clean up
            if (File.Exists(path))
            {
                File.Delete(path);
                Thread.Sleep(1000);
            }

            downloadUri = new Uri("http://updates.example:8031/API/ElviRen_CheckForDownload.php");

            client.QueryString.Clear();
            client.QueryString.Add("service", "build");
            client.QueryString.Add("service_version", "");

            // The handlers are attached before DownloadFileAsync, so no progress or completion
            // event can arrive without one.
            client.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadFileCallback2);
            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressCallback);
            client.DownloadFileAsync(downloadUri, path);

            return path;
        }

        /// <summary>
        /// Copies every item in the setup folder under My Documents into the folder recorded in the
        /// registry under Path_bigfixHelperFolder, using Shell folder objects.
        /// </summary>
        private void copyHelperFilesToBigfixFolder()
        {            
            Application.DoEvents();

            string sourcePath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + C9Helper.SetupRelativePath;
            string destPath = WizardDriver.GetRegistry("Path_bigfixHelperFolder");

            var app = new Shell32.ShellClass();
            var srcFolder = app.NameSpace(sourcePath);
            var destFolder = app.NameSpace(destPath);
            var srcFiles = srcFolder.Items();

            destFolder.CopyHere(srcFiles, 16); // 16 answers yes to all, overwriting existing files

            Thread.Sleep(3000);
        }

        /// <summary>
        /// Only a strictly newer remote build starts a download: remote 42 against recorded 41
        /// downloads, while 42 against 42 shows the message.
        /// </summary>
        private void downloadButton_Click(object sender, EventArgs e)
        {
            latestFileBuildNumber = getLatestFileBuildNumber();
            latestBigfixBuildNumber = getLatestBigfixBuildNumber();

            if (latestFileBuildNumber > latestBigfixBuildNumber)
                getLatestFileClientFolder();
            else
                MessageBox.Show("The installed build is current.");
        }

        /// <summary>
        /// Cancels any download in progress and flags the close, so the completion callback that
        /// follows only sets the dialog result.
        /// </summary>
        private void DownloadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            client.CancelAsync();
            this.cancel = true;
        }

    }
}
