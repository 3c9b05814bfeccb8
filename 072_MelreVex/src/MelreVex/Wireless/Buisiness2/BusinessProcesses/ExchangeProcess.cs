using System;

namespace MelreVex.Wireless.Buisiness2.BusinessProcesses
{
    /// <summary>
    /// Class contains functions which perform diagnostics of processing of Inventory Items.
    /// </summary>
    public class ExchangeProcess
    {
        /// <summary>
        /// Class which contains checks specific to processing of Inventory Items.
        /// </summary>
        public class ProcessInventory
        {
            /// <summary>
            /// Function determines if Inventory Item has been already processed.
            /// </summary>
            /// <param name="inventoryItem">Inventory Item to check</param>
            /// <returns>TRUE if Inventory Item has been processed</returns>
            public static bool IsProcessedItem(InventoryItem inventoryItem)
            {
                // An item counts as processed only when it is defined and not the customer's own
                // unit or fee; a defined customer item still returns false.
                return !inventoryItem.IsCustomer && inventoryItem.IsDefined;
            }
        }

        /// <summary>
        /// Function which perform analysis of parsed Activation Inventory Items.
        /// </summary>
        /// <param name="isProcessedESN">determines if ESN item has been processed</param>
        /// <param name="isProcessedSIM">determines if SIM item has been processed</param>
        /// <param name="isLinked">determines if both our, linked items exist</param>
        /// <returns></returns>
        public static int WhatIsProcessed(bool isProcessedESN, bool isProcessedSIM, bool isLinked)
        {
            // Result is a bit mask: bit 0x1 stands for ESN, bit 0x2 for SIM, matching the masks
            // read back in ActivationItemResult.
            int esn = isProcessedESN ? 0x1 : 0x0;
            int sim = isProcessedSIM ? 0x1 : 0x0;
            sim <<= 0x1;
            int result = esn | sim;

            // When the items are linked, processing either one marks both; for example ESN only
            // gives 1, and linked it becomes 3. With nothing processed the result stays 0 even if
            // linked.
            if (isLinked && result != 0)
                result |=  (0x1 | 0x2);

            return result;
	    }

        /// <summary>
        /// Function which on given parsed Activation Inventory Items creates data holder for them.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ActivationItemResult CreateResultFrom(int data)
        {
            // Expects a mask built by WhatIsProcessed; bits other than 0x1 and 0x2 are ignored.
            return new ActivationItemResult(data);
        }
    }

    /// <summary>
    /// Data holder for analysation results of Activation Items.
    /// </summary>
    public struct ActivationItemResult
    {
        /// <summary>
        /// A default struct value reports neither item as processed.
        /// </summary>
        bool _esnProcessed;
        bool _simProcessed;

        internal ActivationItemResult(int data)
        {
            _esnProcessed = (data & 0x1) != 0;
            _simProcessed = (data & 0x2) != 0;
        }

        /// <summary>
        /// Determines if ESN item has been processed.
        /// </summary>
        public bool IsESNProcessed
        {
            get{return _esnProcessed;}
        }
        
        /// <summary>
        /// Determines if SIM item has been processed.
        /// </summary>
        public bool IsSIMProcessed
        {
            get{return _simProcessed;}
        }
    }

    /// <summary>
    /// Data container for Inventory Item.
    /// </summary>
    public struct InventoryItem
    {
        /// <summary>
        /// ESN
        /// </summary>
        public const string ESN = "ESN";
        /// <summary>
        /// SIM
        /// </summary>
        public const string SIM = "SIM";
        
        /// <summary>
        /// The two-argument constructor always sets this to false, so only the three-argument form
        /// can mark a customer item.
        /// </summary>
        bool _isDefined;
        bool _isCustomer;
        String _inventoryItemType;
        /// <summary>
        /// Creates new instance of struct.
        /// </summary>
        /// <param name="inventoryItemType">Type of inventory item</param>
        /// <param name="isDefined">Determines if inventory item has been defined as processed</param>
        public InventoryItem(String inventoryItemType, bool isDefined)
        {
            _inventoryItemType = inventoryItemType;
            _isDefined = isDefined;
            _isCustomer = false;
        }

        /// <summary>
        /// Creates new instance of struct.
        /// </summary>
        /// <param name="inventoryItemType">Type of inventory item</param>
        /// <param name="isDefined">Determines if inventory item has been defined as processed</param>
        /// <param name="isCustomer">Identifies a customers unit or activation fee</param>
        public InventoryItem(String inventoryItemType, bool isDefined, bool isCustomer)
        {
            _inventoryItemType = inventoryItemType;
            _isDefined = isDefined;
            _isCustomer = isCustomer;
        }

        /// <summary>
        /// Gets inventory item type.
        /// </summary>
        public string TypeName
        {
            get{return _inventoryItemType;}
        }
        
        /// <summary>
        /// Gets or sets inventory item definition.
        /// </summary>
        public bool IsDefined
        {
            get{return _isDefined;}
            set{_isDefined = value;}
        }

        /// <summary>
        /// Gets or sets inventory item customer.
        /// </summary>
        public bool IsCustomer
        {
            get { return _isCustomer; }
            set { _isCustomer = value; }
        }
    }
}
