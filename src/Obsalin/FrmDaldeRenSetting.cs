/*
 * A settings dialog that copies an AppSettings object into its controls, lets the user edit it,
 * and writes the values back to Session.Cfg. The constructor builds the controls and applies
 * translated texts. The Load event fills the controls from Session.Cfg and only then sets SdhInit,
 * so the phone-filter handlers start rebuilding the preview label after loading is done. The phone
 * format, the phone-only option and the phone prefixes are written to Session.Cfg as they change.
 * The remaining fields, such as the intervals, login and URL filters, are written only when OK is
 * clicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    /// <summary>
    /// 设置窗口
    /// </summary>
    public partial class FrmDaldeRenSetting : UIEditForm
    {
        /// <summary>
        /// Shared session whose Cfg this form reads on Load and changes in its handlers, and whose
        /// LastUpdate is stamped on OK.
        /// </summary>
        AppSession Session;
        /// <summary>
        /// Stays false until FrmDaldeRenSetting_Load has filled the controls, so change handlers
        /// fired while loading skip SetFilterPhoneInitial.
        /// </summary>
        bool SdhInit;

        // UI Components
        private System.ComponentModel.IContainer components = null; // 定义一个组件容器来存储组件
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

        public FrmDaldeRenSetting( AppSession session )
        {
            SdhInit = false;
            components = null;
            InitializeComponent();

            Session = session;
            // The tab pages take the form's background colour so they don't show a different
            // shade.
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;

            // Registers the form in App.TranslateForms, then applies the current texts once.
            App.TranslateForms.Add( this );
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged( object sender, EventArgs e )
        {
            // The selected format is stored at once, not only when OK is clicked.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        // Private Events

        private void FrmDaldeRenSetting_Load( object sender, EventArgs e )
        {
            // Controls must be filled before SdhInit is set, so the preview is built once from the
            // loaded values.
            SetCfg( Session.Cfg );
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click( object sender, EventArgs e )
        {
            // A fresh AppSettings supplies the default values. Only the controls are refilled
            // here, and OK still has to run to save the interval, login and URL fields.
            var cfg = new AppSettings();
            SetCfg( cfg );
        }

        private void IsSaveOnlyHasPhone_CheckedChanged( object sender, EventArgs e )
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click( object sender, EventArgs e )
        {
            // Records the stage reached (0, 2 or 3), so the debug message shows where a failure
            // happened.
            int v = 0;
            try
            {
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                v = 2;
                // Only the exact text "0" is swapped for a default, for example IntervalListMin
                // "0" becomes 5. Empty or non-numeric text is left as it is and makes
                // Convert.ToInt32 throw at stage 3.
                if ( IntervalListMin.Text == "0" )
                    IntervalListMin.Text = "5";
                if ( IntervalListMax.Text == "0" )
                    IntervalListMax.Text = "10";
                if ( IntervalNextPageMin.Text == "0" )
                    IntervalNextPageMin.Text = "7";
                if ( IntervalNextPageMax.Text == "0" )
                    IntervalNextPageMax.Text = "13";
                if ( IntervalDetailMin.Text == "0" )
                    IntervalDetailMin.Text = "3";
                if ( IntervalDetailMax.Text == "0" )
                    IntervalDetailMax.Text = "7";
                // If the URL list ends in a newline, one trailing character is removed.
                if ( StringHelper.Right( FilterUrls.Text, 1 ) == "\n" )
                    FilterUrls.Text = StringHelper.Left( FilterUrls.Text, FilterUrls.Text.Length - 1 );

                v = 3;
                // Save the settings - UI Thread
                Session.Cfg.Username = Username.Text;
                // The password is stored encrypted with EncryptRSA. SetCfg reverses this with
                // DecryptRSA and the same key text.
                Session.Cfg.Password = Password.Text.EncryptRSA("YOUR_RSA_KEY");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                Session.Cfg.IntervalListMin = Convert.ToInt32( IntervalListMin.Text );
                Session.Cfg.IntervalListMax = Convert.ToInt32( IntervalListMax.Text );
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32( IntervalNextPageMin.Text );
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32( IntervalNextPageMax.Text );
                Session.Cfg.IntervalDetailMin = Convert.ToInt32( IntervalDetailMin.Text );
                Session.Cfg.IntervalDetailMax = Convert.ToInt32( IntervalDetailMax.Text );
                Session.Cfg.FilterUrls = FilterUrls.Text;
                // Any assignment made before an exception stays in Session.Cfg, because the fields
                // are not written back as one unit.
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch ( Exception ex )
            {
                App.Debug( $"BtnOK_Click Error at {v}: " + ex.Message, "71b870844368" );
                // Clearing DialogResult keeps a modal dialog from closing with a result, so the
                // user can correct the input.
                DialogResult = DialogResult.None;
            }
        }

        private void FilterPhoneInitial_TextChanged( object sender, EventArgs e )
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        // Methods

        public void SetCfg( AppSettings cfg )
        {
            // Setting 1.1: Login
            this.Username.Text = cfg.Username;
            // The box is cleared first, so an empty stored password doesn't leave the previous
            // text in place.
            this.Password.Text = "";
            if (!string.IsNullOrEmpty( cfg.Password ))
                this.Password.Text = cfg.Password.DecryptRSA( "YOUR_RSA_KEY" );
            // Setting 1.2: Options
            this.IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            // Setting 2.1: Intervals
            this.IntervalListMin.Text = cfg.IntervalListMin.ToString();
            this.IntervalListMax.Text = cfg.IntervalListMax.ToString();
            this.IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            this.IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            this.IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            this.IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();            
            // Setting 2.2: Filters
            this.FilterUrls.Text = cfg.FilterUrls;
            
            this.FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when no item matches, which leaves the combo box with no
            // selection.
            this.PhoneFormat.SelectedIndex = this.PhoneFormat.FindStringExact( cfg.PhoneFormat );
        }

        public void TranslateForm()
        {
            // Every caption is read from CT.Current, so calling this method again refreshes the
            // form in the current language.
            CT t = CT.Current;

            this.Text = t.Options;
            TabOptions.Text = t.Options;
            TabFilters.Text = t.Filters;

            LblLogin.Text = t.Login;
            LblUsername.Text = t.Username;
            LblPassword.Text = t.Password;
            LblOptions.Text = t.Options;
            IsSaveOnlyHasPhone.Text = t.IsSaveOnlyHasPhone;
            LblInterval.Text = t.Interval;
            LblIntervalList.Text = t.GetList;
            LblIntervalNextPage.Text = t.NextPage;
            LblIntervalDetail.Text = t.GetDetail;
            LblSecond1.Text = t.Seconds;
            LblSecond2.Text = t.Seconds;
            LblSecond3.Text = t.Seconds;
            LblFilterUrls.Text = t.FilterBlockedUrls;
            BtnReset.Text = t.ResetDefault;
        }

        /// <summary>
        /// Strips spaces from the prefix list, saves it, and shows a preview of the OR-joined
        /// condition it produces.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string result = "";
            try
            {
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace( " ", "" );
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty( PhoneFormat.Text ) && !string.IsNullOrEmpty( FilterPhoneInitial.Text ))
                {
                    // The column part is whatever GetBetween returns between the marker 号码= and
                    // the next }.
                    var phoneFormat = PhoneFormat.Text.GetBetween( "号码=", "}" );
                    if (!string.IsNullOrEmpty( FilterPhoneInitial.Text ))
                    {
                        // StringSplitOptions.None keeps empty entries, so "13," also adds a term
                        // with no prefix.
                        var arrFilter = FilterPhoneInitial.Text.Split( new string[] { "," }, StringSplitOptions.None );
                        var sqlLikes = new List<string>();
                        foreach (var like in arrFilter)
                        {
                            // With column text P and the input "13, 15", spaces are removed to
                            // give "13,15". This yields "P13%'" and "P15%'", joined as "P13%' OR
                            // P15%'".
                            sqlLikes.Add( $"{phoneFormat}{like}%'" );
                        }
                        result = string.Join( " OR ", sqlLikes );
                    }
                }
            }
            catch (Exception ex)
            {
                App.Debug( "初始号码条件错误: " + ex.Message );
            }
            // The label is always set. After an error or with no input, it shows only the
            // separator and the translated PhoneInitial text.
            FilterPhoneInitialInfo.Text = result + " 或者 " + CT.Current.PhoneInitial;
        }

        protected override void Dispose( bool disposing )
        {
            // Disposes the designer container only for an explicit dispose call, then lets the
            // base form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose(); // 释放组件容器资源
            }
            base.Dispose( disposing );
        }

    }
}
