/*
 * Runs one TransportFacade call on a background thread and passes the result to a callback, or
 * null when the call throws. The base constructor stores the callback and message and starts the
 * thread at once, so CallFunction may begin before a subclass constructor body has run. Subclasses
 * choose the operation by overriding CallFunction and read their inputs through the protected
 * properties.
 */
using System;
using System.Threading;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract;
using System.Windows.Forms;

namespace MelreVex.Wireless.Client
{
	/// <summary>
	/// Chạy 1 thread để gọi 1 hàm.
	/// </summary>
	public abstract class AsyncCallBusinessEntityService
	{
		private SendMessageCallBackDelegate _callBackDelegate;
		private ServiceMessage _inputMessage;
		public AsyncCallBusinessEntityService(SendMessageCallBackDelegate callBackDelegate, ServiceMessage inputServiceMessage)
		{
			this._callBackDelegate = callBackDelegate;
			this._inputMessage = inputServiceMessage;

            // As a background thread it does not keep the process alive on exit; the callback also
            // runs on this thread, not on the caller's.
            new Thread(new ThreadStart(this.CallFunction)) { IsBackground = true }.Start();
		}
		public abstract void CallFunction();

		protected ServiceMessage InputMessage { get { return _inputMessage; } }
		protected SendMessageCallBackDelegate CallBackDelegate { get { return _callBackDelegate; } }
	}

	public class AsyncCallBusinessEntityServiceGetItems : AsyncCallBusinessEntityService
	{
		public AsyncCallBusinessEntityServiceGetItems(SendMessageCallBackDelegate callBackDelegate, ServiceMessage inputServiceMessage)
			: base(callBackDelegate, inputServiceMessage)
		{
		}
		public override void CallFunction()
		{
			try
			{
				ServiceMessage operationResult = TransportFacade.GetItems(InputMessage, null);
				// The callback sits inside the try, so if the callback itself throws, it is called
				// a second time with null.
				CallBackDelegate(operationResult);
			}
			catch (Exception)
			{
				CallBackDelegate(null);
			}
		}
	}

	public class AsyncCallBusinessEntityServiceSave : AsyncCallBusinessEntityService
	{
		public AsyncCallBusinessEntityServiceSave(SendMessageCallBackDelegate callBackDelegate, ServiceMessage inputServiceMessage)
			: base(callBackDelegate, inputServiceMessage)
		{
		}
		public override void CallFunction()
		{
			ServiceMessage operationResult;
			try
			{
				// The callback gets the Save result when Save succeeds and null when it throws.
				operationResult = TransportFacade.Save(InputMessage);
			}
			catch (Exception)
			{
				CallBackDelegate(null);
				return;
			}
			CallBackDelegate(operationResult);
		}
	}



}
