using System;
using System.Windows;
using System.Windows.Controls;

namespace WirelessClient.Manage.Admin.UserManagement
{
	/// <summary>
	/// The WPF panel of the change of password window: the user's name, the old password, the new
	/// one twice, and the Set and Close buttons, whose clicks the window handles (Set_Click,
	/// Close_Click). SetEnabled turns the Set button off while the change is being saved.
	/// </summary>
	public class ChangeOfPasswordControl : UserControl
	{
		private readonly TextBlock _userName;
		private readonly PasswordBox _oldPassword;
		private readonly PasswordBox _password;
		private readonly PasswordBox _passwordConfirm;
		private readonly Button _setButton;

		public event EventHandler Set_Click;

		public event EventHandler Close_Click;

		public ChangeOfPasswordControl()
		{
			Grid grid = new Grid();
			grid.Margin = new Thickness(10);
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(130) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			for (int i = 0; i < 5; i++)
			{
				grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			}

			_userName = new TextBlock { Margin = new Thickness(0, 4, 0, 4) };
			_oldPassword = new PasswordBox { Margin = new Thickness(0, 4, 0, 4) };
			_password = new PasswordBox { Margin = new Thickness(0, 4, 0, 4) };
			_passwordConfirm = new PasswordBox { Margin = new Thickness(0, 4, 0, 4) };

			AddRow(grid, 0, "User name:", _userName);
			AddRow(grid, 1, "Old password:", _oldPassword);
			AddRow(grid, 2, "New password:", _password);
			AddRow(grid, 3, "Confirm password:", _passwordConfirm);

			_setButton = new Button { Content = "Set", Width = 75, Margin = new Thickness(0, 10, 6, 0), IsDefault = true };
			_setButton.Click += (sender, e) => { if (Set_Click != null) Set_Click(this, EventArgs.Empty); };
			Button closeButton = new Button { Content = "Close", Width = 75, Margin = new Thickness(0, 10, 0, 0), IsCancel = true };
			closeButton.Click += (sender, e) => { if (Close_Click != null) Close_Click(this, EventArgs.Empty); };

			StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
			buttons.Children.Add(_setButton);
			buttons.Children.Add(closeButton);
			Grid.SetRow(buttons, 4);
			Grid.SetColumnSpan(buttons, 2);
			grid.Children.Add(buttons);

			Content = grid;
		}

		private static void AddRow(Grid grid, int row, string caption, UIElement editor)
		{
			TextBlock label = new TextBlock { Text = caption, Margin = new Thickness(0, 4, 6, 4), VerticalAlignment = VerticalAlignment.Center };
			Grid.SetRow(label, row);
			grid.Children.Add(label);
			Grid.SetRow(editor, row);
			Grid.SetColumn(editor, 1);
			grid.Children.Add(editor);
		}

		/// <summary>The user whose password is changed.</summary>
		public string UserName
		{
			get { return _userName.Text; }
			set { _userName.Text = value; }
		}

		/// <summary>The old password as typed.</summary>
		public string OldPassword
		{
			get { return _oldPassword.Password; }
		}

		/// <summary>The new password as typed.</summary>
		public string Password
		{
			get { return _password.Password; }
			set { _password.Password = value ?? string.Empty; }
		}

		/// <summary>The new password typed again.</summary>
		public string PasswordConfirm
		{
			get { return _passwordConfirm.Password; }
			set { _passwordConfirm.Password = value ?? string.Empty; }
		}

		/// <summary>Whether the Set button can be pressed.</summary>
		public bool SetEnabled
		{
			get { return _setButton.IsEnabled; }
			set { _setButton.IsEnabled = value; }
		}
	}
}
