using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;
using ServiceStack;
using ServiceStack.Text;

namespace Quavonix.Private.Contracts.Topology {
	/// <summary>
	/// <see cref="SvcMap"/> represents a mapping for a specific service endpoint (ServiceName) to a service contract (ContractName) for discovery.
	/// </summary>
	public class SvcMap {
		static SvcMap() {
			// Without headers, ToString yields the single line Parse reads back.
			CsvConfig<SvcMap>.OmitHeaders = true;
		}

		/// <summary>
		/// Constructs a <see cref="SvcMap"/> from a map description in CSV format:<br />
		///		- "ContractName,ServiceName [,MapDescription][,MapDisabled]"
		/// </summary>
		public static SvcMap Parse(string map) {
			// Splits on every comma, so a description cannot hold one; parts past the fourth are
			// ignored.
			var components = map.Split(',');
			if (components.Length < 2)
				throw new ArgumentException("Invalid service map specification", "map");

			var result = new SvcMap {
				ContractName = components[0].Trim(),
				ServiceName = components[1].Trim()
			};
			if (components.Length > 2)
				result.MapDescription = components[2].Trim();
			if (components.Length > 3)
				result.MapDisabled = bool.Parse(components[3].Trim());
			return result;
		}

		[Required]
		public string ContractName { get; set; }

		[Required]
		public string ServiceName { get; set; }

		public string MapDescription { get; set; }

		public bool MapDisabled { get; set; }

#region Compound Members

		public override string ToString() {
			return this.ToCsv();
		}

		public override int GetHashCode() {
			// The hash follows the CSV text, so it changes whenever a property is set.
			return this.ToString().GetHashCode();
		}

#endregion
	}
}
