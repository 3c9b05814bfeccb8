/*
 * Reads an imaging engine's identity and hardware settings through one native call and exposes
 * them as read-only properties. EngineInfoStruct mirrors the native record: fixed-length byte
 * arrays hold the identifier, serial numbers, checksums and firmware revision, and ints hold the
 * aimer, LED, PWM and clock values. EngineInfo owns one such struct and fills it lazily. Every
 * property getter calls ReadInfoPrivate first, which asks the device only while a connection is
 * counted and no read has completed yet. The first getter therefore pays for the read, and later
 * ones return the cached struct until ReadEngineInfo clears the flag.
 */
namespace MiveRix.WinForms.JALRIVO.SDK
{	
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using MiveRix.WinForms.JALRIVO.Utility;

	/// <summary>
	/// Each byte array field carries a ByValArray size, so the marshaller sends it inline with
	/// exactly that many bytes. The arrays assigned in the constructor match those sizes.
	/// </summary>
	internal struct EngineInfoStruct 
	{
		public int structSize;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
		public byte[] m_engId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
		public byte[] m_serialNumber;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
		public byte[] m_customSerialNumber;
		public int m_aimerX;
		public int m_aimerY;
		public int m_laserPower;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
		public byte[] m_firmwareChecksum;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=32)]
		public byte[] m_firmwareRev;
		public int m_ledColorMode;
		public int m_ledColor;
		public int m_pwmFreq;
		public int m_primaryLedCurrent;
		public int m_primaryLedMaxCurrent;
		public int m_secondaryLedCurrent;
		public int m_secondaryLedMaxCurrent;
		public int m_aimerCurrent;
		public int m_aimerMaxCurrent;
		public int m_pixelClockFreq;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
		public byte[] m_registerChecksum;

		/// <summary>
		/// C# structs here cannot declare a parameterless constructor, so an unused int argument
		/// selects this one. It stores the marshalled size of the whole struct in its first field
		/// and allocates every array at its declared length.
		/// </summary>
		public EngineInfoStruct(int n)
		{
			this.structSize = Marshal.SizeOf(typeof(EngineInfoStruct));
			this.m_engId = new byte[4];
			this.m_serialNumber = new byte[16];
			this.m_customSerialNumber = new byte[16];
			this.m_aimerX = 0;
			this.m_aimerY = 0;
			this.m_laserPower = 0;
			this.m_firmwareChecksum = new byte[8];
			this.m_firmwareRev = new byte[32];
			this.m_ledColorMode = 0;
			this.m_ledColor = 0;
			this.m_pwmFreq = 0;
			this.m_primaryLedCurrent = 0;
			this.m_primaryLedMaxCurrent = 0;
			this.m_secondaryLedCurrent = 0;
			this.m_secondaryLedMaxCurrent = 0;
			this.m_aimerCurrent = 0;
			this.m_aimerMaxCurrent = 0;
			this.m_pixelClockFreq = 0;
			this.m_registerChecksum = new byte[8];
		}
	}

	public class EngineInfo:ImagerUtils
	{
		/// <summary>
		/// True once a native read has ended in success or an unsupported-engine result. It stops
		/// later getters from querying the device again.
		/// </summary>
		private bool m_bReadConfig;
		internal EngineInfoStruct m_engineStruct = new EngineInfoStruct(0);

		public EngineInfo()
		{
			this.m_bReadConfig = false;
		}
		/// <summary>
		/// Clears the cache flag before reading, so this is the way to force a fresh query after
		/// the engine's settings may have changed.
		/// </summary>
		public void ReadEngineInfo()
		{
			this.m_bReadConfig = false;
			this.ReadInfoPrivate();
		}
		private void ReadInfoPrivate()
		{
			ImagerResult ir = ImagerResult.RESULT_SUCCESS;
			// With no counted connection nothing is read. Getters then return whatever the struct
			// already holds: zeros and empty arrays after construction, or the values from the
			// last read.
			if(ImagerSdk.nConnectCount > 0)
			{
				if(this.m_bReadConfig == false)
				{
					ir = DecodeDefs.hhpReadEngineInfo(ref this.m_engineStruct);
					// An unsupported engine counts as a completed read, so the flag is set and the
					// struct is used as the native call left it. Any other failure throws before
					// the flag is set, so the next getter tries again.
					switch(ir)
					{
						case ImagerResult.RESULT_ERR_UNSUPPORTED_ENGINE:
						case ImagerResult.RESULT_SUCCESS:
							break;
						default:
							throw new ImagerException(ir);
					}
					this.m_bReadConfig = true;
				}
			}
		}
		public string EngineId
		{
			get
			{
				// Each getter repeats this call, so reading several properties costs one device
				// query per cache cycle, not one per property.
				this.ReadInfoPrivate();
				return StringUtils.ByteArrayToString(this.m_engineStruct.m_engId,-1);				
			}
		}
		public string SerialNumber
		{
			get
			{
				this.ReadInfoPrivate();
				return StringUtils.ByteArrayToString(this.m_engineStruct.m_serialNumber,-1);
			}
		}
		public string CustomSerialNumber
		{
			get
			{
				this.ReadInfoPrivate();
				return StringUtils.ByteArrayToString(this.m_engineStruct.m_customSerialNumber,-1);
			}
		}
		public int AimerX
		{
			get
			{
				this.ReadInfoPrivate();
				return this.m_engineStruct.m_aimerX;
			}
		}
		public int AimerY
		{
			get
			{
				this.ReadInfoPrivate();
				return this.m_engineStruct.m_aimerY;
			}
		}
		public int LaserPower
		{
			get
			{
				this.ReadInfoPrivate();
				return this.m_engineStruct.m_laserPower;
			}
		}
		public string FirmwareChecksum
		{
			get
			{
				this.ReadInfoPrivate();
				return StringUtils.ByteArrayToString(this.m_engineStruct.m_firmwareChecksum,-1);
			}
		}
		public string FirmwareRevision
		{
			get
			{
				this.ReadInfoPrivate();
				return StringUtils.ByteArrayToString(this.m_engineStruct.m_firmwareRev,-1);
			}
		}
		public int LedColorMode
		{
			get
			{
				this.ReadInfoPrivate();
				return this.m_engineStruct.m_ledColorMode;
			}
		}
		public IlluminationType illuminatType
		{
			get
			{
				this.ReadInfoPrivate();
				// A plain cast, so any int the engine reports comes back as an IlluminationType
				// value, even one the enum does not name.
				return (IlluminationType)this.m_engineStruct.m_ledColor;
			}
		}
		public int PwmFrequency
		{
			get
			{
				this.ReadInfoPrivate();
				return this.m_engineStruct.m_pwmFreq;
			}
		}
		public int PrimaryLedCurrent
		{
			get
			{
				this.ReadInfoPrivate();
				return this.m_engineStruct.m_primaryLedCurrent;
			}
		}
		public int PrimaryLedMaxCurrent
		{
			get
			{
				this.ReadInfoPrivate();
				return this.m_engineStruct.m_primaryLedMaxCurrent;
			}
		}
		public int SecondaryLedCurrent
		{
			get
			{
				this.ReadInfoPrivate();
				return this.m_engineStruct.m_secondaryLedCurrent;
			}
		}
		public int SecondaryLedMaxCurrent
		{
			get
			{
				this.ReadInfoPrivate();
				return this.m_engineStruct.m_secondaryLedMaxCurrent;
			}
		}
		public int AimerCurrent
		{
			get
			{
				this.ReadInfoPrivate();
				return this.m_engineStruct.m_aimerCurrent;
			}
		}
		public int AimerMaxCurrent
		{
			get
			{
				this.ReadInfoPrivate();
				return this.m_engineStruct.m_aimerMaxCurrent;
			}
		}
		public int PixelClockFreq
		{
			get
			{
				this.ReadInfoPrivate();
				return this.m_engineStruct.m_pixelClockFreq;
			}
		}
		public string RegisterChecksum
		{
			get
			{
				this.ReadInfoPrivate();
				return StringUtils.ByteArrayToString(this.m_engineStruct.m_registerChecksum,-1);
			}
		}
	}
}
