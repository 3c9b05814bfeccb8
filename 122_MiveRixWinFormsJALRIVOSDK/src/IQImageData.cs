/*
 * Holds the region and size settings for an image request in a struct laid out for native calls.
 * IQImageData wraps that struct with properties. Most setters reject out-of-range values with a
 * parameter ImagerException before anything is stored, so the struct only holds values that passed
 * those checks.
 */
namespace MiveRix.WinForms.JALRIVO.SDK
{	
	using System;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using MiveRix.WinForms.JALRIVO.Utility;

	/// <summary>
	/// Sequential layout with Pack=1 keeps the fields in declared order with no padding between
	/// them. CBool is the last field.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=1)]
	internal struct IQImageDataStruct 
	{
		public int structSize;
		public int m_aspectRatio;
		public int m_xOffset;
		public int m_yOffset;
		public int m_width;
		public int m_height;
		public int m_maxWidth;
		public int m_maxHeight;
		public CBool m_sendBinary;

		/// <summary>
		/// The int argument only selects this constructor. The defaults are a 124 by 58 region at
		/// offset (2, 44) within a 1280 by 960 maximum, with binary sending on.
		/// </summary>
		public IQImageDataStruct(int n)
		{
			this.structSize = Marshal.SizeOf(typeof(IQImageDataStruct));
			this.m_aspectRatio = 1;
			this.m_xOffset = 2;
			this.m_yOffset = 44;
			this.m_width = 124;
			this.m_height = 58;
			this.m_maxWidth = 1280;
			this.m_maxHeight = 960;
			this.m_sendBinary = CBool.True;
		}
	}

	public class IQImageData
	{
		internal IQImageDataStruct m_iqData = new IQImageDataStruct(0);
		public IQImageData() {}

		public int aspectRatio
		{
			get
			{
				return this.m_iqData.m_aspectRatio;
			}
			
			set
			{
				// Accepts 0 through 100 inclusive. The xOffset and yOffset setters below store any
				// value unchecked.
				if((value < 0) || (value > 100))
					throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER,"aspectRatio Of Range.");
				this.m_iqData.m_aspectRatio = value;
			}
		}
		public int xOffset
		{
			get
			{
				return this.m_iqData.m_xOffset;
			}
			
			set
			{
				this.m_iqData.m_xOffset = value;
			}
		}

		public int yOffset
		{
			get
			{
				return this.m_iqData.m_yOffset;
			}
			
			set
			{
				this.m_iqData.m_yOffset = value;
			}
		}

		public int width
		{
			get
			{
				return this.m_iqData.m_width;
			}
			
			set
			{
				// Width must be 1 through 1280 and height 1 through 960. maxWidth and maxHeight
				// also accept 0.
				if((value <= 0) || (value > 1280))
					throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER,"width Out Of Range.");

				this.m_iqData.m_width = value;
			}
		}

		public int height
		{
			get
			{
				return this.m_iqData.m_height;
			}
			
			set
			{
				if((value <= 0) || (value > 960))
					throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER,"Height Out Of Range.");
				this.m_iqData.m_height = value;
			}
		}

		public int maxWidth
		{
			get
			{
				return this.m_iqData.m_maxWidth;
			}
			
			set
			{
				if((value < 0) || (value > 1280))
					throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER,"maxWidth Out Of Range.");

				this.m_iqData.m_maxWidth = value;
			}
		}

		public int maxHeight
		{
			get
			{
				return this.m_iqData.m_maxHeight;
			}
			
			set
			{
				if((value < 0) || (value > 960))
					throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER,"maxHeight Out Of Range.");
				this.m_iqData.m_maxHeight = value;
			}
		}
		public bool sendBinary
		{
			get
			{
				// Maps the CBool stored in the struct to bool. Only CBool.True reads as true.
				return((this.m_iqData.m_sendBinary == CBool.True)?true:false);
			}
			
			set
			{
				if(value)
					this.m_iqData.m_sendBinary = CBool.True;
				else
					this.m_iqData.m_sendBinary = CBool.False;
			}
		}
	}
}
