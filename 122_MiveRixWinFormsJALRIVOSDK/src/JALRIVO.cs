using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using MiveRix.WinForms.JALRIVO.Utility;
namespace MiveRix.WinForms.JALRIVO.SDK
{
	/// <summary>
	/// This class marshals an unmanaged pointer to a managed image.  It creates
	/// a managed Bitmap and uses that to return a managed image.  You must
	/// have a valid raw image pointer to create this image.
	/// </summary>
	public class ImageFromBuffer
	{
		/// <summary>
		/// Builds a 24-bit bitmap from an 8-bit grayscale buffer of width*height bytes, one byte
		/// per pixel with rows packed and no padding. Returns null when either dimension is zero or
		/// the buffer is null.
		/// </summary>
		public static System.Drawing.Image GetImageFromBuffer(int width, int height, byte[] uchImgData)
		{
			//
			// If the pointer is null or the size is zero we can't make an image
			//
			if ((0 == width) || (0 == height) || (null == uchImgData) ) return null;

			//
			// Create Bitmap w/ PixelFormat of 24-bit (mapped to grayscale later) and
			//  and lock down into memory so we can copy manually
			//
			System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			System.Drawing.Imaging.BitmapData bmpDat = bmp.LockBits( new System.Drawing.Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			//
			// Figure out how many bytes we need in our array
			//
			int nBytesPerScanLine = bmpDat.Stride;
			// Stride is the padded row length. For example, width 101 gives 303 bytes of pixels
			// per row, and GDI+ rounds each row to a multiple of 4, so stride is 304. The
			// temporary array covers the whole padded bitmap so it can be copied in one block.
			int nBytes = nBytesPerScanLine * height;
			//
			// Set up variables for tracking our position in our source and destination arrays
			//
			int nSrcCount = 0;
			// The source index advances by width per row and the destination index by stride per
			// row. The two differ whenever 3*width is not a multiple of 4.
			int nDestCount = 0;
			//
			// Create our temporary array to hold our new Bitmap data in
			//
			Byte[] bData = new Byte[nBytes];
			// After the loop, b is one past the last pixel byte of the final row. That count is
			// what gets copied, so the trailing padding of the last row is never touched.
			int b = 0, i, r;
			//
			// Copy all of the data rows over
			//
			for (r=0; r<(height); r++)
			{
				// Each row restarts from its own offsets, so padding bytes left in the destination
				// stay zero.
				i = nSrcCount;
				b = nDestCount;
				for (int j=0; j<width; j++)
				{
					//
					// 8-bit definitions match RGB values to convert to grayscale
					//
					// 24-bit format is BBGGRRBBGGRR... (first byte triple is first pixel, etc.)
					//
					bData[b++] = uchImgData[i];				// blue
					// The same gray byte is written to all three channels, so the pixel renders as
					// a neutral gray. The source index advances only on the red write, once per
					// pixel.
					bData[b++] = uchImgData[i];				// green
					bData[b++] = uchImgData[i++];			// red
				}
                
				nSrcCount += width;
				// Destination rows step by stride rather than 3*width so each row lands at the
				// start of a bitmap scan line.
				nDestCount += nBytesPerScanLine;
			}
			//
			// Marshall Temporary Array over to our Image
			//
			Marshal.Copy(bData, 0, bmpDat.Scan0, b);
			//
			// Unlock Bitmap
			//
			bmp.UnlockBits(bmpDat);
			//
			// Return Bitmap
			//
			return bmp;
		}
	}
    /////////////////////////////////////////////////////////////////////////now
    ////////                                                           Event Data
    /////////////////////////////////////////////////////////////////////////////
	#region Event Data
	/// <summary>
	/// Holds data sent by Data Ready event.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DataEvent : EventArgs
	{
		/// <summary>
		/// Event arguments for a data-ready notification. It carries only the driver result code
		/// and the event type, with no payload.
		/// </summary>
		internal ImagerResult m_nResult;
		internal EventType m_eventType;

		/// <summary>
		/// Constructs a Data Event object.
		/// </summary>
		/// <param name="nResult">Current appropriate data result.</param>
		/// <param name="evType">Current appropriate event type.</param>
		public DataEvent(ImagerResult nResult, EventType evType)
		{
			m_nResult = nResult;
			m_eventType = evType;
		}

		/// <summary>
		/// Type of data ready event that was requested.
		/// </summary>
		public ImagerResult nResult
		{
			get{ return this.m_nResult; }
		}

		/// <summary>
		/// The type of result that was obtained from the request.
		/// </summary>
		public EventType EventType
		{
			get{ return this.m_eventType; }
		}
	}	 
	/// <summary>
	/// Holds data sent by Barcode Event.
	/// </summary>
	[System.CLSCompliant(true)]
	public class CBarcodeEvent : EventArgs
	{
		/// <summary>
		/// The decode payload is passed by reference. Handlers receive the same DecodeData instance
		/// that the message window filled.
		/// </summary>
		internal DecodeData m_barcodeData;
		internal ImagerResult m_nResult;
		internal EventType m_eventType;

