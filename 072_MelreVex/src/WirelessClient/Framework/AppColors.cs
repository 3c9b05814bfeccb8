/*
 * Holds the application's seven display colors in one static array and hands them out through a
 * single shared instance reached via App.Colors. The static constructor fills the array through
 * the indexer. The date helpers ask DateUtils for a period code and add it to a fixed base: 1 for
 * text colors, 4 for background colors.
 */
using System.Drawing;
using WirelessClient.CommonLibrary;

namespace WirelessClient.Framework
{
    /// <summary>
    /// The private constructor means App is never instantiated; it only exposes the shared
    /// AppColors instance.
    /// </summary>
    public class App
    {
        private App()
        {
            
        }

        public static AppColors Colors
        {
            get { return AppColors.appColors; }
        }

    }
    public class AppColors
    {
        static internal AppColors appColors = new AppColors();
        /// <summary>
        /// Static, so the indexer on any instance and the static date helpers all read and write
        /// this one array.
        /// </summary>
        static private Color[] colors = new Color[7];
        
        private AppColors()
        {
        }
        /// <summary>
        /// Runs after the field initializers, so the array already exists when the indexer writes
        /// into it.
        /// </summary>
        static AppColors()
        {
            appColors[ColorIndex.None] = Color.Transparent;
            appColors[ColorIndex.NotInEffectBk] = Color.Honeydew;
            appColors[ColorIndex.InEffectBk] = Color.AliceBlue;
            appColors[ColorIndex.ExpiredBk] = Color.LavenderBlush;

            appColors[ColorIndex.NotInEffect] = Color.DarkGreen;
            appColors[ColorIndex.InEffect] = Color.Blue;
            appColors[ColorIndex.Expired] = Color.Red;
        }
        public Color this[ColorIndex index]
        {
            // The enum is cast straight to an array slot, so a value outside 0–6 throws
            // IndexOutOfRangeException.
            get { return colors[(int)index]; }
            set { colors[(int)index] = value; }
        }

        public static Color GetDateBkColor(System.DateTime date, object beginDate_, object endDate_)
        {
            // A period code of 0 reads slot 4 and a code of 2 reads slot 6; a code above 2
            // overruns the array.
            return colors[4 + (int)DateUtils.GetPeriodCode(date, beginDate_, endDate_)];
        }
        public static Color GetDateBkColor(System.DateTime date, System.DateTime beginDate_, System.DateTime endDate_)
        {
            return colors[4 + (int)DateUtils.GetPeriodCode(date, beginDate_, endDate_)];
        }
        public static Color GetDateColor(System.DateTime date, object beginDate_, object endDate_)
        {
            return colors[1 + (int)DateUtils.GetPeriodCode(date, beginDate_, endDate_)];
        }
        public static Color GetDateColor(System.DateTime date, System.DateTime beginDate, System.DateTime endDate)
        {
            return colors[1 + (int)DateUtils.GetPeriodCode(date, beginDate, endDate)];
        }
    }
}
