/*
 * One application-wide filter watches activation and system-command messages. For each such
 * message whose window belongs to this application, it asks every subscriber to add its grids to
 * an event args object. Grids that share a top-level parent with the message's window are put back
 * into edit mode on their active cell through UnlockGrid. The filter registers with Application
 * when the static instance is created, and PreFilterMessage always returns false, so it consumes
 * no message.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace MelreVex.Windows.Forms
{
	/// <summary>
	/// Descrição resumida de UnlockGridMsgFilter.
	/// </summary>
	public sealed class UnlockGridMsgFilter : System.ComponentModel.Component, IMessageFilter
	{
		/// <summary>
		/// These activation states in WParam count as becoming active; any other value is ignored.
		/// </summary>
		private const int WA_ACTIVE = 1;
		private const int WA_CLICKACTIVE = 2;

		/// <summary>
		/// Created when the type is first used. The private constructor then installs the filter on
		/// the calling thread's message loop.
		/// </summary>
		private static UnlockGridMsgFilter _instance = new UnlockGridMsgFilter();

		private UnlockGridMsgFilter() 
		{
			Application.AddMessageFilter(this);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				Application.RemoveMessageFilter(this);
			}

			base.Dispose(disposing);
		}


		public event UltraGridLockedDamageHandler UltraGridLockedDamage;

		#region IMessageFilter Members
		bool IMessageFilter.PreFilterMessage(ref Message m)
		{
			switch(m.Msg)
			{
					//WM_MOUSEACTIVATE ou WM_CHILDACTIVATE ou WM_SYSCOMMAND ou WM_MDIACTIVATE
				case 0x0021:
				case 0x0022:
				case 0x0112:
				case 0x0222:

					// FromHandle returns null for windows not owned by this application; such
					// messages are ignored.
					this.OnUltraGridLockedDamage(Control.FromHandle(m.HWnd));
					break;

				case (0x0006):// Inactivate.
					// WParam carries the activation state. For example, WA_CLICKACTIVE (2)
					// triggers an unlock, while any value other than 1 or 2 does not.
					int err = (int)m.WParam;

					if((err == WA_ACTIVE) || (err == WA_CLICKACTIVE))
					{
						this.OnUltraGridLockedDamage(Control.FromHandle(m.HWnd));
					}
					break;

				case (0x0086): // Active
			
					// A nonzero WParam triggers the unlock; zero is ignored.
					if(Convert.ToBoolean((int)m.WParam))
					{
						this.OnUltraGridLockedDamage(Control.FromHandle(m.HWnd));
					}
					break;
			}

			// Returning false lets every message continue on to its window.
			return false;
		}

		#endregion 

		#region metodos privados

		private void OnUltraGridLockedDamage(Control ctrl) 
		{
			UltraGridLockedDamageHandler handler = this.UltraGridLockedDamage;

			// Nothing is collected unless there is a subscriber and the window belongs to this
			// application.
			if(handler != null && ctrl != null)
			{
				UltraGridLockedDamageEventArgs args = new UltraGridLockedDamageEventArgs();

				// Subscribers append their grids during this call, so the list is complete once
				// the call returns.
				handler(this, args);

				if(args.GetGrids().Length > 0)
				{
					foreach(UltraGrid tmp in args.GetGrids())
					{
						// Only grids on the same top-level window are unlocked. For example,
						// activating form A leaves the grids on form B alone.
						if(GetOwnerForm(tmp) == GetOwnerForm(ctrl))
						{
							UnlockGrid(tmp);
						}
					}
				}
			}
		}


		private static Control GetOwnerForm(Control ctrl) 
		{
			// Walks Parent up to the root control; a control with no parent is its own root.
			if(ctrl.Parent == null) 
			{
				return ctrl;
			}

			return GetOwnerForm(ctrl.Parent);
		}


		#endregion 

		#region face publica

		public static UnlockGridMsgFilter Instance
		{
			get
			{
				return _instance;
			}
		}

		public static void UnlockGrid(UltraGrid grid) 
		{
			if(grid == null || grid.IsDisposed)
			{
				return;
			}

			UltraGridCell cell = grid.ActiveCell;

			if(cell != null) 
			{
                CellUIElement cellUIElement = (CellUIElement)cell.GetUIElement();

				if(cellUIElement == null) 
				{
					return;
				}
				// Only cells in columns that allow editing are put back into edit mode.
				if(cellUIElement.Column.CellActivation != Activation.AllowEdit) 
				{
					return;
				}

				try
				{
					if(cellUIElement.ChildElements.Count > 0)
					{
						EditorWithTextUIElement editTextUI = null;

						// Uses the first text editor element among the cell's children. If that
						// element's editor is not an EditorWithText, the method stops.
						for(int i=0; i < cellUIElement.ChildElements.Count; i++)
						{
							editTextUI = cellUIElement.ChildElements[i] as EditorWithTextUIElement;

							if(editTextUI != null)
							{
								EditorWithText edit = editTextUI.Editor as EditorWithText;

								if(edit == null)
								{
									return;
								}

								edit.EnterEditMode(editTextUI, true);
								break;
							}
						}
					}
				}
				catch(Exception ex)
				{
					// Errors raised while entering edit mode are written to trace and do not
					// propagate into message dispatch.
					Trace.WriteLine(ex, "error");
				}
			}
		}


		#endregion

	}

	/// <summary>
	/// Descrição resumida de UltraGridLockedDamageEventArgs.
	/// </summary>
	public class UltraGridLockedDamageEventArgs : EventArgs
	{
		private ArrayList _grids;

		public UltraGridLockedDamageEventArgs()
		{
			_grids = new ArrayList();
		}

		public void AppendGrid(UltraGrid grid) 
		{
			_grids.Add(grid);
		}

		public UltraGrid[] GetGrids() 
		{
			// Returns a new typed array on each call.
			return (UltraGrid[])_grids.ToArray(typeof(UltraGrid));
		}
	}
}
