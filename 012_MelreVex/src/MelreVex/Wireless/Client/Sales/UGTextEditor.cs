/*
 * Text editor for grid cells that always reports string as its expected type and can hide and
 * re-show its underlying text box.
 */
using Infragistics.Win;
using System;
using System.Windows.Forms;

namespace MelreVex.Wireless.Client.Sales
{
  public class UGTextEditor : Infragistics.Win.EditorWithText
  {
    public UGTextEditor()
    {
    }

    public override System.Type ExpectedType
    {
      get
      {
        return typeof(string);
      }
      // Assignments are ignored, so ExpectedType stays string.
      set
      {
        ;
      }
    }

    public override object Value
    {
      get
      {
        return base.Value;
      }
      set
      {
        base.Value = value;
      }
    }

    /// <summary>
    /// Hiding and then showing makes the text box display again.
    /// </summary>
    public void ReshowTextBox()
    {
      TextBox.Hide();
      TextBox.Show();
    }

    public void Hide()
    {
      TextBox.Hide();
    }
    public void Show()
    {
      TextBox.Show();
    }
  }
}
