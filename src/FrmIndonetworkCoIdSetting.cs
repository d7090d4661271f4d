/*
 * A settings dialog loads the session's AppSettings into its controls, lets the user edit them,
 * and writes them back to Session.Cfg when OK is pressed. The constructor and TranslateForm set
 * the label texts from the current UiTranslation. The Load handler fills the controls first and
 * only then sets SdhInit, which lets the change handlers start rebuilding the phone-prefix
 * preview. The phone format, phone prefix and save-only-with-phone handlers write straight to
 * Session.Cfg as they fire, while the login, interval and URL fields reach it only through
 * btnOK_Click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmIndonetworkCoIdSetting : UIEditForm
    {
        /// <summary>
        /// Shared with the rest of the program: its Cfg is read on load and written by the handlers
        /// and by OK, and LastUpdate is stamped on a successful save.
        /// </summary>
        AppSession Session;

        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmIndonetworkCoIdSetting(AppSession session)
        {
            InitializeComponent();

            Session = session;
            
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;

            // Registration puts the form in the app-wide TranslateForms list, and the direct call
            // sets its texts right away.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        /// <summary>
        /// Stays false while SetCfg assigns values during Load, so the change events those
        /// assignments raise do not rebuild the preview from half-filled controls.
        /// </summary>
        bool SdhInit = false;

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Written at selection time, so the chosen format is in Cfg even before OK.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;

            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmIndonetworkCoIdSetting_Load(object sender, EventArgs e)
        {
            // Order matters: controls are filled with SdhInit still false, then the flag is set,
            // then the preview is built once from the complete values.
            SetCfg(Session.Cfg);

            SdhInit = true;

            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Fills the controls with a fresh AppSettings; because SdhInit is already true, the
            // phone format, prefix and checkbox handlers copy those defaults into Session.Cfg at
            // once, while the other fields wait for OK.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records how far the save got, so the logged message shows the phase: 0 while storing
            // the phone fields, 2 while filling defaults, 3 while converting and storing.
            int step = 0;
            try
            {

                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                step = 2;

                // A box holding its marker text gets a fixed default before conversion: list 300
                // and 800, next page 200 and 200, detail 200 and 300.
                if (IntervalListMin.Text == "♸") IntervalListMin.Text = 300.ToString();
                if (IntervalListMax.Text == "鰷") IntervalListMax.Text = 800.ToString();

                if (IntervalNextPageMin.Text == "") IntervalNextPageMin.Text = 200.ToString();
                if (IntervalNextPageMax.Text == "ూ") IntervalNextPageMax.Text = 200.ToString();

                if (IntervalDetailMin.Text == "㍪") IntervalDetailMin.Text = 200.ToString();
                if (IntervalDetailMax.Text == "ዾ") IntervalDetailMax.Text = 300.ToString();

                // Right and Left come from Z.ExtensionMethods; a 10-character text that ends in
                // the marker keeps its first 9 characters.
                if (FilterUrls.Text.Right(1) == "礌") FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);

                step = 3;

                // Every interval is converted before anything is stored, so a non-number stores nothing.
                foreach (UITextBox box in new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax }) Convert.ToInt32(box.Text);

                Session.Cfg.Username = Username.Text;
                // Stored through EncryptRSA; SetCfg reverses it with DecryptRSA when it loads the
                // form.
                Session.Cfg.Password = Password.Text.EncryptRSA("");

                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;

                // These conversions already succeeded in the check loop, so they cannot fail on
                // format here.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);

                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);

                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);

                Session.Cfg.FilterUrls = FilterUrls.Text;

                // Reached only if every assignment above succeeded.
                Session.LastUpdate = DateTime.UtcNow;

            }
            catch (Exception ex)
            {
                App.Debug($"FrmINI.BtnOK_Click(IT TOP{step}): {ex.Message}", "DEGUB SAVE ERROR");
                // Clears the dialog result so a failed save does not close the form as accepted.
                DialogResult = DialogResult.None;
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        /// <summary>
        /// Each assignment raises that control's change event, so after Load has run, the handlers
        /// that write to Cfg fire during this call too.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {

            Username.Text = cfg.Username;
            // Cleared first, so when the stored password is empty the box stays blank instead of
            // keeping the previous text.
            Password.Text = "";

            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 for a format that is not in the list, which leaves
            // nothing selected.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (string.IsNullOrEmpty(cfg.Password) == false) Password.Text = cfg.Password?.DecryptRSA("");

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();

            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();

            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();

            FilterUrls.Text = cfg.FilterUrls;

        }

        /// <summary>
        /// The Options entry serves as the window title, the first tab name and the options
        /// heading.
        /// </summary>
        public void TranslateForm()
        {
            UiTranslation ct = BaseConfig<UiTranslation>.Current;

            Text = ct.Options;

            TabOptions.Text = ct.Options;
            TabFilters.Text = ct.Filters;

            LblLogin.Text = ct.Login;
            LblUsername.Text = ct.Username;
            LblPassword.Text = ct.Password;

            LblOptions.Text = ct.Options;
            IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;

            LblInterval.Text = ct.Interval;
            LblIntervalList.Text = ct.GetList;
            LblIntervalNextPage.Text = ct.NextPage;
            LblIntervalDetail.Text = ct.GetDetail;

            LblSecond1.Text = ct.Seconds;
            LblSecond2.Text = ct.Seconds;
            LblSecond3.Text = ct.Seconds;

            LblFilterUrls.Text = ct.FilterBlockedUrls;

            BtnReset.Text = ct.ResetDefault;
        }

        /// <summary>
        /// Builds the preview shown next to the prefix box and copies the prefix text into Cfg.
        /// When both the format and the prefixes are filled in, a part of the format is put in
        /// front of each split prefix, and the pieces are joined into one string.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string phone = "";

            try
            {
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    string str = PhoneFormat.Text.GetBetween("", "");

                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {
                        string[] inits = FilterPhoneInitial.Text.Split("", StringSplitOptions.None);

                        List<string> lines = new List<string>();

                        foreach (string init in inits) lines.Add(str + init + "");

                        phone = string.Join("", lines);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged; phone stays empty, and the label below is still set.
                App.Debug($"FilterPhoneInitial: {ex.Message}", "UPDATE SET PHONE ERROR");
            }

            // Runs after the try block in every case, so the info label always shows the
            // translated PhoneInitial text, with the preview in front of it when one was built.
            FilterPhoneInitialInfo.Text = phone + " " + BaseConfig<UiTranslation>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
