/*
 * Caches map tile bitmaps keyed by zoom and tile coordinates, and fetches missing ones from the
 * OpenStreetMap tile server. GetTile answers from the cache, or returns null and starts a
 * background thread for that tile. Only one download runs at a time, tracked by mDownloadTile.
 * When the thread stores its result, NewDataAvailable fires so the caller can ask again.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Globalization;

namespace csmapcontrol
{
    public class TileManager
    {
        public delegate void NewDataAvailableHandler();
        public event NewDataAvailableHandler NewDataAvailable;

        private string mDownloadTile = null;
        /// <summary>
        /// A null value marks a tile whose download failed. Locking on this dictionary keeps
        /// callers and the download thread from changing it at once.
        /// </summary>
        private Dictionary<string, Bitmap> mTiles;

        public TileManager()
        {
            mTiles = new Dictionary<string, Bitmap>();
        }

        public void EmptyCache()
        {
            lock (mTiles)
            {
                foreach (string t in mTiles.Keys)
                {
                    if (mTiles[t] != null)
                        mTiles[t].Dispose();
                }
                mTiles.Clear();
            }
        }

        public Image GetTile(int x, int y, int zoom)
        {
            lock (mTiles)
            {
                // For zoom 3, x 4, y 2 the key is "3,4,2", which Download splits back into the URL
                // path.
                string  s = zoom.ToString(CultureInfo.InvariantCulture) + ',' + x.ToString(CultureInfo.InvariantCulture) + ',' + y.ToString(CultureInfo.InvariantCulture);
                if (mTiles.ContainsKey(s))
                {
                    return mTiles[s];
                }
                else
                {
                    // A miss while another tile is downloading starts nothing and is not queued.
                    // That tile is only fetched on a later call.
                    if (mDownloadTile == null)
                    {
                        mDownloadTile = s;
                        Thread thread = new Thread(this.Download);
                        thread.Start();
                    }
                    return null;
                }
            }
        }

        private void Download()
        {
            try
            {
                string[] s = mDownloadTile.Split(',');
                string uri = "http://tile.openstreetmap.org/" + s[0] + "/" + s[1] + "/" + s[2] + ".png";
                WebClient wc = new WebClient();
                Stream data = wc.OpenRead(uri);
                Bitmap bitmap;
                // Copying into a second bitmap lets the stream be closed afterward.
                using (Bitmap source = new Bitmap(data))
                    bitmap = new Bitmap(source);
                data.Flush();
                data.Close();

                lock (mTiles)
                {
                    mTiles[mDownloadTile] = bitmap;
                }

                if (NewDataAvailable != null)
                    NewDataAvailable();
            }
            catch (Exception)
            {
                lock (mTiles)
                {
                    mTiles[mDownloadTile] = null;
                }

                if (NewDataAvailable != null)
                    NewDataAvailable();
            }
            finally
            {
                // Clearing the key lets the next cache miss start a new download.
                mDownloadTile = null;
            }
        }
    }
}
