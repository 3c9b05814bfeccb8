using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System.IO;
using System.Reflection;

namespace MelreVex.Wireless.Client
{
    /// <summary>
    /// Provides methods to helps unify Winform and WebApplication L and F
    /// </summary>
    public static class Web2GUIHelper
    {
        #region Start
        private static Image _simpleButtonBackground;
        /// <summary>
        /// The resource name follows the default namespace and folder, so renaming either breaks
        /// the lookup. Any exception here makes every later use of this class throw
        /// TypeInitializationException.
        /// </summary>
        static Web2GUIHelper()
        {
            string fileName = "MelreVex.Wireless.Client.Images.gradient.PNG";
            using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(fileName))
            using (Bitmap b = new Bitmap(s))
                _simpleButtonBackground = new Bitmap(b);
        }
        #endregion

        /// <summary>
        /// Applies to button all "Simple Button" WEB Style
        /// </summary>
        /// <param name="button">Button to apply style to</param>
        public static void MakeSimpleButton(UltraButton button)
        {
            if (button == null)
                throw new ArgumentNullException("button");

            button.Appearance.FontData.BoldAsString = "True";
            button.Appearance.FontData.Name = "Arial";
            button.Appearance.FontData.SizeInPoints = 11.5f;
            button.Appearance.ForeColor = Color.White;
            // One Bitmap instance is shared by every styled button; disposing it affects them all.
            button.Appearance.ImageBackground = _simpleButtonBackground;
            button.Appearance.TextHAlignAsString = "Right";
            button.ButtonStyle =  UIElementButtonStyle.WindowsXPCommandButton;
            button.Padding = new Size(5, 0);
            // The button never takes focus, so clicking it leaves focus on the current control.
            button.AcceptsFocus = false;
            button.UseHotTracking = DefaultableBoolean.False;
            button.UseOsThemes = DefaultableBoolean.False;
        }

        /// <summary>
        /// Applies to panel all blue WEB Styles (decorates Ultra widgets)
        /// </summary>
        /// <param name="panel">panel to apply styles to</param>
        public static void MakeBluePanel(UltraPanel panel)
        {
            if (panel == null)
                throw new ArgumentNullException("panel");

            // Vertical gradient from the darker top color to the lighter bottom color.
            panel.Appearance.BackColor = Color.FromArgb(70, 124, 158);  
            panel.Appearance.BackColor2 = Color.FromArgb(101, 158, 188);
            panel.Appearance.BackGradientStyle = GradientStyle.Vertical;           
        }

        /// <summary>
        /// Applies to lable all big white WEB Styles
        /// </summary>
        /// <param name="label">Label to apply styles to</param>
        public static void MakeBigWhiteLabel(UltraLabel label)
        {
            if (label == null)
                throw new ArgumentNullException("label");

            label.Appearance.FontData.Name = "Arial";
            label.Appearance.FontData.SizeInPoints = 25;
            label.Appearance.ForeColor = Color.White;
        }



    }
}
