using System.Collections.Generic;
using UnityEngine;

//WWW is build in to unity, let's us read data from the web (we need this if we want to load AssetBundles server side)
//AssetBundles can be loaded both from the file system or through a webserver (web server is often used while developing)

public class LoadAssetBundle : MonoBehaviour
{
    //the URL of our AssetBundle
    //AssetBundle URLs should always start with "file://" when loaded from our local filesytem)
    //Note: AssetBundles have to be built for the correct platform (ex: textures are compressed differently on Windows, iOS or Android. 
    //So you can't simply use the Android AssetBundle to load on iOS as well)
    public string bundleURL;
    public WWW request;
    /// <summary>
    /// Never assigned here, so it stays 0; LoadFromCacheOrDownload uses it with the URL to decide
    /// whether the cached bundle is reused.
    /// </summary>
    int version;
    private List<IDownloadListener> downloadListeners;

    public LoadAssetBundle()
    {
        // Created in the constructor so listeners can register in their own Start before
        // LoadAssets runs.
        this.DownloadListeners = new List<IDownloadListener>();
    }

    public List<IDownloadListener> DownloadListeners
    {
        get
        {
            return downloadListeners;
        }

        set
        {
            downloadListeners = value;
        }
    }

    public void LoadAssets()
    {
        StartCoroutine(DownloadAndCache());
    }

    System.Collections.IEnumerator DownloadAndCache()
    {
        // wait until the caching system is ready
        while (!Caching.ready)
            yield return null;

        // Start a download of the given URL
        using (request = WWW.LoadFromCacheOrDownload(bundleURL, version)) //can optionally pass a version number to load

        {
            // Wait for download to complete
            yield return request;

            // Handle errors
            if (request.error != null)
            {
                // Throwing ends the coroutine, so listeners never get the finished event and no
                // level loads.
                throw new System.Exception("WWW download had an error:" + request.error);
            }

            AssetBundle bundle = request.assetBundle;
            bundle.LoadAll();

            TellListenersAboutDownloadFinished();
        }
    }

    private void TellListenersAboutProgress(float downloadPercentage)
    {
        foreach (IDownloadListener listener in DownloadListeners)
        {
            // Each listener gets its own DownloadInfo.
            DownloadInfo info = new DownloadInfo();
            info.CurrentPercentage = downloadPercentage;

            listener.OnDownloadProgress(info);
        }
    }

    private void TellListenersAboutDownloadFinished()
    {
        foreach (IDownloadListener listener in DownloadListeners)
        {
            DownloadInfo info = new DownloadInfo();
            // Listeners receive 100 here, while progress events carry request.progress from 0 to
            // 1.
            info.CurrentPercentage = 100;

            listener.OnDownloadFinished(info);
        }
    }

    void Update()
    {
        try
        {
            // Request stays null until the coroutine assigns it; the catch swallows that, so no
            // progress is sent before the download starts.
            TellListenersAboutProgress(request.progress);
        }
        catch
        {
        }
    }
}
