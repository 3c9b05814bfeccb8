/*
 * Moves captured images between a native buffer and managed memory. ImageDataStruct is the
 * native-side record: its constructor allocates an unmanaged buffer sized from ImgMax and
 * zero-fills it. ImageData keeps a managed copy of the image bytes and metadata.
 * SetFromImageStruct pulls a returned image out of the native buffer into the managed one, growing
 * it when needed. GetImageStructData pushes the managed bytes and metadata back into a struct's
 * buffer.
 */
namespace MiveRix.WinForms.JALRIVO.SDK
{	
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using MiveRix.WinForms.JALRIVO.Utility;

	/// <summary>
	/// INTERNAL STRUCTURE
	/// </summary>
	internal struct ImageDataStruct 
	{
		public int structSize;
		public IntPtr m_bufferPtr;
		public int m_bufferSize;
		public ImageData.FileFormat m_format;
		public int m_jpegQFactor;
		public int m_bytesReturned;
		public int m_imgWidth;
		public int m_imgHeight;
		public int m_gain;
		public int m_exposureTime;

		public ImageDataStruct(int nWidth,int nHeight)
		{
			// Both arguments are replaced by ImgMax, so every instance is sized for 1280 by 960.
			// m_bufferSize becomes 1280 × 960 = 1228800.
			nWidth=ImgMax.x;
			nHeight=ImgMax.y;
			this.structSize = Marshal.SizeOf(typeof(ImageDataStruct));
			this.m_format = ImageData.FileFormat.FF_RAW_GRAY;
			this.m_jpegQFactor = 100;
			this.m_bytesReturned = 0;
			this.m_gain = 1;
			this.m_exposureTime = 1000;
			this.m_imgWidth = nWidth;
			this.m_imgHeight = nHeight;
			this.m_bufferSize = nWidth * nHeight;
			// The allocation is four thirds of m_bufferSize: 1228800 × 4 / 3 = 1638400 bytes.
			// Copying the zeroed managed array in leaves the native buffer all zeros.
			byte[] nativeBuffer = new byte[(this.m_bufferSize * 4)/3];
			this.m_bufferPtr = Alloc.sysLocalAlloc(0x0040,nativeBuffer.Length);
			Marshal.Copy(nativeBuffer,0,this.m_bufferPtr,nativeBuffer.Length);
		}
	}

	public class ImageData
	{
		public enum FileFormat
		{
			FF_RAW_BINARY = 0,
			FF_RAW_GRAY = 1,
			FF_TIFF_BINARY = 2,
			FF_TIFF_BINARY_PACKBITS = 3,
			FF_TIFF_GRAY = 4,
			FF_JPEG_GRAY = 5,
			FF_BMP_GRAY = 6
		}
		private byte[] m_imgBuffer;
		private int m_bufferSize;
		private ImageData.FileFormat m_format;
		private int m_jpegQFactor;
		private int m_bytesReturned;
		private int m_imgWidth;
		private int m_imgHeight;

		/// <summary>
		/// Only a positive byte count is treated as an image. A zero or negative count resets every
		/// member to its defaults and drops the buffer reference.
		/// </summary>
		internal void SetFromImageStruct(ImageDataStruct imgStruct)
		{
			if(imgStruct.m_bytesReturned > 0)
			{
				this.m_bytesReturned = imgStruct.m_bytesReturned;
				// The managed buffer is replaced, not resized, so its old contents are not kept.
				// It grows only. For example, a 5000-byte buffer receiving 3000 bytes is reused,
				// and m_bufferSize stays 5000.
				if(this.m_bytesReturned > this.m_bufferSize)
				{
					try
					{
						this.m_imgBuffer = new byte[this.m_bytesReturned];
						this.m_bufferSize = this.m_bytesReturned;
					}
					catch (Exception e)
					{
						throw new ImagerException(ImagerResult.RESULT_ERR_MEMORY,e.Message);
					}
				}
				// Exactly bytesReturned bytes are copied. Bytes past that point in a reused,
				// larger buffer keep their earlier contents.
				Marshal.Copy(imgStruct.m_bufferPtr,this.m_imgBuffer,0,this.m_bytesReturned);
				this.m_format = imgStruct.m_format;
				this.m_jpegQFactor = imgStruct.m_jpegQFactor;
				this.m_imgWidth = imgStruct.m_imgWidth;
				this.m_imgHeight = imgStruct.m_imgHeight;
			}
			else
				InitializeMembers();
		}

