using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ValnoLia.Client.CRM
{
    /// <summary>
    /// Win32 helpers for capturing a window's pixels plus a scaler that fits an image into a
    /// fixed-size thumbnail.
    /// </summary>
    class GDIHelper
    {

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowRect(IntPtr hWnd, ref RECT rect);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hDC,
            int nwidth,
            int nheight);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hDC,
            IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hObject,
            int nXDest, int nYDest,
            int nwidth, int nheight,
            IntPtr hObjectSource,
            int nXSrc, int nYSrc,
            int dwRop);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hDC);

        [DllImport("user32.dll")]
        public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        // constant value for bit blt
        private const int SRCCOPY = 0x00CC0020;
        #region structure
        /// <summary>
        /// RECT - Win32 rectangle structure
        /// </summary>
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
        #endregion
        #region functions

        /// <summary>
        /// Captures the whole window, title bar and borders included, because it uses the window DC
        /// and the window rectangle rather than the client area. Handles are released in reverse
        /// order of creation, and the GDI bitmap is freed once the managed copy exists.
        /// </summary>
        public static Image CaptureWindow(IntPtr handle)
        {
            // use the window/control given to be 
            // the target of the DC we retrieve
            IntPtr windowdc = GetWindowDC(handle);

            // allocate a rectangle structure 
            // for the windows dimensions
            RECT rect = new RECT();

            // fill the rectangle structure
            GetWindowRect(handle, ref rect);


            // calculate the windows width/height
            int nwidth = rect.right - rect.left;
            // The rectangle is in screen coordinates, so size is a difference of edges, e.g. left
            // 100 and right 900 give width 800.
            int nheight = rect.bottom - rect.top;

            // create a device context we can copy to
            IntPtr memdc = CreateCompatibleDC(windowdc);

            // create a bitmap we can copy it to,
            // using the window width/height
            IntPtr wndbitmap = CreateCompatibleBitmap(windowdc, nwidth, nheight);

            // select the bitmap object
            IntPtr oldbitmap = SelectObject(memdc, wndbitmap);

            // bitblt over to create the image
            BitBlt(memdc, 0, 0, nwidth, nheight, windowdc, 0, 0, SRCCOPY);

            // restore selection
            SelectObject(memdc, oldbitmap);

            // clean up 
            DeleteDC(memdc);
            // ReleaseDC pairs with GetWindowDC and DeleteDC pairs with CreateCompatibleDC;
            // swapping them leaks the handles.
            ReleaseDC(handle, windowdc);

            // get a .NET image object for it
            Bitmap screenshot = System.Drawing.Image.FromHbitmap(wndbitmap);

            // free up the Bitmap object
            DeleteObject(wndbitmap);

            // The caller owns the returned Bitmap and must dispose it.
            return screenshot;


        }
        #endregion

        /// <summary>
        /// Returns a 24bpp width x height bitmap. The source is scaled by the larger of the two
        /// ratios so it covers the whole area, and the overflow is cropped.
        /// </summary>
        public static Image MakeThumbnail(Image image, int width, int height)
        {
            #region block validation tests
            if (image == null)
            {
                throw new ArgumentNullException("Source image should be valid image object.");
            }

            // Only zero is rejected here; any other value goes straight to the Bitmap constructor.
            if (width == 0 || height == 0)
            {
                throw new ArgumentException("Specefied dimension should be non-empty.");
            }

            #endregion block validation tests


            // required variables for implementation
            int originalWidth = image.Width;
            int originalHeight = image.Height;
            int sourceX = 0;
            int sourceY = 0;
            int destinationX = 0;
            int destinationY = 0;
            float scalingFactor = 0;
            float scalingFactorWidth = 0;
            float scalingFactorHeight = 0;
            // Fixed at Left. A vertical overflow is centred (Left falls to the default case),
            // while a horizontal overflow is pinned to x = 0 and cut on the right.
            AnchorPosition anchorPosition = AnchorPosition.Left;

            scalingFactorWidth = (float)width / (float)originalWidth;
            scalingFactorHeight = (float)height / (float)originalHeight;
            // decide the value for scaling factor for actual scaled image generation
            if (scalingFactorHeight < scalingFactorWidth)
            {
                scalingFactor = scalingFactorWidth;
                switch (anchorPosition)
                {
                    case AnchorPosition.Top:
                        destinationY = 0;
                        break;
                    case AnchorPosition.Bottom:
                        destinationY = (int)(height - (originalHeight * scalingFactor));
                        break;
                    default:
                        destinationY = (int)((height - (originalHeight * scalingFactor)) / (float)2);
                        break;
                }
            }
            else
            {
                // Example: 200x100 into 100x100 gives a factor of 1.0. The image is drawn at
                // 200x100 from x = 0, so its right half falls outside.
                scalingFactor = scalingFactorHeight;
                switch (anchorPosition)
                {
                    case AnchorPosition.Left:
                        destinationX = 0;
                        break;
                    case AnchorPosition.Right:
                        destinationX = (int)(width - (originalWidth * scalingFactor));
                        break;
                    default:
                        destinationX = (int)((width - (originalWidth * scalingFactor)) / (float)2);
                        break;
                }
            }
            // create the required graphics variables
            Bitmap resizedBitmap = null;
            Graphics graphicsHandle = null;


            // create the resized bitmap image
            int scaleWidth = (int)(originalWidth * scalingFactor);
            // Truncating to int can leave the drawn image one pixel short, which shows as a gray
            // edge.
            int scaleHeight = (int)(originalHeight * scalingFactor);

            resizedBitmap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            resizedBitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            // draw the graphics to make the thumbnail
            graphicsHandle = Graphics.FromImage(resizedBitmap);

            // clean the existing content
            graphicsHandle.Clear(Color.Gray);

            graphicsHandle.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphicsHandle.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            graphicsHandle.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            graphicsHandle.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            // draw the image by scaling it onto the destination rectangle view
            graphicsHandle.DrawImage(image, new Rectangle(destinationX, destinationY, scaleWidth, scaleHeight),
                                                   new Rectangle(sourceX, sourceY, originalWidth, originalHeight),
                                                   GraphicsUnit.Pixel);

            // release the resource blocked with the grpahics instance
            graphicsHandle.Dispose();



            // return the scaled image
            return resizedBitmap;
        }

        enum AnchorPosition
        {
            Top,
            Center,
            Bottom,
            Left,
            Right
        }

    }
}
