using System;
using System.Windows.Input;

namespace FW.Mvvm.Command
{
    /// <summary>
    /// A command that is always available unless a derived command says otherwise; WPF asks
    /// again whether it can run whenever the input state changes.
    /// </summary>
    public abstract class CommandBase : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public virtual bool CanExecute(object parameter)
        {
            return true;
        }

        public abstract void Execute(object parameter);
    }
}