		/// <summary>
		/// Copies the full m_bufferSize bytes, not just bytesReturned, into the struct's native
		/// buffer. It throws if the struct reports a smaller buffer. Exposure time and gain are
		/// always sent as zero.
		/// </summary>
		internal void GetImageStructData(ref ImageDataStruct imgStruct)
		{
			imgStruct.m_bytesReturned = this.m_bytesReturned;
			if(this.m_bufferSize > 0)
			{
				if(imgStruct.m_bufferSize < this.m_bufferSize)
					throw new ImagerException(ImagerResult.RESULT_ERR_BUFFER_TOO_SMALL,"Buffer Larger Than Largest Image");
				Marshal.Copy(this.m_imgBuffer,0,imgStruct.m_bufferPtr,this.m_bufferSize);
			}
			imgStruct.m_format = this.m_format;
			imgStruct.m_imgHeight = this.m_imgHeight;
			imgStruct.m_imgWidth = this.m_imgWidth;
			imgStruct.m_jpegQFactor = this.m_jpegQFactor;
			imgStruct.m_exposureTime = 0;
			imgStruct.m_gain = 0;
		}

		public ImageData()
		{
			this.InitializeMembers();
		}

		public byte[] buffer
		{
			get
			{
				return this.m_imgBuffer;
			}			
			set
			{
				this.m_imgBuffer = value;
				this.m_bufferSize = this.m_imgBuffer.Length; 
			}
		}

		public int bufferSize
		{
			get
			{
				return this.m_bufferSize;
			}			
			set
			{
				// Growing allocates a new array and copies the old bytes to its start. For
				// example, 100 bytes becomes a 200-byte array whose first 100 bytes are kept. A
				// smaller value throws. An equal value leaves the array untouched.
				if( (this.m_imgBuffer == null) || (value > this.m_bufferSize) )
				{
					//Resize array
					byte[] newBuffer = new byte[value];
					if(this.m_imgBuffer != null)
						this.m_imgBuffer.CopyTo(newBuffer,0);
					this.m_imgBuffer = newBuffer;
				}
				else if (value < this.m_bufferSize)
				{
					throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER,"Buffer Size Too Small");
				}

				this.m_bufferSize = value;
			}
		}

		public FileFormat format
		{
			get
			{
				return m_format;
			}			
			set
			{
				this.m_format = value;
			}
		}

		public int jpegQFactor
		{
			get
			{
				return this.m_jpegQFactor;
			}			
			set
			{
				if((value < 0) || (value > 100))
					throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER,"jpegQFactor");
				this.m_jpegQFactor = value;
			}
		}

		public int bytesReturned
		{
			get
			{
				return this.m_bytesReturned;
			}			
		}

		public int imgWidth
		{
			get
			{
				return this.m_imgWidth;
			}			
			set
			{
				if((value < 0) || (value > ImgMax.x))
					throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER,"imgWidth");
				this.m_imgWidth = value;
			}
		}

		public int imgHeight
		{
			get
			{
				return this.m_imgHeight;
			}			
			set
			{
				if((value < 0) || (value > ImgMax.y))
					throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER,"imgHeight");
				this.m_imgHeight = value;
			}
		}
		internal int nBytesReturned
		{
			set
			{
				this.m_bytesReturned = value;
			}			
		}
		private void InitializeMembers()
		{
			// The managed default format is BMP gray, unlike the struct constructor's raw gray.
			this.m_imgBuffer = null;
			this.m_bufferSize = 0;
			this.m_format = ImageData.FileFormat.FF_BMP_GRAY;
			this.m_jpegQFactor = 100;
			this.m_bytesReturned = 0;
			this.m_imgWidth = 0;
			this.m_imgHeight = 0;
		}
	}
}
