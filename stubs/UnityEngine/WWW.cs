// Stand-in for UnityEngine's WWW, AssetBundle and Caching: file:// URLs are read for real, a part each frame; there is no network.
using System;
using System.IO;

namespace UnityEngine
{
    public sealed class WWW : IDisposable
    {
        readonly FileStream stream;
        readonly MemoryStream read = new MemoryStream();

        public string error { get; private set; }
        public AssetBundle assetBundle { get; private set; }
        public bool isDone { get; private set; }
        public float progress => isDone ? 1 : (float)read.Length / stream.Length;

        WWW(string url)
        {
            string path = url.StartsWith("file://") ? url.Substring("file://".Length) : null;
            if (path == null || !File.Exists(path))
            {
                error = path == null ? "Cannot connect to destination host: " + url : "Couldn't open file " + path;
                isDone = true;
                return;
            }
            stream = File.OpenRead(path);
        }

        public static WWW LoadFromCacheOrDownload(string url, int version) => new WWW(url);

        internal bool Tick()
        {
            if (!isDone)
            {
                var part = new byte[stream.Length / 10 + 1];
                read.Write(part, 0, stream.Read(part, 0, part.Length));
                if (read.Length == stream.Length)
                {
                    isDone = true;
                    assetBundle = new AssetBundle { bytes = read.ToArray() };
                }
            }
            return isDone;
        }

        public void Dispose() => stream?.Dispose();
    }

    public sealed class AssetBundle : Object
    {
        internal byte[] bytes;

        /// <summary>
        /// Returns no assets, unlike Unity, which returns the bundle's contents.
        /// </summary>
        public Object[] LoadAll()
        {
            Console.WriteLine("AssetBundle loads " + bytes.Length + " bytes of assets");
            return new Object[0];
        }
    }

    public static class Caching
    {
        public static bool ready => true;
    }
}
