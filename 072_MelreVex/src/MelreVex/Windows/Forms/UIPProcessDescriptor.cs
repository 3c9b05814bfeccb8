/*
 * Pairs a session key with a control. Instances come only from Create, which rejects a null key or
 * control with ArgumentNullException. Two descriptors are equal when their keys are equal and they
 * hold the very same control instance. A list search can therefore find an existing pair using a
 * freshly created descriptor.
 */
using System;
using System.Windows.Forms;

namespace MelreVex.Windows.Forms
{
	/// <summary>
	/// Descrição resumida de UIPProcessDescriptor.
	/// </summary>
	public class UIPProcessDescriptor : IDisposable
	{
		private object _sessionKey;
		private Control _control;


		private UIPProcessDescriptor(object sessionKey, Control control)
		{
			_sessionKey = sessionKey;
			_control = control;
		}


		/// <summary>
		/// Chave da sessão onde o form foi criado.
		/// </summary>
		public object SessionKey
		{
			get
			{
				return _sessionKey;
			}
		}	


		public Control Control 
		{
			get 
			{
				return _control;
			}
		}


		public bool IsForm
		{
			get 
			{
				// True for a Form or any class derived from it.
				return _control is Form;
			}
		}


		#region IDisposable Members

		void IDisposable.Dispose()
		{
			_control = null;
			_sessionKey = null;
		}

		#endregion


		#region funçoes estaticas

		public static UIPProcessDescriptor Create(object sessionKey, Control control)
		{
			if(sessionKey == null) 
			{
				throw new ArgumentNullException("sessionKey", string.Format("sessionKey can be undefined."));
			}

			if(control == null)
			{
				throw new ArgumentNullException("control", string.Format("control can be undefined."));
			}

			return new UIPProcessDescriptor(sessionKey, control);
		}

		#endregion


		public override int GetHashCode() 
		{
			return base.GetHashCode ();
		}



		public override bool Equals(object obj)
		{
			if(obj == null ||
				!(obj is UIPProcessDescriptor))
			{
				return false;
			}

			UIPProcessDescriptor tmp = (UIPProcessDescriptor)obj;

			// Keys are compared with Equals, so two boxed integers holding 7 match. The control
			// must be the same reference.
			return ((tmp.SessionKey.Equals(this.SessionKey) || tmp.SessionKey == this.SessionKey) &&
				tmp.Control == this.Control);

		}

	}
}
