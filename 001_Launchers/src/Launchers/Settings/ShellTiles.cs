/*
 * Finds, updates, creates and deletes the app's pinned Start tiles through ShellTile.ActiveTiles,
 * matching tiles by their navigation URI. Update only touches a tile that is already pinned, which
 * lets callers refresh a fixed list of tiles without checking each one first.
 */
using System;
using System.Linq;
using System.Windows;
using Microsoft.Phone.Shell;

namespace ShortcutTilesUpdateAgent.ShellTiles
{
    public static class ShellTileHelpersCore
    {
        /// <summary>
        /// Checks if the app is pinned to the start screen
        /// </summary>
        /// <param name="uri">Uri of the app</param>
        /// <returns>Whether or not the app is pinned to the start screen</returns>
        public static bool IsPinned(Uri uri)
        {
            ShellTile tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri == uri);
            return !(tile == null);
        }

        public static bool IsPinned(string uniqueId)
        {
            // Substring match on the URI text, so any tile whose navigation URI contains uniqueId
            // counts, even where that text is only part of a longer value.
            ShellTile tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains(uniqueId));
            return !(tile == null);
        }

        public static void Update(Uri uri, ShellTileData newData)
        {
            // The same lookup is repeated below; the null check there covers a tile removed
            // between the two scans.
            if (IsPinned(uri) == false) 
                return;
            ShellTile myTile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri == uri);
            if (myTile !=null)
            {
                myTile.Update(newData);
            }
        }

        public static void Pin(Uri uri, ShellTileData initialData)
        {
            // Creates a tile whose URI must later be passed unchanged to Update or UnPin, because
            // those methods look the tile up by an exact URI match.
            ShellTile.Create(uri, initialData);
        }

        public static void UnPin(Uri uri)
        {
            ShellTile myTile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri == uri);
            if (myTile != null)
            {
                myTile.Delete();
            }
        }

     



    }
}
