/*
 * Builds the StandardTileData used to pin and refresh launcher tiles, applying the UseLiveTile
 * preference to the back content.
 */
using System;
using System.Windows;
using Microsoft.Phone.Shell;
using ShortcutTilesUpdateAgent.ShellTiles;
using System.IO.IsolatedStorage;


namespace ShortcutTilesUpdateAgent
{
    public static class ShellTileHelpersUI
    {

        public static void UnPinAll()
        {

        }

        public static StandardTileData TileDatatMaker(string tile, Uri backgroundImage, int count = 0, string backContent = null, string backTitle = null, Uri backBackgroundImage = null)
        {
            string content = "";
            // With live tiles off, BackContent stays empty whatever backContent was passed; with
            // them on, a null backContent is passed through as null.
            if (AppSettings.UseLiveTile) content = backContent;
            return new StandardTileData
            {
                BackgroundImage = backgroundImage,
                Title = tile,
                BackBackgroundImage = backBackgroundImage,
                BackContent = content,
                BackTitle = backTitle,
                Count = count
            };
        }

       
        
        public static void PinThingType(string type)
        {
        }

     

    }
}
