/*
 * Builds and exchanges the reader's sequence-mode configuration: a mode plus an ordered list of up
 * to 12 barcode descriptions, each a symbology, length and start characters. SequenceModeStruct
 * holds the mode, a used-entry count and a fixed 12-slot array. SequenceMode edits that array in
 * memory, keeping used entries packed at the front. ReadSequenceModePrivate fills the struct from
 * the device and caches it. WriteSequenceMode sends the whole struct back. Edits therefore only
 * reach the device through an explicit write, and they start from whatever the struct last held.
 */
namespace MiveRix.WinForms.JALRIVO.SDK
{	
	using System;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using MiveRix.WinForms.JALRIVO.Utility;

	/// <summary>
	/// The int argument only selects this constructor. The start-character array is one byte longer
	/// than MAX_START_CHARS, leaving room for a terminating zero after 32 characters.
	/// </summary>
	internal struct SequenceBarcodeStruct 
	{
		public SymID m_symID;
		public int m_nLength;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=33)]
		public byte[] m_startChars;

		public SequenceBarcodeStruct(int n)
		{
			this.m_symID = SymID.NUM_SYMBOLOGIES;
			this.m_nLength = 9999; // SequenceBarcode.MATCH_ALL_LENGTH
			this.m_startChars = new byte[33]; // SequenceBarcode.MAX_START_CHARS + 1; 
		}
	}

	/// <summary>
	/// SequenceBarcode Class -- For those that have barcodes with more than one
	///  barcode to scan, such as a set of mail barcodes, then you could program
	///  the reader so that it requires that both are scanned before the reader
	///  signals good read.  You can also program the reader so that both are
	///  scanned but not all are required.  It would also be possible to specify
	///  that the second barcode and first must both be scanned, but other
	///  barcodes of that type may also be scanned.
	/// </summary>
	public class SequenceBarcode
	{
		public const int MAX_START_CHARS=32;
		public const int MATCH_ALL_LENGTH=9999;

		internal SequenceBarcodeStruct seqCode = new SequenceBarcodeStruct(0);

		public SequenceBarcode(){}
		public SymID SymID
		{
			get
			{
				return this.seqCode.m_symID;
			}
			set
			{
				this.seqCode.m_symID = value;
			}
		}
		public int Length
		{
			get
			{
				return this.seqCode.m_nLength;
			}
			set
			{
				this.seqCode.m_nLength = value; 
			}
		}
		public string StartChars
		{
			get
			{ 
				return StringUtils.ByteArrayToString(this.seqCode.m_startChars, -1);
			}
			
			set
			{
				// At most 32 converted bytes fit, because a zero is written right after them in
				// the 33-byte array. A longer result makes CopyTo or that write throw. An empty
				// string zeroes all 33 bytes.
				if(value != "")
				{
					byte[] bArr = StringUtils.StringToByteArray(value);				
					bArr.CopyTo(this.seqCode.m_startChars, 0);
					this.seqCode.m_startChars[bArr.Length] = 0;
				}
				else
					Array.Clear(this.seqCode.m_startChars, 0, this.seqCode.m_startChars.Length);
			}
		}
	}

	internal struct SequenceModeStruct 
	{
		public int structSize;
		public SequenceMode.BitMask m_mask;
		public SequenceMode.SeqModes m_seqMode;
		public int m_nNumBarcodes;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public SequenceBarcodeStruct[] m_seqBarcodes;
		
		/// <summary>
		/// All 12 slots are created up front with default barcode structs, so the array always has
		/// its full marshalled length. m_nNumBarcodes tells how many slots are in use.
		/// </summary>
		public SequenceModeStruct(int n)
		{
			this.structSize = Marshal.SizeOf(typeof(SequenceModeStruct));	
			this.m_mask = SequenceMode.BitMask.ALL;
			this.m_seqMode = SequenceMode.SeqModes.SEQ_MODE_DISABLED;
			this.m_nNumBarcodes = 0;
			this.m_seqBarcodes = new SequenceBarcodeStruct[SequenceMode.MAX_NUM_SEQUENCE_BARCODES];
			for(int i=0; i<SequenceMode.MAX_NUM_SEQUENCE_BARCODES; i++)
				this.m_seqBarcodes[i] = new SequenceBarcodeStruct(0);
		}
	}

	public class SequenceMode:ImagerUtils
	{
		public const int MAX_NUM_SEQUENCE_BARCODES = 12;

		public enum BitMask
		{
			SEQUENCE_MODE=0,
			SEQUENCE_BARCODES=1,
			ALL=3
		};

		public enum SeqModes
		{
			SEQ_MODE_DISABLED,
			SEQ_MODE_ENABLED,
			SEQ_MODE_REQUIRED 
		};

		/// <summary>
		/// Set once a read has ended in success or an unsupported-engine result. While it is set,
		/// the getters and GetSequenceBarcode reuse the struct without asking the device.
		/// </summary>
		private bool m_bReadConfig;
		internal SequenceModeStruct m_seqModeStruct = new SequenceModeStruct(0);

		public SequenceMode()
		{
			this.m_bReadConfig = false;
		}
		public void SetToDefaults(bool bWriteToFlash)
		{
			ImagerResult ir = DecodeDefs.hhpSetConfigItemToDefaults(ConfigItem.CI_SEQUENCE,bWriteToFlash);
			if(ir != ImagerResult.RESULT_SUCCESS)
			{
				throw new ImagerException(ir);
			}
		}
		public void ReadSequenceMode(SetupType setupType)
		{
			// Clearing the flag forces a fresh read of the requested setup type, replacing any
			// unsaved edits in the struct.
			this.m_bReadConfig = false;
			this.ReadSequenceModePrivate(setupType);
		}
		public void WriteSequenceMode(bool bWriteToFlash)
		{
			// Sends the in-memory struct as it stands, including the mask. Nothing is read first,
			// so edits made before any read start from the constructor defaults.
			ImagerResult ir = DecodeDefs.hhpWriteConfigItem(ConfigItem.CI_SEQUENCE,ref this.m_seqModeStruct,bWriteToFlash);
			if(ir != ImagerResult.RESULT_SUCCESS)
			{
				throw new ImagerException(ir);
			}
		}
		public void GetSequenceBarcode(int nIndex, ref SequenceBarcode seqBarcode)
		{
			// Reads only when nothing is cached yet, so the copy comes from the cached struct. Any
			// failure other than an unsupported engine is thrown here.
			ImagerResult ir = this.ReadSequenceModePrivate(SetupType.ST_CURRENT);
			if((ir != ImagerResult.RESULT_SUCCESS) && (ir != ImagerResult.RESULT_ERR_UNSUPPORTED_ENGINE))
				throw new ImagerException(ir);
			if((nIndex < 0) || (nIndex >= this.m_seqModeStruct.m_nNumBarcodes))
				throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER,"nIndex Out Of Range.");

			this.CopySequenceBarcodeStruct(ref seqBarcode.seqCode,ref this.m_seqModeStruct.m_seqBarcodes[nIndex]); 
		}
		public void SetSequenceBarcode(SequenceBarcode seqBarcode,int nIndex)
		{
			// Unlike Get, an index equal to the used count is accepted. The slot is overwritten,
			// but m_nNumBarcodes is not changed here.
			if((nIndex < 0)|| (nIndex > this.m_seqModeStruct.m_nNumBarcodes) || (nIndex >= SequenceMode.MAX_NUM_SEQUENCE_BARCODES))
				throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER,"nIndex Out Of Range.");

			this.CopySequenceBarcodeStruct(ref this.m_seqModeStruct.m_seqBarcodes[nIndex],ref seqBarcode.seqCode);
		}
		public void AddSequenceBarcode(SequenceBarcode seqBarcode)	
		{
			if(this.m_seqModeStruct.m_nNumBarcodes >= SequenceMode.MAX_NUM_SEQUENCE_BARCODES)
				throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER,"Maximum Number Of Barcodes Reached.");
			
			// The post-increment writes the first free slot and then counts it. For example, with
			// 3 entries the new barcode goes into slot 3 and the count becomes 4.
			this.CopySequenceBarcodeStruct(ref this.m_seqModeStruct.m_seqBarcodes[this.m_seqModeStruct.m_nNumBarcodes++],ref seqBarcode.seqCode);
		}
		public void RemoveSequenceBarcode(int nIndex)	
		{
			if((nIndex < 0) || (nIndex >= this.m_seqModeStruct.m_nNumBarcodes))
				throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER,"nIndex Out Of Range.");
			
			if(nIndex <= (this.m_seqModeStruct.m_nNumBarcodes-1))
			{
				// Later entries shift down one place, and the slot freed at the end is then reset.
				// For example, removing index 1 of 4 sets the count to 3, copies slot 2 to 1 and
				// slot 3 to 2, then clears slot 3.
				this.m_seqModeStruct.m_nNumBarcodes--;
				for(;nIndex < this.m_seqModeStruct.m_nNumBarcodes; nIndex++)
				{
					this.CopySequenceBarcodeStruct(ref this.m_seqModeStruct.m_seqBarcodes[nIndex],ref this.m_seqModeStruct.m_seqBarcodes[nIndex+1]);
				}
			}
			this.ClearSequenceBarcode(this.m_seqModeStruct.m_nNumBarcodes);
		}

		public void InsertSequenceBarcode(SequenceBarcode seqBarcode,int nIndex)
		{
			// The index must point at an existing entry, so this cannot append; AddSequenceBarcode
			// does that. The capacity check comes after the range check.
			if((nIndex < 0) || (nIndex >= this.m_seqModeStruct.m_nNumBarcodes))
				throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER,"nIndex Out Of Range.");
			if(this.m_seqModeStruct.m_nNumBarcodes >= SequenceMode.MAX_NUM_SEQUENCE_BARCODES)
				throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER,"Maximum Number Of Barcodes Reached.");
			
			// Shifting runs from the end backwards so no entry is overwritten before it is moved.
			// For example, inserting at 1 with 3 entries copies slot 2 to 3, then slot 1 to 2,
			// writes slot 1, and the count becomes 4.
			for(int i = this.m_seqModeStruct.m_nNumBarcodes; i > nIndex; i--)
			{
				this.CopySequenceBarcodeStruct(ref this.m_seqModeStruct.m_seqBarcodes[i],ref this.m_seqModeStruct.m_seqBarcodes[i-1]);
			}
			this.CopySequenceBarcodeStruct(ref this.m_seqModeStruct.m_seqBarcodes[nIndex],ref seqBarcode.seqCode);
			this.m_seqModeStruct.m_nNumBarcodes++;
		}

		private void ClearSequenceBarcode(int nIndex)
		{
			// A cleared slot gets SYM_ALL, while a newly constructed one holds NUM_SYMBOLOGIES.
			// Only the first 32 start-character bytes are zeroed; the 33rd is left as it was.
			this.m_seqModeStruct.m_seqBarcodes[nIndex].m_nLength = SequenceBarcode.MATCH_ALL_LENGTH;
			this.m_seqModeStruct.m_seqBarcodes[nIndex].m_symID = SymID.SYM_ALL;
			for(int i = 0;i < SequenceBarcode.MAX_START_CHARS; i++)
			{
				this.m_seqModeStruct.m_seqBarcodes[nIndex].m_startChars[i] = 0;
			}
		}
		private  void CopySequenceBarcodeStruct(ref SequenceBarcodeStruct dest,ref SequenceBarcodeStruct src)
		{
			dest.m_nLength = src.m_nLength;
			dest.m_symID = src.m_symID;
			// Copies 32 start-character bytes, so the 33rd terminator byte of the destination is
			// left as it was.
			Array.Copy(src.m_startChars,dest.m_startChars,SequenceBarcode.MAX_START_CHARS);
		}

		public BitMask mask
		{
			get
			{
				return this.m_seqModeStruct.m_mask;
			}			
			set
			{
				this.m_seqModeStruct.m_mask = value;
			}
		}

		public SequenceMode.SeqModes SeqMode
		{
			get
			{
				this.ReadSequenceModePrivate(SetupType.ST_CURRENT);
				return this.m_seqModeStruct.m_seqMode;
			}
			
			// Only changes the in-memory struct. WriteSequenceMode must be called for the reader
			// to see it.
			set
			{
				this.m_seqModeStruct.m_seqMode = value;
			}
		}

		public int NumberOfBarcodes
		{
			get
			{
				this.ReadSequenceModePrivate(SetupType.ST_CURRENT);
				return this.m_seqModeStruct.m_nNumBarcodes;
			}
		}
		/// <summary>
		/// Failures other than an unsupported engine are returned, not thrown, and leave the cache
		/// flag clear; the property getters ignore the result and use the cached struct.
		/// </summary>
		private ImagerResult ReadSequenceModePrivate(SetupType setupType)
		{
			ImagerResult ir = ImagerResult.RESULT_SUCCESS;
			// Without a counted connection, this returns success and leaves the struct and flag
			// untouched.
			if(ImagerSdk.nConnectCount > 0)
			{
				if(this.m_bReadConfig == false)
				{
					ir = DecodeDefs.hhpReadConfigItem(setupType,ConfigItem.CI_SEQUENCE,ref this.m_seqModeStruct);
					switch(ir)
					{
						case ImagerResult.RESULT_ERR_UNSUPPORTED_ENGINE:
						case ImagerResult.RESULT_SUCCESS:
							this.m_bReadConfig = true;
							break;
						default:
							break;
					}
				}
			}
			return ir;
		}
	}
}
