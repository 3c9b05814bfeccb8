using System;
using System.Collections;
using System.ComponentModel;

namespace wireless.configuration.uip.Terminal
{
   /// <summary>
   /// One piece of registered POS equipment (receipt printer, pin pad, signature pad): its name,
   /// port and port settings, and its device settings kept as named string entries in Signals. The
   /// derived classes add one entry per setting in their constructors and read and write them by
   /// name.
   /// </summary>
   public class POSEquipmentItem
   {
      private string _name = string.Empty;
      private string _port = string.Empty;
      private string _portInfo = string.Empty;
      private readonly POSEquipmentSignalCollection _signals = new POSEquipmentSignalCollection();

      /// <summary>
      /// The device name ("None" for the empty entry of each list).
      /// </summary>
      public string Name
      {
         get { return _name; }
         set { _name = value ?? string.Empty; }
      }

      /// <summary>
      /// The port the device is attached to, e.g. "COM1:".
      /// </summary>
      public string Port
      {
         get { return _port; }
         set { _port = value ?? string.Empty; }
      }

      /// <summary>
      /// The port settings (for a printer the queue name); empty when the device is not configured.
      /// </summary>
      public string PortInfo
      {
         get { return _portInfo; }
         set { _portInfo = value ?? string.Empty; }
      }

      /// <summary>
      /// The device settings, by name.
      /// </summary>
      [Browsable(false)]
      public POSEquipmentSignalCollection Signals
      {
         get { return _signals; }
      }

      public override string ToString()
      {
         return Name;
      }
   }

   /// <summary>
   /// One named device setting of a <see cref="POSEquipmentItem"/>; the value is kept as text.
   /// </summary>
   public class POSEquipmentSignal
   {
      private readonly string _name;
      private string _value = string.Empty;

      public POSEquipmentSignal(string name)
      {
         _name = name;
      }

      public string Name
      {
         get { return _name; }
      }

      public string Value
      {
         get { return _value; }
         set { _value = value ?? string.Empty; }
      }

      public override string ToString()
      {
         return _name + "=" + _value;
      }
   }

   /// <summary>
   /// The named settings of a piece of equipment, in the order added. Names are matched exactly,
   /// case included. Once MaxLength is set (0 means no limit), adding beyond it throws.
   /// </summary>
   public class POSEquipmentSignalCollection : CollectionBase
   {
      private int _maxLength;

      /// <summary>
      /// The most entries the collection takes; 0 for no limit.
      /// </summary>
      public int MaxLength
      {
         get { return _maxLength; }
         set
         {
            if (value < 0 || (value > 0 && value < Count))
               throw new ArgumentOutOfRangeException("value", value, "MaxLength cannot be below the number of entries.");
            _maxLength = value;
         }
      }

      /// <summary>
      /// The entry with the given name; an unknown name throws.
      /// </summary>
      public POSEquipmentSignal this[string name]
      {
         get
         {
            foreach (POSEquipmentSignal signal in InnerList)
            {
               if (signal.Name == name)
                  return signal;
            }
            throw new ArgumentException("Unknown signal '" + name + "'.", "name");
         }
      }

      public POSEquipmentSignal this[int index]
      {
         get { return (POSEquipmentSignal)InnerList[index]; }
      }

      /// <summary>
      /// Adds an entry with an empty value and returns it. A name already present throws.
      /// </summary>
      public POSEquipmentSignal Add(string name)
      {
         if (Contains(name))
            throw new ArgumentException("Signal '" + name + "' already exists.", "name");
         POSEquipmentSignal signal = new POSEquipmentSignal(name);
         List.Add(signal);
         return signal;
      }

      public bool Contains(string name)
      {
         foreach (POSEquipmentSignal signal in InnerList)
         {
            if (signal.Name == name)
               return true;
         }
         return false;
      }

      protected override void OnInsert(int index, object value)
      {
         if (_maxLength > 0 && Count >= _maxLength)
            throw new InvalidOperationException("The signal list is full (" + _maxLength + " entries).");
         base.OnInsert(index, value);
      }

      protected override void OnValidate(object value)
      {
         if (!(value is POSEquipmentSignal))
            throw new ArgumentException("value must be of type POSEquipmentSignal.", "value");
      }
   }
}
