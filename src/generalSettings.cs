/*
 * Holds static per-place settings in lists indexed by a place number: a data file path, an order
 * email address and a display color. Lookups read one list by index and turn any exception into a
 * fallback value rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace StockCommander
{
    public static class generalSettings
    {
        public static int nbrFourn = 50;
        /// <summary>
        /// Index 0 is empty, so place numbers start at 1; for example, place 3 gives
        /// data\jodoigne.dat. The email list uses the same indices.
        /// </summary>
        public static List<string> listFilename = new List<string> { "", "data\\incourt.dat", "data\\burgerone.dat", "data\\jodoigne.dat", "data\\traiteur.dat", "data\\dinant.dat", "data\\marcinelle.dat", "data\\lodelinsart.dat", "data\\hensies.dat", "data\\airport.dat" };
        public static List<string> listEmails = new List<string> { "", "BBF.commandes@orders.example", "ESF.commandes@orders.example", "FNC.commandes@orders.example", "TRT.commandes@orders.example", "DIN.commandes@orders.example", "MAR.commandes@orders.example", "LOD.commandes@orders.example", "HEN.commandes@orders.example", "AIR.commandes@orders.example" };
        /// <summary>
        /// This list has one more entry than the other two lists, so place 10 gets a color but an
        /// empty file name and email.
        /// </summary>
        public static List<Color> listColorMain = new List<Color> { Color.White, Color.MediumAquamarine, Color.DarkOrange, Color.Thistle, Color.LightGreen, Color.AliceBlue, Color.LightGoldenrodYellow, Color.LightSalmon, Color.Crimson, Color.Azure, Color.Chocolate };
        public static Color alternateColor = Color.LightGray;

        /// <summary>
        /// Returns the shared list itself, so changes made by a caller affect every later lookup.
        /// </summary>
        public static List<string> GetlistFilename()
        {
            return generalSettings.listFilename;
        }

        public static Color GetMainColorForPlace(int place)
        {
            try
            {
                // An out-of-range place such as -1 or 11 makes ElementAt throw, which returns
                // LightPink.
                return generalSettings.listColorMain.ElementAt(place);
            }
            catch (Exception)
            {
                return Color.LightPink;
            }
        }

        public static string GetFileNameForPlace(int place)
        {
            try
            {
                return generalSettings.listFilename.ElementAt(place);
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string GetEmailAddressForPOSID(int place)
        {
            try
            {
                return generalSettings.listEmails.ElementAt(place);
            }
            catch (Exception)
            {
                return "";
            }
        }

        internal static string GetEmailPassword()
        {
            return "<EMAIL_PASSWORD>";
        }
    }
}