		/// <summary>
		/// Constructs a Barcode Event object.
		/// </summary>
		/// <param name="nResult">Current appropriate data result.</param>
		/// <param name="evType">Current appropriate event type.</param>
		/// <param name="barcodeData">Contains decoded barcode message.</param>
		public CBarcodeEvent(ImagerResult nResult, EventType evType, DecodeData barcodeData)
		{
			m_barcodeData = barcodeData;
			m_nResult = nResult;
			m_eventType = evType;
		}

		/// <summary>
		/// Gets the decoded barcode data.
		/// </summary>
		public DecodeData BarcodeData
		{
			get{ return this.m_barcodeData; }
		}

		/// <summary>
		/// Type of data ready event that was requested.
		/// </summary>
		public ImagerResult nResult
		{
			get{ return this.m_nResult; }
		}

		/// <summary>
		/// The type of result that was obtained from the request.
		/// </summary>
		public EventType EventType
		{
			get{ return this.m_eventType; }
		}
	}

	/// <summary>
	/// Holds data sent by Text Event.
	/// </summary>
	[System.CLSCompliant(true)]
	public class CTextEvent : EventArgs
	{
		/// <summary>
		/// Event arguments for a text message, holding the driver result code together with the
		/// text received.
		/// </summary>
		internal TextMessage m_textMsg;
		internal ImagerResult m_nResult;

		/// <summary>
		/// Constructs a Text Event object.
		/// </summary>
		/// <param name="nResult">Current appropriate data result.</param>
		/// <param name="textMsg">Contains received text message</param>
		public CTextEvent(ImagerResult nResult, TextMessage textMsg)
		{
			m_textMsg = textMsg;
			m_nResult = nResult;
		}

		/// <summary>
		/// Gets the text message object.
		/// </summary>
		public TextMessage Text
		{
			get{ return this.m_textMsg;	}
		}

		/// <summary>
		/// Type of data ready event that was requested.
		/// </summary>
		public ImagerResult nResult
		{
			get{ return this.m_nResult; }
		}
	}

	/// <summary>
	/// Holds data sent by Image Data Event.
	/// </summary>
	[System.CLSCompliant(true)]
	public class CImageEvent : EventArgs
	{
		/// <summary>
		/// Holds the image filled from the shared image struct. When the result is not RESULT_OK
		/// the ImageData is still present, but it was never filled.
		/// </summary>
		internal ImageData m_image;
		internal ImagerResult m_nResult;
		internal EventType m_eventType;

		/// <summary>
		/// Constructs an Image Event object.
		/// </summary>
		/// <param name="nResult">Current appropriate data result.</param>
		/// <param name="evType">Current appropriate event type.</param>
		/// <param name="image">Contains decoded image.</param>
		public CImageEvent(ImagerResult nResult, EventType evType, ImageData image)
		{
			m_image = image;
			m_nResult = nResult;
			m_eventType = evType;
		}

		/// <summary>
		/// Gets the decoded image data.
		/// </summary>
		public ImageData Image
		{
			get{ return this.m_image; }
		}

		/// <summary>
		/// Type of data ready event that was requested.
		/// </summary>
		public ImagerResult nResult
		{
			get{ return this.m_nResult; }
		}

		/// <summary>
		/// The type of result that was obtained from the request.
		/// </summary>
		public EventType EventType
		{
			get{ return this.m_eventType; }
		}
	}
	/// <summary>
	/// Holds data sent by Trigger Event.
	/// </summary>
	[System.CLSCompliant(true)]
	public class CTriggerEvent : EventArgs
	{
		/// <summary>
		/// Event arguments for a trigger change. The trigger flag is already reduced to a bool by
		/// the message window.
		/// </summary>
		internal bool m_bTrigger;
		internal ImagerResult m_nResult;
		internal EventType m_eventType;

