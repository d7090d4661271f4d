/*
 * Drives the settings dialog through its real modal loop. Each test builds a fresh session, shows
 * the form, and in its Shown handler edits controls found by name, presses OK or Reset, then
 * asserts on the form or on session.Cfg. Show closes the dialog if the action left it open, so
 * ShowDialog returns instead of blocking. CaptureOut lets tests read the errors the form reports
 * on the console.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;
using Xunit;
using Z.ExtensionMethods;

namespace Tests
{
	public class SettingsDialogTests
	{
		/// <summary>
		/// The order must match Intervals(AppSettings), because the tests compare the two arrays
		/// position by position.
		/// </summary>
		static readonly string[] IntervalNames = { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" };

		/// <summary>
		/// Find searches nested controls too, such as tab pages. Single throws when there are no
		/// matches or more than one, so each control name must be unique in the form.
		/// </summary>
		static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

		static string[] Intervals(Form form) => IntervalNames.Select(name => Find<TextBox>(form, name).Text).ToArray();

		static int[] Intervals(AppSettings cfg) => new[] { cfg.IntervalListMin, cfg.IntervalListMax, cfg.IntervalNextPageMin, cfg.IntervalNextPageMax, cfg.IntervalDetailMin, cfg.IntervalDetailMax };

		/// <summary>
		/// Fills the boxes only as far as values reach. For example, ("x", "9") sets the list
		/// minimum and maximum and leaves the other four boxes as they were.
		/// </summary>
		static void TypeIntervals(Form form, params string[] values)
		{
			for (int i = 0; i < values.Length; i++) Find<TextBox>(form, IntervalNames[i]).Text = values[i];
		}

		/// <summary>
		/// PerformClick raises the OK button's Click. The dialog then closes with OK unless a
		/// handler sets DialogResult back to None.
		/// </summary>
		static void PressOk(Form form) => Find<Button>(form, "btnOK").PerformClick();

		// Shows the dialog on the session as the program does, runs act once it is shown, and returns how it closed.
		static DialogResult Show(AppSession session, Action<FrmIndonetworkCoIdSetting> act)
		{
			using (FrmIndonetworkCoIdSetting form = new FrmIndonetworkCoIdSetting(session))
			{
				form.Shown += (s, e) =>
				{
					act(form);
					// If the action left the dialog open, for example because OK was rejected,
					// Close ends the modal loop. ShowDialog then returns Cancel instead of waiting
					// forever.
					if (form.DialogResult == DialogResult.None) form.Close();
				};
				return form.ShowDialog();
			}
		}

		/// <summary>
		/// Console.Out is put back in finally even when act throws, so later output goes to the
		/// real console. App.Debug prints through Console, so its reports show up in the returned
		/// text.
		/// </summary>
		static string CaptureOut(Action act)
		{
			TextWriter console = Console.Out;
			StringWriter writer = new StringWriter();
			Console.SetOut(writer);
			try { act(); } finally { Console.SetOut(console); }
			return writer.ToString();
		}

		/// <summary>
		/// Uses the same code and name that the program passes.
		/// </summary>
		static AppSession NewSession() => new AppSession("indonetwork", "indonetwork.co.id", new AppSettings());

		[Fact]
		public void OpenShowsTheSessionSettingsWithTheSavedPasswordDecryptedAndTranslatedTexts()
		{
			AppSession session = NewSession();
			// The first showing saves "secret" through OK, so Cfg.Password holds the stored form
			// that the second showing must turn back into plain text.
			Show(session, form => { Find<TextBox>(form, "Password").Text = "secret"; PressOk(form); });
			session.Cfg.Username = "user";
			session.Cfg.PhoneFormat = "628...";
			session.Cfg.IsSaveOnlyHasPhone = true;
			session.Cfg.IntervalListMin = 2;
			session.Cfg.IntervalDetailMax = 9;
			session.Cfg.FilterUrls = "blocked.example";
			UiTranslation ct = BaseConfig<UiTranslation>.Current;

			Show(session, form =>
			{
				Assert.Equal("user", Find<TextBox>(form, "Username").Text);
				Assert.Equal("secret", Find<TextBox>(form, "Password").Text);
				Assert.Equal("628...", Find<ComboBox>(form, "PhoneFormat").Text);
				Assert.True(Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
				// Only the list minimum (2) and detail maximum (9) were changed, so the other four
				// boxes show the defaults 5, 1, 5 and 1.
				Assert.Equal(new[] { "2", "5", "1", "5", "1", "9" }, Intervals(form));
				Assert.Equal("blocked.example", Find<TextBox>(form, "FilterUrls").Text);
				Assert.Equal(ct.Options, form.Text);
				// Options appears twice because both the Options tab and the options label use
				// that text.
				Assert.Equal(
					new[] { ct.Options, ct.Filters, ct.Login, ct.Username, ct.Password, ct.Options, ct.IsSaveOnlyHasPhone, ct.Interval, ct.GetList, ct.NextPage, ct.GetDetail, ct.Seconds, ct.Seconds, ct.Seconds, ct.FilterBlockedUrls, ct.ResetDefault },
					new[] { "TabOptions", "TabFilters", "LblLogin", "LblUsername", "LblPassword", "LblOptions", "IsSaveOnlyHasPhone", "LblInterval", "LblIntervalList", "LblIntervalNextPage", "LblIntervalDetail", "LblSecond1", "LblSecond2", "LblSecond3", "LblFilterUrls", "BtnReset" }.Select(name => Find<Control>(form, name).Text));
				Assert.Contains(form, App.TranslateForms);
				// The info label ends with a space followed by the phone-initials text.
				Assert.EndsWith(" " + ct.PhoneInitial, Find<Label>(form, "FilterPhoneInitialInfo").Text);
			});
		}

		[Fact]
		public void OkSavesTheFieldsAndAnEmptyNextPageMinimumAs200()
		{
			AppSession session = NewSession();
			DateTime before = session.LastUpdate;
			Thread.Sleep(20);

			DialogResult result = Show(session, form =>
			{
				Find<TextBox>(form, "Username").Text = "user";
				Find<TextBox>(form, "Password").Text = "secret";
				// The empty third box is the next-page minimum, so the expected array below holds
				// 200 at that position.
				TypeIntervals(form, "2", "6", "", "7", "3", "8");
				Find<TextBox>(form, "FilterUrls").Text = "blocked.example";
				PressOk(form);
			});

			Assert.Equal(DialogResult.OK, result);
			Assert.Equal("user", session.Cfg.Username);
			// The password is stored encrypted, not as typed. Decrypting it with the key passed
			// here gives back the typed text.
			Assert.NotEqual("secret", session.Cfg.Password);
			Assert.Equal("secret", session.Cfg.Password.DecryptRSA(""));
			Assert.Equal(new[] { 2, 6, 200, 7, 3, 8 }, Intervals(session.Cfg));
			Assert.Equal("blocked.example", session.Cfg.FilterUrls);
			Assert.True(session.LastUpdate > before);
		}

		[Fact]
		public void OkWithAnIntervalThatIsNotANumberReportsItStoresNothingAndKeepsTheDialogOpen()
		{
			AppSession session = NewSession();
			DialogResult result = DialogResult.None;

			// "x" in the first box makes OK fail. The username typed before it is not stored
			// either, and the dialog stays open until Show closes it, which is why Cancel is
			// expected.
			string output = CaptureOut(() => result = Show(session, form =>
			{
				Find<TextBox>(form, "Username").Text = "user";
				TypeIntervals(form, "x", "9");
				PressOk(form);
			}));

			Assert.Equal(DialogResult.Cancel, result);
			Assert.Contains("DEGUB SAVE ERROR: FrmINI.BtnOK_Click(IT TOP3)", output);
			Assert.Equal("", session.Cfg.Username);
			// Comparing with a fresh AppSettings shows that all six intervals kept their defaults,
			// including the typed maximum 9.
			Assert.Equal(Intervals(new AppSettings()), Intervals(session.Cfg));
		}

		[Fact]
		public void ResetShowsTheDefaultSettings()
		{
			AppSettings defaults = new AppSettings();
			Show(NewSession(), form =>
			{
				Find<TextBox>(form, "Username").Text = "user";
				Find<TextBox>(form, "Password").Text = "secret";
				Find<ComboBox>(form, "PhoneFormat").SelectedIndex = 1;
				Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
				TypeIntervals(form, "7", "8", "9", "10", "11", "12");
				Find<TextBox>(form, "FilterUrls").Text = "blocked.example";

				// Reset fills the form with the defaults without pressing OK, so only the controls
				// are checked here.
				Find<Button>(form, "BtnReset").PerformClick();

				Assert.Equal("", Find<TextBox>(form, "Username").Text);
				Assert.Equal("", Find<TextBox>(form, "Password").Text);
				Assert.Equal(defaults.PhoneFormat, Find<ComboBox>(form, "PhoneFormat").Text);
				Assert.False(Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
				// These are the default intervals: 1 to 5 seconds for each of list, next page and
				// detail.
				Assert.Equal(new[] { "1", "5", "1", "5", "1", "5" }, Intervals(form));
				Assert.Equal(defaults.FilterUrls, Find<TextBox>(form, "FilterUrls").Text);
			});
		}

		[Fact]
		public void PhoneFormatCheckboxAndPhoneInitialsTakeEffectAtOnce()
		{
			AppSession session = NewSession();
			Show(session, form =>
			{
				// Typing phone initials triggers an update at once, and the test only checks that
				// the phone error message reaches the console.
				string output = CaptureOut(() => Find<TextBox>(form, "FilterPhoneInitial").Text = "812");
				Assert.Contains("UPDATE SET PHONE ERROR", output);

				// Choosing a phone format and ticking the checkbox write into session.Cfg right
				// away, with no OK press.
				Find<ComboBox>(form, "PhoneFormat").SelectedIndex = 1;
				Assert.Equal(Find<ComboBox>(form, "PhoneFormat").Items[1], session.Cfg.PhoneFormat);

				Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
				Assert.True(session.Cfg.IsSaveOnlyHasPhone);
			});
		}
	}
}
