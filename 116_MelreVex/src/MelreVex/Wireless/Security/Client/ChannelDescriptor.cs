/*
 * Pairs a channel reference name with a type name and resolves that name to a Type when asked.
 */
using System;
using System.Diagnostics;

namespace MelreVex.Wireless.Security.Client
{
	public class ChannelDescriptor
	{
        #region Конструктор
        
		public ChannelDescriptor(string channelRef, string channelComponentTypeName)
		{
            _channelRef = channelRef;
            _channelComponentTypeName = channelComponentTypeName;
		}
            #endregion
		#region Свойства. Только для чтения

        public string RefName
        {
            get { return _channelRef; }
        }

        public string ComponentTypeFullName
        {
            get { return _channelComponentTypeName; }
        }
        
        #endregion

		/// <summary>
		/// Resolves the type name ignoring case and with throwing on error. Any failure is traced
		/// and the NullChannel type is returned instead, so callers always get a non-null Type.
		/// </summary>
		public Type GetChannelType()
		{
			Type channelType = typeof(NullChannel);

            try{ channelType = Type.GetType(ComponentTypeFullName, true,true); }
            catch(Exception ex)
            {
                Trace.Write(ex);
            }

			return channelType;
		}
        
        #region Закрытые поля

        private string _channelRef;
        private string _channelComponentTypeName;
        #endregion
    }
}
