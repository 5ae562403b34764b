/// <summary>
/// Callbacks that receive a DownloadInfo while a download progresses and when it finishes.
/// </summary>
public interface IDownloadListener
{
    void OnDownloadFinished(DownloadInfo downloadInfo);

    void OnDownloadProgress(DownloadInfo downloadInfo);
}
