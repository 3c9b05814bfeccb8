/*
 * Background settings for a widget screen: two colours, a gradient or a hatch mode with a flag
 * choosing between them, plus apply and save calls.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ValnoLia.Client.Widgets.Core.Controls
{
    internal interface IWidgetScreen
    {
        Color Color1 { set; get; }

        Color Color2 { set; get; }

        LinearGradientMode GradientMode { set; get; }
        HatchStyle HatchMode { set; get; }
        bool IsHatch { set; get; }

        void ApplySettings();

        void SaveScreenSettings();
    }
}
