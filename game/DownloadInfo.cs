/// <summary>
/// Holds how far a download has got, as a percentage, for listener callbacks.
/// </summary>
public class DownloadInfo
{
    public float CurrentPercentage { get; set; }
}
