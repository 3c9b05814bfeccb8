using System.Collections;

namespace MelreVex.Wireless.Business.StoreTransfer
{
	/// <summary>
	/// Works out the status of a transfer that needs confirmation from its sent and received
	/// lines: nothing received is in transit, less than sent of some product is partially
	/// received, exactly what was sent (per product, and the same serials) is confirmed, and
	/// anything received beyond what was sent is a discrepance.
	/// </summary>
	public class StatusChecker
	{
		private readonly StoreTransferHeader _header;

		public StatusChecker(StoreTransferHeader header)
		{
			_header = header;
		}

		public TransferComponentsStatusType GetStatus()
		{
			Hashtable sent = QuantitiesByProduct(_header.StoreOutDetails);
			Hashtable received = QuantitiesByProduct(_header.StoreInDetails);
			if (received.Count == 0)
				return TransferComponentsStatusType.IN_TRANSIT;

			bool missing = false;
			foreach (DictionaryEntry entry in received)
			{
				int sentQuantity = sent.ContainsKey(entry.Key) ? (int)sent[entry.Key] : 0;
				if ((int)entry.Value > sentQuantity)
					return TransferComponentsStatusType.DISCREPANCE;
			}
			foreach (DictionaryEntry entry in sent)
			{
				int receivedQuantity = received.ContainsKey(entry.Key) ? (int)received[entry.Key] : 0;
				if (receivedQuantity < (int)entry.Value)
					missing = true;
			}
			if (!missing && !SameSerials())
				return TransferComponentsStatusType.DISCREPANCE;
			return missing ? TransferComponentsStatusType.PARTIALLY_RECEIVED : TransferComponentsStatusType.CONFIRMED;
		}

		// product ID -> quantity over the lines that have a product
		private static Hashtable QuantitiesByProduct(BusinessBase.FLCollection details)
		{
			Hashtable quantities = new Hashtable();
			foreach (StoreTransferDetails detail in details)
			{
				if (detail.Product == null || detail.Product.ForeignKeyID == null || detail.Product.ForeignKeyID == System.DBNull.Value || detail.Quantity == 0)
					continue;
				string key = detail.Product.ForeignKeyID.ToString();
				quantities[key] = (quantities.ContainsKey(key) ? (int)quantities[key] : 0) + detail.Quantity;
			}
			return quantities;
		}

		// every received serial was sent
		private bool SameSerials()
		{
			Hashtable sentSerials = new Hashtable();
			foreach (StoreTransferDetails detail in _header.StoreOutDetails)
			{
				foreach (DetailsSerialStock serial in detail.Serials)
					sentSerials[serial.Serial1.Trim()] = true;
			}
			foreach (StoreTransferDetails detail in _header.StoreInDetails)
			{
				foreach (DetailsSerialStock serial in detail.Serials)
				{
					if (!sentSerials.ContainsKey(serial.Serial1.Trim()))
						return false;
				}
			}
			return true;
		}
	}
}
