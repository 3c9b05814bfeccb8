/*
 * Turns a handset serial into decimal form. 8- and 14-character inputs are read as hex and
 * rewritten as 11- and 18-digit decimal strings built from two zero-padded fields. 11- and
 * 18-character inputs are returned unchanged, and any other length throws with the SKU in the
 * message.
 */
using System;
using System.Text;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.ImportSlip
{
	public class ESNConvertor
	{
		public static string ConvertESN(string esn, string sku)
		{
			// Hex ESN
			if (8 == esn.Length)
			{
				StringBuilder zero = new StringBuilder("00000000000");
				string strTmep = esn.Substring(0, 2);
				if (String.Compare(strTmep, "00", true) == 0 || String.Compare(strTmep, "01", true) == 0)
				{
                    // Example: "0100000A" is 16777226; shifting right 18 bits gives 64 and masking
                    // the low 18 bits gives 10, so the result is "00064000010".
                    long lTep = Convert.ToInt64(esn, 16);
                    long value = lTep >> 18;
                    long id = lTep & 262143;
					strTmep = Convert.ToString(value);						
					// Each Replace swaps the trailing zeros of a fixed-width field for the digits,
					// which right-aligns them; every field is wide enough for the largest value
					// its hex digits can hold.
					zero.Replace(zero.ToString(5-strTmep.Length, 5 - (5 - strTmep.Length)),strTmep, 5-strTmep.Length, 5-(5-strTmep.Length));
					strTmep = Convert.ToString(id);
					zero.Replace(zero.ToString(11-strTmep.Length, 11-(11-strTmep.Length)), strTmep, 11-strTmep.Length, 11-(11-strTmep.Length));
					return zero.ToString();
				}
				else
				{
					// Other prefixes split into 2 hex digits shown as 3 decimal digits and 6 hex
					// digits shown as 8, so "8000000F" becomes "12800000015".
					strTmep = Convert.ToInt64(esn.Substring(0, 2), 16).ToString();
					zero.Replace(zero.ToString(3-strTmep.Length, 3-(3-strTmep.Length)), strTmep, 3-strTmep.Length, 3-(3-strTmep.Length));

					strTmep = Convert.ToInt64(esn.Substring(2, 6), 16).ToString();
					zero.Replace(zero.ToString(11-strTmep.Length, 11-(11-strTmep.Length)), strTmep, 11-strTmep.Length, 11-(11-strTmep.Length));

					return zero.ToString();
				}					
			}
			else if(11 == esn.Length)
			{
				// Dec ESN
				return esn;
			}
			else if (14 == esn.Length)
			{
				StringBuilder zero = new StringBuilder("000000000000000000");
				// Hex MEID
				string strTmep = Convert.ToInt64(esn.Substring(0, 8), 16).ToString();
				zero.Replace(zero.ToString(10-strTmep.Length, 10-(10-strTmep.Length)), strTmep, 10-strTmep.Length, 10-(10-strTmep.Length));
							 
				strTmep = Convert.ToInt64(esn.Substring(8, 6), 16).ToString();
				zero.Replace(zero.ToString(18-strTmep.Length, 18-(18-strTmep.Length)), strTmep, 18-strTmep.Length, 18-(18-strTmep.Length));

				return zero.ToString();
			}
			else if (18 == esn.Length)
			{
				// Dec MEID
				return esn;
			}
			else
			{
				throw new Exception(string.Format("Input Esn or MEID {0} does not have correct length. SKU - {1}.", esn, sku));
			}
			
		}
	}
}