		/// <summary>
		/// Constructs a Trigger Event object.
		/// </summary>
		/// <param name="nResult">Current appropriate data result.</param>
		/// <param name="eventType">Event type of the decode data requested</param>
		/// <param name="bActive">True if trigger is pulled.</param>
		public CTriggerEvent(ImagerResult nResult, EventType eventType, bool bActive)
		{
			m_bTrigger = bActive;
			m_nResult = nResult;
			m_eventType = eventType;
		}

		/// <summary>
		/// Is trigger pulled?
		/// </summary>
		public bool TriggerPull
		{
			get{ return this.m_bTrigger; }
		}

		/// <summary>
		/// Type of data ready event that was requested.
		/// </summary>
		public ImagerResult nResult
		{
			get{ return this.m_nResult; }
		}

		/// <summary>
		/// The type of result that was obtained from the request.
		/// </summary>
		public EventType EventType
		{
			get{ return this.m_eventType; }
		}
	}

	/// <summary>
	/// Holds data sent by Transfer Progress for both sending and receiving
	/// </summary>
	[System.CLSCompliant(true)]
	public class CTransferProgress : EventArgs
	{
		internal int m_nBytesSoFar;
		internal int m_nBytesToTransfer;

		/// <summary>
		/// Constructs a Transfer Progress object.
		/// </summary>
		/// <param name="nBytesSoFar">Number of bytes transferred so far.</param>
		/// <param name="nTotalToTransfer">Total number of bytes.</param>
		public CTransferProgress(int nBytesSoFar, int nTotalToTransfer)
		{
			//
			// Send -1 for our bytes sent/received up stream if passed a 1 or 0
			//  as our byte amounts.
			//
			if (nTotalToTransfer <= 1)
			{
				this.m_nBytesSoFar = this.m_nBytesToTransfer = -1;
			}
			else
			{
				this.m_nBytesSoFar = nBytesSoFar;
				this.m_nBytesToTransfer = nTotalToTransfer;
			}
		}

		/// <summary>
		/// Number of bytes transferred so far.
		/// </summary>
		public int BytesReceived
		{
			get{ return this.m_nBytesSoFar; }
		}

		/// <summary>
		/// Total number of bytes to transfer.
		/// </summary>
		public int TotalBytesToTransfer
		{
			get{ return this.m_nBytesToTransfer;	}
		}

		/// <summary>
		/// Current percentage of transfer complete.
		/// </summary>
		public int PercentComplete
		{
			get
			{
				// Rounds to the nearest whole percent. For example, 333 of 1000 gives 33.3 + 0.5,
				// which truncates to 33, and 335 of 1000 gives 34. It returns -1 when the total is
				// unknown, and values above 100 are possible if the driver over-reports.
				int nPercentSoFar = (this.m_nBytesToTransfer > 0) ? (int)(( (double)this.m_nBytesSoFar / (double)this.m_nBytesToTransfer * 100.0) + 0.5) : -1;
				return nPercentSoFar;
			}
		}
	}
	/// <summary>
	/// Holds data sent by Flashing Event
	/// </summary>
	[System.CLSCompliant(true)]
	public class CFlashingEvent : EventArgs
	{
		internal bool m_bEnabled;
		internal bool m_bVisible;
		internal bool m_bIsBootCode;

		/// <summary>
		/// Constructs a Flashing object.
		/// </summary>
		public CFlashingEvent(int wParam, int lParam)
		{
			// lParam 0 to 2 is decoded as flags: a nonzero lParam means visible, a nonzero wParam
			// means enabled, and wParam 2 means boot code. Any larger lParam is reported as
			// enabled and not visible, with boot code false.
			if(lParam <= 2)
			{
				m_bVisible = (lParam > 0) ? true : false;
				m_bEnabled = (wParam > 0) ? true : false;
				m_bIsBootCode = (wParam == 2);
			}
			else
			{
				m_bVisible = false;
				m_bEnabled = true;
			}
		}

		/// <summary>
		/// TRUE Iff the flashing LED is currently visible for this event.
		/// </summary>
		public bool IsFlashing
		{
			get{ return this.m_bVisible; }
		}

		/// <summary>
		/// TRUE Iff this event belongs to a current sequence of ON events.
		/// </summary>
		public bool ToggleStateOn
		{
			get{ return this.m_bEnabled; }
		}

