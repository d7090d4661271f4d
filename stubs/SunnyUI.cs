// Stand-in for the SunnyUI package (not served here): each control is the plain Windows Forms control under
// that name, UIEditForm is a Form with an OK button, and BaseConfig<TConfig> holds the one config instance.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
	public class UIEditForm : Form
	{
		protected Button btnOK;

		public UIEditForm()
		{
			btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
			Controls.Add(btnOK);
		}

		protected override void OnLoad(EventArgs e)
		{
			btnOK.Location = new Point(ClientSize.Width - btnOK.Width - 12, ClientSize.Height - btnOK.Height - 12);
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			base.OnLoad(e);
		}
	}

	public class UITabControl : TabControl { }

	public class UITextBox : TextBox { }

	public class UILabel : Label { }

	public class UISymbolButton : Button { }

	public class UICheckBox : CheckBox { }

	public class UIComboBox : ComboBox { }

	public class BaseConfig<TConfig> where TConfig : class, new()
	{
		private static TConfig current;

		public static TConfig Current => current ?? (current = new TConfig());
	}
}
