using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;

namespace MelreVex.Windows.Forms
{
	/// <summary>
	/// Descrição resumida de FormManager.
	/// </summary>
	public sealed class FormManager
	{

		#region inner delegate

		/// <summary>
		/// Removal goes through this delegate, which the Closed handler invokes.
		/// </summary>
		private delegate void RemoveFormDelegate(Form frm);

		#endregion

		private static FormManager _instance =  new FormManager();

		private ArrayList _formList;

		private FormManager.RemoveFormDelegate _removeDelegateForm;

		internal FormManager()
		{
			_formList = new ArrayList();
			_removeDelegateForm = new RemoveFormDelegate(RemoveForm);
		}

		#region properties

		public static FormManager Instance
		{
			get	
			{
				return _instance;
			}
		}

		#endregion

		#region metodos publicos



		/// <summary>
		/// Registers a form under a session key and hooks its Closed event so the entry is dropped
		/// when the form closes. Returns false without hooking anything if the same key and form
		/// pair is already registered.
		/// </summary>
		public bool Add(object sessionKey, Form control) 
		{
			lock(_formList.SyncRoot)
			{
				if(Contains(sessionKey, control)) 
				{
					return false;
				}

				// Create throws ArgumentNullException for a null session key or form, so nothing is
				// added in that case.
				_formList.Add(UIPProcessDescriptor.Create(sessionKey, control));
				control.Closed += new EventHandler(control_Closed);
			}

			return true;
		}


		/// <summary>
		/// Verifica se existe um form do tipo indicado pelo parâmetro.
		/// </summary>
		/// <param name="sessionKey">Chave da sessão.</param>
		/// <param name="formType">Tipo da janela que se deseja verificar a existência.</param>
		/// <returns>Retorna true caso o form procurado exista.</returns>
		public bool HasFormBy(object sessionKey, Type formType)
		{
			foreach(UIPProcessDescriptor descr in this.FindBy(sessionKey))
			{
				if(formType.IsInstanceOfType(descr.Control))
				{
					return true;
				}
			}

			return false;
		}


		/// <summary>
		/// Procura um form do tipo indicada do parâmetro.
		/// </summary>
		/// <param name="sessionKey">Chave da sessão.</param>
		/// <param name="formType">Tipo da janela que se deseja buscar.</param>
		/// <returns>Caso exista o form do tipo procurado retorna-o, caso contrário retorna null.</returns>
		/// <remarks>Caso existam mais formulários na com a mesma chave de sessão do mesmo tipo, somente o primeiro será retornado.</remarks>
		public Control FindFormBy(object sessionKey, Type formType)
		{
			foreach(UIPProcessDescriptor descr in this.FindBy(sessionKey))
			{
				if(formType.IsInstanceOfType(descr.Control))
				{
					return descr.Control;
				}
			}

			return null;
		}


		/// <summary>
		/// Procura todos os forms do tipo indicado pelo parâmetro formType.
		/// </summary>
		/// <param name="sessionKey">Chave da sessão.</param>
		/// <param name="formType">Tipo da janela que se deseja buscar.</param>
		/// <returns>Retorna a lista de form do tipo procurado.</returns>
		public Control[] FindFormAllBy(object sessionKey, Type formType)
		{
			ArrayList propList = new ArrayList();

			foreach(UIPProcessDescriptor descr in this.FindBy(sessionKey))
			{
				if(formType.IsInstanceOfType(descr.Control))
				{
					propList.Add(descr.Control);
				}
			}

			return (Control[])propList.ToArray(typeof(Control));
		}

		/// <summary>
		/// Apresenta o form na tela, maximizando o mesmo caso necessario e o trazendo para a frente.
		/// </summary>
		/// <param name="form"></param>
		public static void ActivateForm(Form form)
		{
			if(!form.Visible)
			{
				form.Show();
			}

			if(form.WindowState == FormWindowState.Minimized)
			{
				form.WindowState = FormWindowState.Normal;
			}

			if(Form.ActiveForm != form)
			{
				form.Activate();
			}
		}

		#endregion

		#region metodos privados

		/// <summary>
		/// Returns a snapshot array so callers can enumerate without holding the lock while the
		/// list changes.
		/// </summary>
		private UIPProcessDescriptor[] FindBy(object sessionKey) 
		{
			ArrayList list = new ArrayList();

			lock(_formList.SyncRoot)
			{

				foreach(UIPProcessDescriptor descr in _formList)
				{
					// Throws if a stored descriptor had its key cleared through Dispose, since the
					// key is dereferenced here.
					if(descr.SessionKey.Equals(sessionKey)) 
					{
						list.Add(descr);
					}
				}
			}
			return (UIPProcessDescriptor[])list.ToArray(typeof(UIPProcessDescriptor));
		}


		private UIPProcessDescriptor[] FindBy(Form form) 
		{
			ArrayList list = new ArrayList();

			lock(_formList.SyncRoot)
			{

				foreach(UIPProcessDescriptor descr in _formList)
				{
					if(form == descr.Control) 
					{
						list.Add(descr);
					}
				}
			}
			return (UIPProcessDescriptor[])list.ToArray(typeof(UIPProcessDescriptor));
		}


		/// <summary>
		/// Equality is by session key and form reference, so one form may be registered under
		/// several different keys.
		/// </summary>
		private bool Contains(object sessionKey, Control control)
		{
			lock(_formList.SyncRoot)
			{
				UIPProcessDescriptor descr = UIPProcessDescriptor.Create(sessionKey, control);

				foreach(object itemList in _formList)
				{
					if(((UIPProcessDescriptor)itemList).Equals(descr))
					{
						return true;  //encontrado.
					}
				}
			}

			return false; //não encontrado.
		}


		private void control_Closed(object sender, EventArgs e)
		{
			// Removal runs synchronously, so the entry is gone once the form has closed.
			this._removeDelegateForm((Form)sender);
		}


		/// <summary>
		/// Every entry for the form is removed, across all session keys, and its Closed handler is
		/// unhooked once per entry.
		/// </summary>
		private void RemoveForm(Form frm)
		{
			lock(_formList.SyncRoot)
			{
				// FindBy returns a copy, so removing from the list inside this loop does not break
				// the enumeration.
				foreach(UIPProcessDescriptor descr in this.FindBy(frm)) 
				{
					((Form)descr.Control).Closed -= new EventHandler(control_Closed);
					_formList.Remove(descr);
				}
			}
		}

		#endregion

	}
}