		/// <summary>
		/// TRUE Iff this event reports boot code flashing.
		/// </summary>
		public bool FlashingBootCode
		{
			get{ return this.m_bIsBootCode; }
		}
	}

	/// <summary>
	/// Holds data sent by HotKey Event
	/// </summary>
	[System.CLSCompliant(true)]
	public class CHotKey : EventArgs
	{
		/// <summary>
		/// The key code is taken from the high word of the WM_HOTKEY lParam by the message window.
		/// </summary>
		private int m_nHotKey;
		/// <summary>
		/// Constructs a HotKey object.
		/// </summary>
		/// <param name="nHotKey">Key code of the detected hot key.</param>
		public CHotKey(int nHotKey)
		{
			m_nHotKey = nHotKey;
		}

		/// <summary>
		/// Key code of the detected hot key.
		/// </summary>
		public int HotKey
		{
			get{ return this.m_nHotKey; }
		}
	}
	#endregion
    /////////////////////////////////////////////////////////////////////////now
    ////////                                                 ImagerMessage.cs Impl
    /////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Hidden window that receives imager messages and raises the matching events.
	/// </summary>
	[Browsable(false), DesignTimeVisible(false),EditorBrowsable(EditorBrowsableState.Never)]
	class ImagerMessageWindow : System.Windows.Forms.Control
	{
		/// <summary>Fires an event whenever a barcode is read.</summary>
		public static event BarcodeEventHandler barcodeEvent;
		/// <summary>Fires an event whenever an intelligent barcode is read.</summary>
		public static event IntelBarcodeEventHandler intelBarcodeEvent;
		/// <summary>Fires an event whenever an image is received.</summary>
		public static event ImageEventHandler imageEvent;
		/// <summary>Fires an event whenever an intelligent image is received.</summary>
		public static event IntelImageEventHandler intelImageEvent;
		/// <summary>Fires an event whenever a text message is received.</summary>
		public static event TextEventHandler textEvent;
		/// <summary>Fires an event whenever user trigger is active.</summary>
		public static event TriggerEventHandler triggerEvent;
		/// <summary>Fires an event whenever a packet is received from the scanning station.</summary>
		public static event TransferProgressEventHandler progressEvent;
		/// <summary>Fires an event whenever the imager reports flashing.</summary>
		public static event FlashingEventHandler flashingEvent;
		/// <summary>Fires an event whenever a HotKey is detected.</summary>
		public static event HotKeyEventHandler hotKeyEvent;

