/*
 * Paints a control's background from an AppearanceData as a solid fill, a hatch pattern, or a
 * linear, path or glass-style gradient, clipped to an invalid rectangle. DrawBackColor is the
 * entry point. It resolves the alpha level with GetAlphaLevel and applies it to both back colours
 * with GetAlphaBlendColor. It then uses GetImageBackgroundRect to anchor hatch and gradient
 * origins to the element, client area, container or form. An optional IDrawCache supplies display
 * colours and brushes, and brushes taken from it are not disposed, while brushes created here are.
 * Styles that combine a plain gradient with glass take a second pass that paints a translucent
 * white glass highlight over the first.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace MelreVex.Wireless.Client.Sales
{
    internal static class GradientHelper
    {
        /// <summary>
        /// Returns the alphb ble level to use for blending the specified color
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="alpha"></param>
        /// <param name="alphaLevel"></param>
        /// <returns></returns>
        public static short GetAlphaLevel(AlphaBlendMode mode, Alpha alpha, short alphaLevel)
        {
            // Opaque and Transparent override every other input; any other Alpha value falls
            // through to the mode and level checks.
            switch (alpha)
            {
                case Alpha.Opaque:
                    return 255;
                case Alpha.Transparent:
                    return 0;
                default:
                    // Only a mode that is neither Optimized nor Disabled lets the stored level
                    // through, and only when it is positive; every other path ends at 255, fully
                    // opaque.
                    if (mode != AlphaBlendMode.Optimized)
                    {
                        if (mode == AlphaBlendMode.Disabled)
                            return 255;

                        // A level of 0 or below counts as unset, so alphaLevel 128 yields 128 but
                        // 0 or -5 yields 255.
                        if (alphaLevel > 0)
                            return alphaLevel;
                    }

                    return 255;
            }
        }

        /// <summary>
        /// Returns a color blended over the current theme 
        /// </summary>
        /// <param name="color"></param>
        /// <param name="alphaLevel"></param>
        /// <returns></returns>
        /// 
        public static Color GetAlphaBlendColor(Color color, short alphaLevel)
        {
            // An empty colour is passed back as is, so later IsEmpty checks in DrawBackColor still
            // see it. Worked example for the final scaling branch: A = 128 with level 128 gives
            // 128 × 128 / 255 ≈ 64.25, truncated to 64.
            if (color.IsEmpty)
                return color;

            // No alphablend, so return transparent
            if (alphaLevel == 0)
                return Color.FromArgb(0, color);

            // Opaque or fully transparent color can be returned unchanged
            if (alphaLevel == 255 || color.A == 0)
                return color;

            // If color is opaque then use byte alphaLevel
            if (color.A == 255)
                return Color.FromArgb((int)alphaLevel, color);

            // Otherwise mulitply color.A with ratio of alphaLevel to max alpha level.
            // Make sure result stays within [0,255]
            return Color.FromArgb(Math.Min(255, Math.Max(0, (int)(color.A * (alphaLevel / 255.0)))), color);
        }

        /// <summary>
        /// Returns a rectangle in the control's client coordinates whose Location serves as the
        /// origin for hatches and gradients. For Element it is the given rect, and for Client it is
        /// the control's own client area. For Form and Container it is the form's or parent's
        /// client area, mapped into this control's coordinates. Example: a control whose client
        /// origin sits at (30, 20) in its form's client area gets a Form rect at (-30, -20) with
        /// the form's client size.
        /// </summary>
        internal static Rectangle GetImageBackgroundRect(Control control, Rectangle relativeRect, ImageBackgroundOrigin origin)
        {
            // Without a control there is no coordinate system to map into, so the relative rect is
            // returned for any origin.
            if (control == null)
                return relativeRect;

            switch (origin)
            {
                case ImageBackgroundOrigin.Element:
                    return relativeRect;
                case ImageBackgroundOrigin.Form:
                    {
                        // Round-trips through screen coordinates to express the form's client area
                        // relative to this control. Any failure, such as FindForm returning null,
                        // drops to the Client origin through the catch below.
                        try
                        {
                            Form form = control.FindForm();
                            Rectangle rect = form.RectangleToScreen(form.ClientRectangle);
                            return control.RectangleToClient(rect);
                        }
                        catch { return GetImageBackgroundRect(control, relativeRect, ImageBackgroundOrigin.Client); }
                    }
                case ImageBackgroundOrigin.Container:
                    {
                        // Same mapping as for Form, using the control that Utilities.GetParent
                        // returns; a failure again falls back to Client.
                        try
                        {
                            Control parent = Utilities.GetParent(control);
                            Rectangle parentRect = parent.RectangleToScreen(parent.ClientRectangle);
                            return control.RectangleToClient(parentRect);
                        }
                        catch { return GetImageBackgroundRect(control, relativeRect, ImageBackgroundOrigin.Client); }
                    }
                // Client and any unlisted value use the control's own client area, whose location
                // is always (0, 0).
                case ImageBackgroundOrigin.Client:
                default:
                    return control.ClientRectangle;
            }
        }

        /// <summary>
        /// Paints rect's background, clipped to invalidRect, in at most one of three ways chosen
        /// from appearanceData: a solid fill, a hatch, or a gradient. Colours are read for the
        /// enabled or disabled state according to enabled. When drawCache is null, every brush is
        /// created here and disposed before returning. A non-null blend replaces the blend of any
        /// LinearGradientBrush built in the gradient branch.
        /// </summary>
        internal static void DrawBackColor(Control control, Graphics graphics, ref AppearanceData appearanceData,
            Rectangle rect, Rectangle invalidRect, bool enabled,
            IDrawCache drawCache, AlphaBlendMode alphaBlendMode, Blend blend)
        {
            // Only graphics is required; control and drawCache may be null and only change the
            // path taken.
            if (graphics == null)
                throw new ArgumentNullException();

            bool isTransparentAppearance;

            ImageBackgroundOrigin backImageOrigin;

            // perf
            Color backColor = appearanceData.GetBackColor(enabled);
            Color backColor2 = appearanceData.GetBackColor2(enabled);

            // The level is resolved once and applied to both colours before any style decision, so
            // the equality and IsEmpty tests below compare blended colours. The byte casts keep
            // the level within 0–255 for GetAlphaBlendColor.
            short alphaLevel = GetAlphaLevel(alphaBlendMode, appearanceData.BackColorAlpha, appearanceData.AlphaLevel);

            // get colors first
            backColor = GetAlphaBlendColor(backColor, (byte)alphaLevel);
            backColor2 = GetAlphaBlendColor(backColor2, (byte)alphaLevel);

            GradientStyle gradientStyle = appearanceData.BackGradientStyle;

            // The flag is false only for the four styles that draw a gradient followed by a glass
            // overlay; for those, equal back colours must not collapse into a flat fill, because
            // the overlay still has to be drawn.
            switch (gradientStyle)
            {
                case GradientStyle.HorizontalWithGlassTop50:
                case GradientStyle.VerticalWithGlassRight50:
                case GradientStyle.HorizontalWithGlassBottom50:
                case GradientStyle.VerticalWithGlassLeft50:
                    isTransparentAppearance = false;
                    break;
                default:
                    isTransparentAppearance = true;
                    break;
            }

            // Falls back to a non-gradient fill when no gradient style is set, when both colours
            // match (except for the combined glass styles), or when there is no second colour.
            // Example: Vertical with backColor == backColor2 lands here, while
            // HorizontalWithGlassTop50 with equal colours goes on to the gradient code.
            if (gradientStyle == GradientStyle.Default || gradientStyle == GradientStyle.None ||
                (isTransparentAppearance == true && backColor == backColor2) || backColor2.IsEmpty)
            {
                // A flat fill is used unless a real hatch style is set and two distinct, non-empty
                // colours exist to draw it with.
                if (appearanceData.BackHatchStyle == BackHatchStyle.Default ||
                    appearanceData.BackHatchStyle == BackHatchStyle.None ||
                    backColor == backColor2 || backColor2.IsEmpty)
                {
                    Brush brush = null;

                    // A cached brush is used as is. Otherwise transparent stays transparent, and
                    // other colours, after Utilities.GetNonSystemColor, are snapped to the nearest
                    // colour the Graphics can display.
                    if (drawCache != null)
                        brush = drawCache.GetBackBrush(backColor);
                    else if (backColor == Color.Transparent)
                        brush = new SolidBrush(Color.Transparent);
                    else
                    {
                        if (drawCache != null)
                            brush = new SolidBrush(drawCache.GetNearestBackColor(backColor));
                        else
                            brush = new SolidBrush(graphics.GetNearestColor(Utilities.GetNonSystemColor(backColor)));
                    }

                    // Only the part of rect that needs repainting is filled; if the two don't
                    // overlap, Rectangle.Intersect yields an empty rectangle and nothing is
                    // painted.
                    if (brush != null)
                    {
                        graphics.FillRectangle(brush, Rectangle.Intersect(rect, invalidRect));

                        // Only brushes created here are disposed; a brush from drawCache is left
                        // alone.
                        if (drawCache == null)
                        {
                            brush.Dispose();
                            brush = null;
                        }
                    }

                    return;
                }

                // Draw the back hatch style.
                HatchBrush hatchBrush = null;
                // The hatch uses backColor as foreground and backColor2 as background, each mapped
                // like the solid fill's colour so that transparent survives.
                HatchStyle hatchStyle = AppearanceData.ConvertToHatchStyle(appearanceData.BackHatchStyle);
                Color color1;
                Color color2;

                if (backColor == Color.Transparent)
                    color1 = Color.Transparent;
                else if (drawCache != null)
                    color1 = drawCache.GetNearestBackColor(backColor);
                else
                    color1 = graphics.GetNearestColor(Utilities.GetNonSystemColor(backColor));

                if (backColor2 == Color.Transparent)
                    color2 = Color.Transparent;
                else if (drawCache != null)
                    color2 = drawCache.GetNearestBackColor(backColor2);
                else
                    color2 = graphics.GetNearestColor(Utilities.GetNonSystemColor(backColor2));

                // As with the solid brush, a cached hatch brush is not disposed below.
                if (drawCache != null)
                    hatchBrush = drawCache.GetHatchBrush(hatchStyle, color1, color2);
                else
                    hatchBrush = new HatchBrush(hatchStyle, color1, color2);

                if (hatchBrush != null)
                {
                    // The current origin is saved and restored in the finally block; leaving it
                    // changed would shift every later brush pattern drawn on this Graphics.
                    Point oldOrigin = graphics.RenderingOrigin;
                    Point newOrigin = oldOrigin;

                    if (control != null)
                    {
                        // Hatch alignment defaults to Client, unlike the gradient path below,
                        // which defaults to Element, so an unset alignment anchors the pattern at
                        // the control's client origin.
                        ImageBackgroundOrigin hatchOrigin = ImageBackgroundOrigin.Client;

                        switch (appearanceData.BackGradientAlignment)
                        {
                            case GradientAlignment.Element:
                                hatchOrigin = ImageBackgroundOrigin.Element;
                                break;
                            case GradientAlignment.Form:
                                hatchOrigin = ImageBackgroundOrigin.Form;
                                break;
                            case GradientAlignment.Container:
                                hatchOrigin = ImageBackgroundOrigin.Container;
                                break;
                        }

                        // The pattern is anchored at the alignment rect's location, added to the
                        // existing origin. Example: with Form alignment and the control at (30,
                        // 20) in its form, the origin moves by (-30, -20), so the pattern is
                        // phased from the form's client corner for every control aligned the same
                        // way.
                        newOrigin = GetImageBackgroundRect(control, rect, hatchOrigin).Location;
                        newOrigin.Offset(oldOrigin);
                    }

                    // By setting the RenderingOrigin, the hatch brush pattern is drawn relative to that point
                    // instead of also using the location of the HatchBrush drawing rect.
                    graphics.RenderingOrigin = newOrigin;

                    try
                    {
                        // The hatch fills only the intersection of rect and invalidRect.
                        graphics.FillRectangle(hatchBrush, Rectangle.Intersect(rect, invalidRect));
                    }
                    finally
                    {
                        graphics.RenderingOrigin = oldOrigin;
                    }

                    // Disposed only when created here.
                    if (drawCache == null)
                        hatchBrush.Dispose();
                }

                return;
            }

            // For gradients, rect itself is replaced by the alignment rect, so the gradient spans
            // the element, client area, container or form, and painting is bounded by that rect
            // and invalidRect. Without a control, rect is used unchanged.
            if (control != null)
            {
                backImageOrigin = ImageBackgroundOrigin.Element;

                switch (appearanceData.BackGradientAlignment)
                {
                    case GradientAlignment.Form:
                        backImageOrigin = ImageBackgroundOrigin.Form;
                        break;
                    case GradientAlignment.Container:
                        backImageOrigin = ImageBackgroundOrigin.Container;
                        break;
                    case GradientAlignment.Client:
                        backImageOrigin = ImageBackgroundOrigin.Client;
                        break;
                }

                rect = GetImageBackgroundRect(control, rect, backImageOrigin);
            }

            // With a cache, both colours go through it, transparent included; without one,
            // transparent is kept and only other colours are mapped to the nearest displayable
            // colour.
            if (drawCache != null)
            {
                backColor = drawCache.GetNearestBackColor(backColor);
                backColor2 = drawCache.GetNearestBackColor(backColor2);
            }
            else
            {
                if (backColor != Color.Transparent)
                    backColor = graphics.GetNearestColor(Utilities.GetNonSystemColor(backColor));

                if (backColor2 != Color.Transparent)
                    backColor2 = graphics.GetNearestColor(Utilities.GetNonSystemColor(backColor2));
            }

            // Create the brush.
            //
            Brush gradientBrush = null;
            Brush gradientBrush2 = null;
            // fullRect keeps the area to fill while rect is inflated for brush construction;
            // gradientRect receives the glass highlight band and gradientBrush2 its brush.
            Rectangle fullRect = rect;
            Rectangle gradientRect = Rectangle.Empty;
            GraphicsPath gradientPath = null;
            // Set by the combined styles to request a second loop pass that paints a glass overlay
            // on top of the first gradient.
            bool drawGlassOverlay = false;

            // Runs once for plain styles and twice for the four combined styles: after the base
            // gradient, the style is switched to the matching Glass*50 style and the colours are
            // replaced before the next pass.
            while (true)
            {
                // Every exit from this block, including the return for unhandled styles, passes
                // through the finally that disposes the brushes and the path.
                try
                {
                    switch (gradientStyle)
                    {
                        case GradientStyle.ForwardDiagonal:
                            // LinearGradientBrush repeats its gradient outside its rectangle, so
                            // building it on a rect 1 px larger on each side keeps the painted
                            // edges inside a single run of the gradient; rect is restored straight
                            // after.
                            rect.Inflate(1, 1);
                            gradientBrush = new LinearGradientBrush(rect, backColor, backColor2, LinearGradientMode.BackwardDiagonal);
                            rect.Inflate(-1, -1);
                            break;
                        case GradientStyle.BackwardDiagonal:
                            rect.Inflate(1, 1);
                            gradientBrush = new LinearGradientBrush(rect, backColor, backColor2, LinearGradientMode.ForwardDiagonal);
                            rect.Inflate(-1, -1);
                            break;
                        case GradientStyle.HorizontalBump:
                            rect.Inflate(1, 1);
                            // The bump brushes are built on fullRect. SetBlendTriangularShape(0.5,
                            // 1) puts backColor2 at the middle and backColor at both ends, giving
                            // a start–end–start profile across the width (or height for
                            // VerticalBump).
                            gradientBrush = new LinearGradientBrush(fullRect, backColor, backColor2, 0, true);
                            ((LinearGradientBrush)gradientBrush).SetBlendTriangularShape(0.5F, 1.0F);
                            rect.Inflate(-1, -1);
                            break;
                        case GradientStyle.HorizontalWithGlassTop50:
                        case GradientStyle.HorizontalWithGlassBottom50:
                        case GradientStyle.Horizontal:
                            // On this pass the combined glass styles paint the same linear
                            // gradient as the plain style and request the overlay pass.
                            if (gradientStyle != GradientStyle.Horizontal)
                                drawGlassOverlay = true;

                            rect.Inflate(1, 1);
                            gradientBrush = new LinearGradientBrush(rect, backColor, backColor2, LinearGradientMode.Horizontal);
                            rect.Inflate(-1, -1);
                            break;
                        case GradientStyle.VerticalWithGlassRight50:
                        case GradientStyle.VerticalWithGlassLeft50:
                        case GradientStyle.Vertical:
                            if (gradientStyle != GradientStyle.Vertical)
                                drawGlassOverlay = true;

                            rect.Inflate(1, 1);
                            gradientBrush = new LinearGradientBrush(rect, backColor, backColor2, LinearGradientMode.Vertical);
                            rect.Inflate(-1, -1);
                            break;
                        case GradientStyle.VerticalBump:
                            rect.Inflate(1, 1);
                            gradientBrush = new LinearGradientBrush(fullRect, backColor, backColor2, 90, true);
                            ((LinearGradientBrush)gradientBrush).SetBlendTriangularShape(0.5F, 1.0F);
                            rect.Inflate(-1, -1);
                            break;
                        case GradientStyle.Circular:
                        case GradientStyle.Rectangular:
                        case GradientStyle.Elliptical:
                            {
                                // Path gradients run from backColor at the centre of rect to
                                // backColor2 at the edge of the path.
                                gradientPath = new GraphicsPath();

                                switch (gradientStyle)
                                {
                                    case GradientStyle.Circular:
                                        gradientPath.AddEllipse(rect);
                                        break;
                                    case GradientStyle.Rectangular:
                                        gradientPath.AddRectangle(rect);
                                        break;
                                    case GradientStyle.Elliptical:
                                        {
                                            // enlarge the ellipse so that its boundary passes through the corners of the rect
                                            Rectangle path = rect;
                                            // Scaling both sides by √2 makes the ellipse pass
                                            // through the corners of the original rectangle, and
                                            // the +2 adds slack so the corner pixels are covered.
                                            // Example: a 100×50 rect gives 143 and 72, Inflate(21,
                                            // 11), and a 142×72 ellipse centred on rect.
                                            int height = (int)(rect.Height * 1.4142136) + 2;
                                            int width = (int)(rect.Width * 1.4142136) + 2;
                                            path.Inflate((width - rect.Width) / 2, (height - rect.Height) / 2);
                                            gradientPath.AddEllipse(path);
                                        }
                                        break;
                                }

                                // A single surround colour applies to every point of the path.
                                PathGradientBrush pathGradientBrush = new PathGradientBrush(gradientPath);
                                gradientBrush = pathGradientBrush;
                                pathGradientBrush.CenterColor = backColor;
                                pathGradientBrush.SurroundColors = new Color[] { backColor2 };
                                // CenterPoint is the integer centre of rect, e.g. (X + 50, Y + 25)
                                // for a 100×50 rect.
                                pathGradientBrush.CenterPoint = new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
                            }
                            break;
                        case GradientStyle.GlassTop20:
                        case GradientStyle.GlassTop37:
                        case GradientStyle.GlassTop50:
                        case GradientStyle.GlassBottom20:
                        case GradientStyle.GlassBottom37:
                        case GradientStyle.GlassBottom50:
                        case GradientStyle.GlassLeft20:
                        case GradientStyle.GlassLeft37:
                        case GradientStyle.GlassLeft50:
                        case GradientStyle.GlassRight20:
                        case GradientStyle.GlassRight37:
                        case GradientStyle.GlassRight50:
                        case GradientStyle.GlassTop20Bright:
                        case GradientStyle.GlassTop37Bright:
                        case GradientStyle.GlassTop50Bright:
                        case GradientStyle.GlassBottom20Bright:
                        case GradientStyle.GlassBottom37Bright:
                        case GradientStyle.GlassBottom50Bright:
                        case GradientStyle.GlassLeft20Bright:
                        case GradientStyle.GlassLeft37Bright:
                        case GradientStyle.GlassLeft50Bright:
                        case GradientStyle.GlassRight20Bright:
                        case GradientStyle.GlassRight37Bright:
                        case GradientStyle.GlassRight50Bright:
                            {
                                // gradientRect takes the uninflated rect before the 1 px inflate
                                // and is the starting point for the highlight band.
                                gradientRect = rect;
                                rect.Inflate(1, 1);
                                bool isFillStart = true;
                                LinearGradientMode gradientMode;
                                float gradientRatio;
                                // The ratio is the share of the area, along the gradient
                                // direction, that forms the glass band; the vertical 37 styles
                                // fall to the default branch with 0.375.
                                switch (gradientStyle)
                                {
                                    case GradientStyle.GlassTop20:
                                    case GradientStyle.GlassBottom20:
                                    case GradientStyle.GlassTop20Bright:
                                    case GradientStyle.GlassBottom20Bright:
                                        gradientMode = LinearGradientMode.Vertical;
                                        gradientRatio = 0.20f;
                                        break;
                                    case GradientStyle.GlassTop50:
                                    case GradientStyle.GlassBottom50:
                                    case GradientStyle.GlassTop50Bright:
                                    case GradientStyle.GlassBottom50Bright:
                                        gradientMode = LinearGradientMode.Vertical;
                                        gradientRatio = 0.50f;
                                        break;
                                    case GradientStyle.GlassLeft20:
                                    case GradientStyle.GlassRight20:
                                    case GradientStyle.GlassLeft20Bright:
                                    case GradientStyle.GlassRight20Bright:
                                        gradientMode = LinearGradientMode.Horizontal;
                                        gradientRatio = 0.20f;
                                        break;
                                    case GradientStyle.GlassLeft37:
                                    case GradientStyle.GlassRight37:
                                    case GradientStyle.GlassLeft37Bright:
                                    case GradientStyle.GlassRight37Bright:
                                        gradientMode = LinearGradientMode.Horizontal;
                                        gradientRatio = 0.375f;
                                        break;
                                    case GradientStyle.GlassLeft50:
                                    case GradientStyle.GlassRight50:
                                    case GradientStyle.GlassLeft50Bright:
                                    case GradientStyle.GlassRight50Bright:
                                        gradientMode = LinearGradientMode.Horizontal;
                                        gradientRatio = 0.50f;
                                        break;
                                    default:
                                        gradientMode = LinearGradientMode.Vertical;
                                        gradientRatio = 0.375F;
                                        break;
                                }

                                // Top and Left styles put the band at the start of the gradient
                                // direction; Bottom and Right put it at the end.
                                switch (gradientStyle)
                                {
                                    case GradientStyle.GlassBottom20:
                                    case GradientStyle.GlassBottom37:
                                    case GradientStyle.GlassBottom50:
                                    case GradientStyle.GlassRight20:
                                    case GradientStyle.GlassRight37:
                                    case GradientStyle.GlassRight50:
                                    case GradientStyle.GlassBottom20Bright:
                                    case GradientStyle.GlassBottom37Bright:
                                    case GradientStyle.GlassBottom50Bright:
                                    case GradientStyle.GlassRight20Bright:
                                    case GradientStyle.GlassRight37Bright:
                                    case GradientStyle.GlassRight50Bright:
                                        isFillStart = false;
                                        break;
                                }

                                // For end-side bands the colours are swapped so that backColor
                                // still sits at the band's edge.
                                LinearGradientBrush gradient =
                                    isFillStart == true
                                    ? new LinearGradientBrush(rect, backColor, backColor2, gradientMode)
                                    : new LinearGradientBrush(rect, backColor2, backColor, gradientMode);

                                // Both blends keep backColor solid across the band and ramp to
                                // backColor2 over the rest. For GlassTop20, positions 0, 0.2, 1
                                // with factors 0, 0, 1 keep the top 20% at backColor and blend to
                                // backColor2 at the bottom. For GlassBottom20, positions 0, 0.8, 1
                                // with factors 0, 1, 1 on the swapped brush ramp from backColor2
                                // at the top to backColor at 80%, then hold it to the bottom.
                                Blend glassBlend = new Blend(3);

                                if (isFillStart == true)
                                {
                                    glassBlend.Positions = new float[] { 0, gradientRatio, 1 };
                                    glassBlend.Factors = new float[] { 0, 0, 1 };
                                }
                                else
                                {
                                    glassBlend.Positions = new float[] { 0, 1 - gradientRatio, 1 };
                                    glassBlend.Factors = new float[] { 0, 1, 1 };
                                }

                                gradient.Blend = glassBlend;

                                gradientBrush = gradient;

                                // calculate the gradient rect of the glass highlight
                                if (gradientMode == LinearGradientMode.Vertical)
                                {
                                    // The band is a fraction of the area. A 40 px high rect with
                                    // ratio 0.375 gives a 15 px band. For Bottom styles it starts
                                    // at Bottom - 15.
                                    int gHeight = (int)(gradientRect.Height * gradientRatio);
                                    if (isFillStart == false)
                                        gradientRect.Y = gradientRect.Bottom - gHeight;
                                    gradientRect.Height = gHeight;
                                }
                                else
                                {
                                    // Horizontal case: a rect 200 px wide with ratio 0.2 gives a
                                    // 40 px band, placed at Right - 40 for Right styles.
                                    int gWidth = (int)(gradientRect.Width * gradientRatio);
                                    if (isFillStart == false)
                                        gradientRect.X = gradientRect.Right - gWidth;
                                    gradientRect.Width = gWidth;
                                }

                                // calculate the gradient light
                                bool isBright = true;
                                // Only the Bright variants keep isBright true; the plain Glass
                                // styles get a dimmer highlight.
                                switch (gradientStyle)
                                {
                                    case GradientStyle.GlassTop20:
                                    case GradientStyle.GlassTop37:
                                    case GradientStyle.GlassTop50:
                                    case GradientStyle.GlassBottom20:
                                    case GradientStyle.GlassBottom37:
                                    case GradientStyle.GlassBottom50:
                                    case GradientStyle.GlassLeft20:
                                    case GradientStyle.GlassLeft37:
                                    case GradientStyle.GlassLeft50:
                                    case GradientStyle.GlassRight20:
                                    case GradientStyle.GlassRight37:
                                    case GradientStyle.GlassRight50:
                                        isBright = false;
                                        break;
                                }

                                // These are alpha values for white: 240 and 50 for Bright styles,
                                // 140 and 20 otherwise. The brightest end is at the band's outer
                                // edge: top or left for start styles, bottom or right for end
                                // styles.
                                int veryLightColor = isBright ? 240 : 140;
                                int lightColor = isBright ? 50 : 20;

                                Color gFrom = Color.FromArgb(
                                    isFillStart ? veryLightColor : lightColor,
                                    Color.White);

                                Color gTo = Color.FromArgb(
                                    isFillStart ? lightColor : veryLightColor,
                                    Color.White);

                                // A band with no width or height gets no brush, since
                                // LinearGradientBrush rejects an empty rectangle.
                                if (gradientRect.Width > 0 && gradientRect.Height > 0)
                                {
                                    // End-side band brushes are built 1 px larger on each side,
                                    // like the main brushes, and the band rect is restored
                                    // afterwards.
                                    if (isFillStart == false)
                                        gradientRect.Inflate(1, 1);

                                    gradientBrush2 = new LinearGradientBrush(gradientRect, gFrom, gTo, gradientMode);

                                    if (isFillStart == false)
                                        gradientRect.Inflate(-1, -1);
                                }

                                rect.Inflate(-1, -1);
                            }
                            break;
                        // Any style not listed here draws nothing; the return still runs the
                        // finally.
                        default:
                            // Nothing to do here.
                            return;
                    }

                    // A caller-supplied blend overrides the blend set above on any linear brush,
                    // including the bump shape and the glass blend; path brushes are not affected.
                    LinearGradientBrush linearGradientBrush = gradientBrush as LinearGradientBrush;

                    if (null != linearGradientBrush)
                    {
                        if (blend != null)
                            linearGradientBrush.Blend = blend;
                    }

                    // Make sure the invalid rect is contained within the full gradient rect.
                    fullRect.Intersect(invalidRect);

                    // fullRect now holds only the part that needs repainting; an empty
                    // intersection skips the fill.
                    if (fullRect.IsEmpty == false)
                        graphics.FillRectangle(gradientBrush, fullRect);

                    if (gradientBrush2 != null)
                    {
                        // The band is clipped the same way so the highlight never paints outside
                        // invalidRect.
                        gradientRect.Intersect(invalidRect);

                        if (false == gradientRect.IsEmpty)
                            graphics.FillRectangle(gradientBrush2, gradientRect);
                    }
                }
                finally
                {
                    // Each pass creates new brushes, so they and the path are disposed at the end
                    // of every pass.
                    if (gradientBrush != null)
                        gradientBrush.Dispose();

                    if (gradientBrush2 != null)
                        gradientBrush2.Dispose();

                    if (gradientPath != null)
                        gradientPath.Dispose();
                }

                // Only the combined styles continue past this point; the flag is cleared so the
                // Glass*50 pass ends the loop.
                if (drawGlassOverlay == false)
                    break;

                drawGlassOverlay = false;

                // The glass highlight is drawn over the gradient that has just been painted.
                //
                backColor = Color.Transparent;
                // On the overlay pass the main brush is transparent across the band and ramps to
                // white at alpha 102 (255 × 40 / 100) over the rest, so the base gradient shows
                // through; the band then gets the non-Bright white highlight.
                backColor2 = Color.FromArgb(255 * 40 / 100, Color.White);

                // Each combined style maps to the Glass*50 style on the same side.
                switch (gradientStyle)
                {
                    case GradientStyle.HorizontalWithGlassTop50:
                        gradientStyle = GradientStyle.GlassTop50;
                        break;
                    case GradientStyle.VerticalWithGlassRight50:
                        gradientStyle = GradientStyle.GlassRight50;
                        break;
                    case GradientStyle.HorizontalWithGlassBottom50:
                        gradientStyle = GradientStyle.GlassBottom50;
                        break;
                    case GradientStyle.VerticalWithGlassLeft50:
                        gradientStyle = GradientStyle.GlassLeft50;
                        break;
                    default:
                        // Nothing to do.
                        return;
                }
            }
        }

        /// <summary>
        /// Supplies display-adjusted colours and reusable pens and brushes; DrawBackColor never
        /// disposes the brushes it gets from here.
        /// </summary>
        internal interface IDrawCache
        {
            Color GetNearestBackColor(Color color);

            Color GetNearestForeColor(Color color);

            Brush GetBackBrush(Color color);

            Pen GetPen(DrawCache.PenType penType, Color color);

            Pen CreatePen(Color color);

            HatchBrush GetHatchBrush(HatchStyle style, Color color1, Color color2);

            ColorRenderMode ColorRenderMode { get; }
        }
    }
}
