using UnityEngine;
using UnityEngine.UI;

public class AssetBundleManager : MonoBehaviour, IDownloadListener
{
    //assign an assetbundle loader that will load our bundles
    public LoadAssetBundle loader;

    //assign the level name that should be loaded once downloading is done
    public string LevelToLoad;

    public Slider loadingBar;
    public Text status;

    // Use this for initialization
    void Start()
    {
        //important: assign this class so the loader can send progress and finish events to this class
        loader.DownloadListeners.Add(this);

        //start downloading assets
        loader.LoadAssets();
    }

    // This gets called when the downloading of the AssetBundle is finished
    void IDownloadListener.OnDownloadFinished(DownloadInfo downloadInfo)
    {
        // Runs once every asset in the bundle has been loaded.
        Application.LoadLevel(LevelToLoad);
    }

    // This gets called to inform about the progress of how many percent the AssetBundle already downloaded 
    void IDownloadListener.OnDownloadProgress(DownloadInfo downloadInfo)
    {
        // Errors from an unassigned loadingBar or status are swallowed, so the download still
        // runs.
        try {
            loadingBar.value = downloadInfo.CurrentPercentage;
            // CurrentPercentage arrives in the 0 to 1 range here, so 0.347 shows as "Loading:
            // 35%".
            status.text = "Loading: " + Mathf.Round(downloadInfo.CurrentPercentage * 100) + "%";
        } catch { }
    }
}