		public const int WM_KEYUP = 0x101;
		/// <summary>
		/// Both flags are static and shared across instances. bSendProgress gates progress
		/// messages, and bCodeDownloadInProgress gates flashing messages.
		/// </summary>
		internal static bool bSendProgress = true;
		internal static bool bCodeDownloadInProgress = false;
		/// <summary>
		/// Remembers the last progress total. It lets a completed image transfer report a final
		/// 100% event, after which it is reset to 0.
		/// </summary>
		private int m_nBytesToTransfer;
		// Message Constants
		private const int	WM_LANLETIX_EVENT_HWND_MSG = 0x3cc6;
		private const int	WM_LANLETIX_PROGRESS_HWND_MSG = 0x3cc7;
		private const int	WM_LANLETIX_IMAGER_FLASHING = 0x3cc8;
		private const int WM_LANLETIX_POWER_EVENT = 0x3cc9;
		private const int WM_LANLETIX_SEQ_BARCODE_READ = 0x3cca;
		private const int	WM_HOTKEY = 0x0312;
		/// <summary>
		/// A single image struct shared by all instances. It is allocated by the first instance and
		/// its buffer is freed when the last instance is disposed. Access to it during image
		/// retrieval is serialized by m_inCallMutex.
		/// </summary>
		internal static ImageDataStruct imgStruct;
		/// <summary>
		/// A named mutex, so it is system-wide. Another process creating the same name shares the
		/// same lock.
		/// </summary>
		private static Mutex m_inCallMutex = null;
		private static int nInstanceCount = 0;
		private const int MutexWaitTime = 2500;	//this is how long we wait for the mutex to become signaled
		/// <summary>
		/// Registers a system hot key for this window. It returns false on any Windows error,
		/// except an already-registered key, which throws instead.
		/// </summary>
		internal static bool AddHotKeyEvent(IntPtr hWnd, int nKeyCode, int KeyMods)
		{
			bool bResult = false;
			UtilMethods.HotkeyID hkID = KeyCodeToKeyID(nKeyCode);
			Win32Errors winErr = 0;
			if((winErr = UtilMethods.RegisterHotKeyWinError(hWnd, hkID, (UtilMethods.HotkeyMod)KeyMods, nKeyCode)) == 0)
			{
				//
				// The function succeeded.
				//
				bResult = true;
			}
			else
			{
				if((int)winErr == (int)Win32Errors.ERROR_HOTKEY_ALREADY_REGISTERED)
				{
					throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "HotKey Already Registered");
				}
			}
			return bResult;
		}
		internal static bool RemoveHotKeyEvent(IntPtr hWnd, int nKeyCode)
		{
			UtilMethods.HotkeyID hkID = KeyCodeToKeyID(nKeyCode);
			return UtilMethods.UnregisterHotKey(hWnd, hkID);
		}		 
		/// <summary>
		/// Maps a trigger key to a hot key id. Any key not listed falls back to HK_SCANNER_0, so
		/// two unlisted keys share one id.
		/// </summary>
		private static UtilMethods.HotkeyID KeyCodeToKeyID(int nKeyCode)
		{
			UtilMethods.HotkeyID ID = UtilMethods.HotkeyID.HK_SCANNER_0;
			switch((TriggerKeys)nKeyCode)
			{
				case TriggerKeys.TK_ENTER:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_ENTER;
					break;
				case TriggerKeys.TK_ESCAPE:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_ESCAPE;
					break;
				case TriggerKeys.TK_UP:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_UP;
					break;
				case TriggerKeys.TK_DOWN:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_DOWN;
					break;
				case TriggerKeys.TK_LEFT:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_LEFT;
					break;
				case TriggerKeys.TK_RIGHT:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_RIGHT;
					break;
				case TriggerKeys.TK_SPACE:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_SPACEBAR;
					break;
				case TriggerKeys.TK_F1:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_F1;
					break;
				case TriggerKeys.TK_F2:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_F2;
					break;
				case TriggerKeys.TK_F3:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_F3;
					break;
				case TriggerKeys.TK_F4:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_F4;
					break;
				case TriggerKeys.TK_F5:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_F5;
					break;
				case TriggerKeys.TK_F6:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_F6;
					break;
				case TriggerKeys.TK_F7:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_F7;
					break;
				case TriggerKeys.TK_F8:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_F8;
					break;
				case TriggerKeys.TK_F9:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_F9;
					break;
				case TriggerKeys.TK_F10:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_F10;
					break;
				case TriggerKeys.TK_F11:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_F11;
					break;
				case TriggerKeys.TK_F12:
					ID = UtilMethods.HotkeyID.HK_KEYCODE_F12;
					break;
			}
			return ID;
		}
		/// <summary>C'tor Prepares window to receive messages</summary>
		public ImagerMessageWindow()
		{
			// The shared state is created only by the first instance. Later instances reuse the
			// image struct and the mutex that already exist.
			if(nInstanceCount++ == 0)
			{
				imgStruct = new ImageDataStruct(0, 0);
				//
				// Create a Mutex to prevent re-entrant calls to get the image data, when
				// it is time to configure this form to use a new image format, we will wait
				// on the mutex so that all pending calls will be completed before we change 
				// the image format.
				//
				m_inCallMutex = new Mutex(false, "ImagerMessageWindowMutex");
			}
		}
		/// <summary>
		/// Releases the shared image buffer when the last instance goes away.
		/// </summary>
		/// <param name="disposing">true to dispose managed and un.</param>
		protected override void Dispose( bool disposing )
		{
			// Only the instance that brings the count to zero frees the shared buffer. Any failure
			// while freeing is swallowed. base.Dispose then destroys the window.
			if(--nInstanceCount <= 0)
			{
				//
				// Release resources...
				//
				try
				{
					Alloc.sysLocalFree(imgStruct.m_bufferPtr);
				}
				catch(Exception) {}
			}
			GC.SuppressFinalize(this);
			base.Dispose( disposing );
		}
		/// <summary>
		/// Returns a handle to our message window.
		/// </summary>
		/// <returns>Pointer to C++ window handle.</returns>
		public IntPtr GetWndHandle()
		{
			return this.Handle;
		}
		/// <summary>
		/// Called by JALRIVO.dll, notifies client of information.
		/// </summary>
		/// <param name="msg">Object containing message information.</param>
		protected override void WndProc(ref Message msg)
		{
			// Parse and deliver events from decoder.
			try
			{
				switch (msg.Msg)
				{
					case WM_HOTKEY:
						if(ImagerMessageWindow.hotKeyEvent != null)
						{
							// For WM_HOTKEY, the high word of lParam carries the virtual key code
							// and the low word carries the modifiers.
							ImagerMessageWindow.hotKeyEvent(this, new CHotKey((int)msg.LParam >> 16));
						}
						break;
					case WM_LANLETIX_EVENT_HWND_MSG:
						//Set messageEventType to EventType(msg.WParam.ToInt32())...
						EventType messageEventType = (EventType)msg.WParam.ToInt32();
						//perform some switch...
						switch ( messageEventType )
						{
							case EventType.ET_BARCODE:
							case EventType.ET_IQ_BARCODE:
								{
									DecodeData barcodeData = new DecodeData();
									// The driver may rewrite messageEventType, so the dispatch
									// below tests the value it returns rather than the one in
									// wParam.
									ImagerResult rs = DecodeDefs.hhpGetAsyncResult(ref messageEventType, ref barcodeData.m_raw);
									//
									// Don't throw exceptions on Event Callback, the quickest way to stop raising events is to stop the decoder.
									//
									if((messageEventType == EventType.ET_BARCODE) && (ImagerMessageWindow.barcodeEvent != null))
									{
										ImagerMessageWindow.barcodeEvent(this, new CBarcodeEvent(rs, messageEventType, barcodeData));
									}
									else if((messageEventType == EventType.ET_IQ_BARCODE) && (ImagerMessageWindow.intelBarcodeEvent != null))
									{
										ImagerMessageWindow.intelBarcodeEvent(this, new CBarcodeEvent(rs, messageEventType, barcodeData));
									}
								}
								break;
							case EventType.ET_IMAGE:
							case EventType.ET_IQ_IMAGE:
								//
								// Wait for our MUTEX to get signalled if necessary
								//
								if(!m_inCallMutex.WaitOne(MutexWaitTime, false))
								{
									throw new ImagerException(ImagerResult.RESULT_ERR_INTERNAL_ERROR, "TimeOut Waiting For bInCall Flag");
								}
								else
								{
									//
									// Set the format type...
									//
									imgStruct.m_format = ImageData.FileFormat.FF_RAW_GRAY;
									ImagerResult rs = DecodeDefs.hhpGetAsyncResult(ref messageEventType, ref imgStruct);
									//
									// Don't throw exceptions on Event Callback, the quickest way to stop raising events is to stop the decoder.
									//
									if(ImagerMessageWindow.progressEvent != null)
									{
										if(rs == ImagerResult.RESULT_OK)
										{
											// A successful image completion reports a final
											// progress equal to the last known total. When that
											// total is 0 or 1, the event carries -1.
											ImagerMessageWindow.progressEvent(this, new CTransferProgress(m_nBytesToTransfer, m_nBytesToTransfer));
											m_nBytesToTransfer = 0;
										}
									}
									ImageData image = new ImageData();
									if(rs == ImagerResult.RESULT_OK)
									{
										image.SetFromImageStruct(imgStruct);
									}
									// The mutex is released before the handlers run. A handler
									// that waits on the mutex will therefore not deadlock, and the
									// ImageData has already been copied out of the shared struct.
									m_inCallMutex.ReleaseMutex();
									if((messageEventType == EventType.ET_IMAGE) && (ImagerMessageWindow.imageEvent != null))
									{
										ImagerMessageWindow.imageEvent(this, new CImageEvent(rs, messageEventType, image));
									}
									else if((messageEventType == EventType.ET_IQ_IMAGE) && (ImagerMessageWindow.intelImageEvent != null))
									{
										ImagerMessageWindow.intelImageEvent(this, new CImageEvent(rs, messageEventType, image));
									}
								}
								break;
							case EventType.ET_TEXT_MSG:
								{
									TextMessage textMsg = new TextMessage();
									ImagerResult rs = DecodeDefs.hhpGetAsyncResult(ref messageEventType, ref textMsg.m_textStruct);
									//
									// Don't throw exceptions on Event Callback, the quickest way to stop raising events is to stop the decoder.
									//
									if( ImagerMessageWindow.textEvent != null )
									{
										ImagerMessageWindow.textEvent(this, new CTextEvent(rs, textMsg));
									}
								}
								break;
							case EventType.ET_TRIGGER:
								{
									CBool triggerState = CBool.False;
									ImagerResult rs = DecodeDefs.hhpGetAsyncResult(ref messageEventType, ref triggerState);
									//
									// Don't throw exceptions on Event Callback, the quickest way to stop raising events is to stop the decoder.
									//
									if (ImagerMessageWindow.triggerEvent != null)
									{
										// A native boolean greater than zero means the trigger is
										// pulled.
										ImagerMessageWindow.triggerEvent(this, new CTriggerEvent(rs, messageEventType, ((int)triggerState > 0) ? true : false));
									}
								}
								break;
						}
						break;
					case WM_LANLETIX_PROGRESS_HWND_MSG:
						//
						// Only Issue the progress event if this is an operation of some significant length.
						//
						if((ImagerMessageWindow.progressEvent != null) && bSendProgress)
						{
							// The total is stored so that a following successful image event can
							// close the transfer at 100%.
							m_nBytesToTransfer = (int)msg.LParam;
							ImagerMessageWindow.progressEvent(this, new CTransferProgress((int)msg.WParam, (int)msg.LParam));
						}
						break;
					case WM_LANLETIX_IMAGER_FLASHING:
						// Flashing messages are forwarded only while a code download is flagged as
						// in progress.
						if((ImagerMessageWindow.flashingEvent != null) && bCodeDownloadInProgress )
						{
							ImagerMessageWindow.flashingEvent(this, new CFlashingEvent((int)msg.WParam, (int)msg.LParam));
						}
						break;
					default:
						break;
				}

				//
				// Pass the message up the chain to the base, no harm just in case the default implementation needs to see this
				//
				base.WndProc(ref msg);
			}
			catch(Exception)
			{

			}
		}

