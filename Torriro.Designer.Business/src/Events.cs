/*
 * Declares delegate types for download completion and progress, file replacement, install
 * completion and form-launch events, each taking a sender and its own event-args type.
 */
namespace Torriro.Designer.Business
{
    public delegate void DownloadCompleteEventHandler(object sender, DownloadCompleteEventArgs e);
    public delegate void DownloadProgressEventHandler(object sender, DownloadProgressEventArgs e);
    public delegate void FileReplaceEventHandler(object sender, FileReplaceEventArgs e);
    public delegate void InstallCompleteEventHandler(object sender, InstallCompleteEventArgs e);
    public delegate void LaunchFormEventHandler(object sender, LaunchFormEventArgs e);
}
