namespace MiveRix.WinForms.JALRIVO.SDK
{	
	using System;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using MiveRix.WinForms.JALRIVO.Utility;

	/// <summary>
	/// Field order and sizes must match the native transfer record; the two IntPtr fields change
	/// size between 32- and 64-bit processes.
	/// </summary>
	internal struct ImageTransferStruct 
	{
		public int structSize;
		public ImageTransfer.BitMask m_mask;
		public BitsPerPixel m_bitsPerPixel; //8bpp default
		public int m_subSample;
		public int m_boundLeft;
		public int m_boundTop;
		public int m_boundRight;
		public int m_boundBottom;
		public CBool m_histogramStretch;
		public Compression m_compressionMode;
		public int m_compressionFactor;
		public int m_edgeFilter;
		public int m_gammaCorrection;
		public int m_textFilter;
		public CBool m_infinityFilter;
		public CBool m_flipImage;
		public CBool m_noiseFilter;
		// If user sets xfermask bit this HWND will receive a
		// message that the scan is complete after the image has been transferred.
		public IntPtr transferNotifyHwnd;
		// If user clears CBool notifyOnEndScan and 
		// also sets xfermask bit this LPINT will contain a
		// percentage integer between 0 and 100.
		public IntPtr transferPercent;
		public CBool m_unsharpenBrighten;
		public CBool m_adaptiveTextFilter;

		public ImageTransferStruct(int n)
		{
			this.structSize = Marshal.SizeOf(typeof(ImageTransferStruct));
			this.m_mask = ImageTransfer.BitMask.ALL;
			this.m_bitsPerPixel = MiveRix.WinForms.JALRIVO.SDK.BitsPerPixel.BPP_8;
			this.m_subSample = 1;
			this.m_boundLeft = 0;
			this.m_boundTop = 0;
			// The default bounds cover a 640 x 480 region, columns 0 to 639 and rows 0 to 479,
			// matching ImgMax.xVga and yVga.
			this.m_boundRight = 639;
			this.m_boundBottom = 479;
			this.m_histogramStretch = CBool.False;
			this.m_compressionMode = Compression.COMPRESSION_LOSSY;
			this.m_compressionFactor = 50;
			this.m_edgeFilter = 0;
			this.m_gammaCorrection = 0;
			this.m_textFilter = 0;
			this.m_infinityFilter = CBool.False;
			this.m_flipImage = CBool.False;
			this.m_noiseFilter = CBool.False;
			this.transferNotifyHwnd = System.IntPtr.Zero;
			this.transferPercent = System.IntPtr.Zero;
			this.m_unsharpenBrighten = CBool.False;
			this.m_adaptiveTextFilter = CBool.False;
		}
	}
}