		// -------------------------------------------------------------
		// Delegates
		// -------------------------------------------------------------
		/// <summary>
		/// Internal use only
		/// </summary>
		/// <param name="theImager">Object invoking handler.</param>
		/// <param name="barcodeEvent">Object containing handler data.</param>
		public delegate void BarcodeEventHandler (object theImager, CBarcodeEvent barcodeEvent);
		/// <summary>
		/// Internal use only
		/// </summary>
		/// <param name="theImager">Object invoking handler.</param>
		/// <param name="barcodeEvent">Object containing handler data.</param>
		public delegate void IntelBarcodeEventHandler (object theImager, CBarcodeEvent barcodeEvent);
		/// <summary>
		/// Internal use only
		/// </summary>
		/// <param name="theImager">Object invoking handler.</param>
		/// <param name="imageEvent">Object containing handler data.</param>
		public delegate void ImageEventHandler (object theImager, CImageEvent imageEvent);
		/// <summary>
		/// Internal use only
		/// </summary>
		/// <param name="theImager">Object invoking handler.</param>
		/// <param name="imageEvent">Object containing handler data.</param>
		public delegate void IntelImageEventHandler (object theImager, CImageEvent imageEvent);
		/// <summary>
		/// Internal use only
		/// </summary>
		/// <param name="theImager">Object invoking handler.</param>
		/// <param name="textEvent">Object containing handler data.</param>
		public delegate void TextEventHandler (object theImager, CTextEvent textEvent);
		/// <summary>
		/// Internal use only
		/// </summary>
		/// <param name="theImager">Object invoking handler.</param>
		/// <param name="triggerEvent">Object containing handler data.</param>
		public delegate void TriggerEventHandler (object theImager, CTriggerEvent triggerEvent);
		/// <summary>
		/// Internal use only
		/// </summary>
		/// <param name="theImager">Object invoking handler.</param>
		/// <param name="transferProg">Object containing handler data.</param>
		public delegate void TransferProgressEventHandler(object theImager, CTransferProgress transferProg);
		/// <summary>
		/// Internal use only
		/// </summary>
		/// <param name="theImager">Object invoking handler.</param>
		/// <param name="transferProg">Object containing handler data.</param>
		public delegate void FlashingEventHandler(object theImager, CFlashingEvent transferProg);
		/// <summary>
		/// Internal use only
		/// </summary>
		/// <param name="theImager">Object invoking handler.</param>
		/// <param name="hotKey">Object containing handler data.</param>
		public delegate void HotKeyEventHandler(object theImager, CHotKey hotKey);
		// -------------------------------------------------------------
	}
}
