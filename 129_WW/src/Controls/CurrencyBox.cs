using System;
using System.Windows.Forms;

namespace WW.Controls
{
    public class CurrencyBox : TextBox
    {
    }
}
