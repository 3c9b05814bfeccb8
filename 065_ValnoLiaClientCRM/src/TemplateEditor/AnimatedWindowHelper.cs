/*
 * Animates a form or control as it appears or disappears. ShowHideAnimatedWin32 builds the form's
 * screen rectangle and looks up the taskbar notification area by window class. If that window
 * can't be found, it falls back to a computed strip at the bottom-right of the virtual screen. It
 * then has DrawAnimatedRects animate a caption between the two rectangles. ShowHideAnimatedSimply
 * instead draws a sequence of nested outlines straight onto the control's surface. The two static
 * methods share no state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CRM.TemplateEditor
{
  internal class AnimatedWindowHelper
  {
    [DllImport("user32.dll")]
    static extern bool DrawAnimatedRects(IntPtr hwnd, int idAni, [In] ref RECT lprcFrom,
        [In] ref RECT lprcTo);

    [DllImport("user32.dll", SetLastError = true)]
    static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

    [DllImport("user32.dll", SetLastError = true)]
    static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter,
        string lpszClass, string lpszWindow);

    [DllImport("user32.dll")]
    static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

    public const int IDANI_OPEN = 0x1;
    public const int IDANI_CAPTION = 0x3;

    [StructLayout(LayoutKind.Sequential)]
    private struct RECT
    {
      public int Left;
      public int Top;
      public int Right;
      public int Bottom;

      public RECT(System.Drawing.Rectangle rectangle)
      {
        this.Left = rectangle.Left;
        this.Top = rectangle.Top;
        this.Right = rectangle.Right;
        this.Bottom = rectangle.Bottom;
      }

      /// <summary>
      /// Right and Bottom are computed as exclusive edges: location (100, 50) with size (300, 200)
      /// gives Left 100, Top 50, Right 400, Bottom 250.
      /// </summary>
      public RECT(System.Drawing.Point location, System.Drawing.Size size)
      {
        this.Left = location.X;
        this.Top = location.Y;
        this.Right = location.X + size.Width;
        this.Bottom = location.Y + size.Height;
      }
    }

    public static void ShowHideAnimatedWin32(Form form, bool show)
    {
      // Uses the form's outer location and size, so the animation starts or ends on the whole
      // window, frame included.
      RECT form_rect = new RECT(form.Location, form.Size);
      RECT tray_rect;

      IntPtr taskbar = FindWindow("Shell_TrayWnd", null);
      IntPtr tray = FindWindowEx(taskbar, IntPtr.Zero, "TrayNotifyWnd", null);

      // A zero handle means the notification area window was not found under the taskbar, so a
      // substitute rectangle is computed.
      if (tray != IntPtr.Zero)
      {
        GetWindowRect(tray, out tray_rect);
      }
      else
      {
        // The substitute is as wide as the form and one caption plus two frame borders tall,
        // anchored bottom-right. For example, screen right 1920, bottom 1080, form width 400,
        // caption 23, border 4 gives Left 1520, Top 1049.
        tray_rect.Left = SystemInformation.VirtualScreen.Right - form.Width;
        tray_rect.Top = SystemInformation.VirtualScreen.Bottom -
            SystemInformation.CaptionHeight -
            SystemInformation.FrameBorderSize.Height *2;
        tray_rect.Right = SystemInformation.VirtualScreen.Right;
        tray_rect.Bottom = SystemInformation.VirtualScreen.Bottom;
      }

      if (show)
      {
        // When showing, the caption moves from the tray to the form before Show runs, so the
        // window appears where the animation ends.
        DrawAnimatedRects(form.Handle, IDANI_CAPTION, ref tray_rect, ref form_rect);
        form.Show();
      }
      else
      {
        // When hiding, the form disappears first and the caption then travels from the form back
        // to the tray.
        form.Hide();
        DrawAnimatedRects(form.Handle, IDANI_CAPTION, ref form_rect, ref tray_rect);
      }
    }
    /// <summary>
    /// Draws five nested outlines inset by w and h per step, each drawn in black and then erased by
    /// redrawing it in the background colour. Showing runs from the inner step out to k = 0, the
    /// rectangle at (10, 10) sized Width-20 by Height-20; hiding runs the other way.
    /// </summary>
    public static void ShowHideAnimatedSimply(Control control, bool show)
    {
      Graphics g = null;
      Pen p = null;
      Pen p2 = null;
      try
      {
        g = control.CreateGraphics();
        int steps = 5;
        int w = control.Width / steps - 5;
        int h = control.Height / steps - 5;
        p = new Pen(System.Drawing.Color.Black);
        // Redrawing a rectangle with this pen paints over the black outline in the control's own
        // colour, which erases it.
        p2 = new Pen(control.BackColor);
        p.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
        if (show)
        {
          for (int k = steps - 1; k >= 0; k--)
          {
            g.DrawRectangle(p, 10 + w * k, 10 + h * k, control.Width - 20 - k * w*2, control.Height - 20 - k * h*2);
            System.Threading.Thread.Sleep(40);
            // Lets pending window messages run so each frame is drawn and the UI keeps responding
            // during the sleeps.
            Application.DoEvents();
            g.DrawRectangle(p2, 10 + w * k, 10 + h * k, control.Width - 20 - k * w * 2, control.Height - 20 - k * h * 2);
          }
        }
        else
        {
          for (int k = 0; k < steps;k++ )
          {
            g.DrawRectangle(p, 10 + w * k, 10 + h * k, control.Width - 20 - k * w * 2, control.Height - 20 - k * h * 2);
            System.Threading.Thread.Sleep(40);
            Application.DoEvents();
            g.DrawRectangle(p2, 10 + w * k, 10 + h * k, control.Width - 20 - k * w * 2, control.Height - 20 - k * h * 2);
            Application.DoEvents();
          }
        }
      }
      catch{}
      finally
      {
        // Pens and the Graphics object are released here whether or not drawing threw.
        if (p2 != null) p2.Dispose();
        if (p != null) p.Dispose();
        if (g != null) g.Dispose();
      }
    }
  }
}
