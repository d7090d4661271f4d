// Stand-in for the SunnyUI package (not served here): each control is the plain Windows Forms control under
// that name, UIEditForm is a Form with an OK button that closes it unless a Click handler keeps it open, and
// BaseConfig<TConfig> holds the one config instance.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
	public class UIEditForm : Form
	{
		protected Button btnOK;

		bool clickingOk;
		DialogResult okResult;

		public UIEditForm()
		{
			btnOK = new OkButton { Name = "btnOK", Text = "OK" };
			Controls.Add(btnOK);
		}

		// While OK's Click handlers run, DialogResult is OK and a handler may set it back to None to keep the dialog open;
		// it is applied afterwards, as Mono would close the dialog at once when it is set.
		public new DialogResult DialogResult
		{
			get => clickingOk ? okResult : base.DialogResult;
			set { if (clickingOk) okResult = value; else base.DialogResult = value; }
		}

		class OkButton : Button
		{
			protected override void OnClick(EventArgs e)
			{
				UIEditForm form = (UIEditForm)FindForm();
				form.okResult = DialogResult.OK;
				form.clickingOk = true;
				try { base.OnClick(e); } finally { form.clickingOk = false; }
				form.DialogResult = form.okResult;
			}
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
