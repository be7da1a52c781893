/*
 * Drives the settings dialog through its controls, found by name, and checks what it stores in the
 * session's settings. Tests that must go through a modal loop start a timer whose tick finds the
 * newest form in App.TranslateForms, edits fields and clicks OK, because ShowDialog blocks the
 * test thread until the dialog closes. Other tests show the form modelessly through Open and act
 * on it directly. Each test builds its own session, so stored values don't carry over between
 * tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Shows the form modelessly so its controls get handles and its Load logic runs, then
        /// returns it for the caller to dispose.
        /// </summary>
        static FrmDaldeRenSetting Open( AppSession session )
        {
            var form = new FrmDaldeRenSetting( session );
            form.Show();
            return form;
        }

        /// <summary>
        /// Searches nested containers too; Single throws when no control or more than one carries
        /// the name, so a renamed control fails the test at once.
        /// </summary>
        static T Find<T>( Form form, string name ) where T : Control
        {
            return (T)form.Controls.Find( name, true ).Single();
        }

        /// <summary>
        /// Empty id and site name with default settings, the same session Main builds.
        /// </summary>
        static AppSession NewSession()
        {
            return new AppSession( "", "", new AppSettings() );
        }

        [Fact]
        public void StartPrintsTheSettingsSavedInTheDialog()
        {
            // A Windows Forms timer ticks on the UI thread, so its handler runs inside the message
            // loop of the dialog that Main shows modally.
            var timer = new Timer { Interval = 100 };
            timer.Tick += ( s, e ) =>
            {
                // Stopped first so the edits and the click happen only once.
                timer.Stop();
                // Main keeps no reference the test could reach, so the dialog is taken as the
                // latest form added to the list.
                var form = App.TranslateForms.Last();
                Find<TextBox>( form, "Username" ).Text = "budi";
                Find<TextBox>( form, "Password" ).Text = "rahasia";
                // OK closes the dialog, ShowDialog returns in Main, and Main goes on to print the
                // settings.
                Find<Button>( form, "btnOK" ).PerformClick();
            };
            timer.Start();
            var output = new StringWriter();
            var stdout = Console.Out;
            // Main prints to Console.Out, so output is captured here and restored in finally even
            // if Main throws.
            Console.SetOut( output );
            // Runs Main by reflection through the entry point of the assembly that defines
            // AppSession.
            try { typeof( AppSession ).Assembly.EntryPoint.Invoke( null, null ); }
            finally { Console.SetOut( stdout ); }

            var lines = output.ToString().Split( new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries );
            // One line per settings property shows that Main printed each property once and
            // nothing more.
            Assert.Equal( typeof( AppSettings ).GetProperties().Length, lines.Length );
            Assert.Contains( "Username=budi", lines );
            // No interval field is edited, so this is the value a new AppSettings starts with.
            Assert.Contains( "IntervalListMax=5", lines );
            var password = lines.Single( l => l.StartsWith( "Password=" ) );
            // The stored password is not empty yet differs from the typed text, so the dialog does
            // not store it as typed.
            Assert.NotEqual( "Password=", password );
            Assert.DoesNotContain( "rahasia", password );
        }

        [Fact]
        public void OkSavesAndTheNextDialogShowsWhatWasSaved()
        {
            var session = NewSession();
            // MinValue makes it visible below whether saving stamps LastUpdate.
            session.LastUpdate = DateTime.MinValue;
            using (var form = Open( session ))
            {
                Assert.Contains( form, App.TranslateForms );
                Assert.Equal( CT.Current.Options, form.Text );
                Assert.Equal( CT.Current.Seconds, Find<Label>( form, "LblSecond3" ).Text );
                Find<TextBox>( form, "Username" ).Text = "budi";
                Find<TextBox>( form, "Password" ).Text = "rahasia";
                Find<CheckBox>( form, "IsSaveOnlyHasPhone" ).Checked = true;
                // Zero entries are replaced on save: list minimum 0 becomes 5 and next-page
                // maximum 0 becomes 13, while non-zero values such as 20, 2, 4 and 8 are kept, as
                // the assertion after the dialog shows.
                Find<TextBox>( form, "IntervalListMin" ).Text = "0";
                Find<TextBox>( form, "IntervalListMax" ).Text = "20";
                Find<TextBox>( form, "IntervalNextPageMin" ).Text = "2";
                Find<TextBox>( form, "IntervalNextPageMax" ).Text = "0";
                Find<TextBox>( form, "IntervalDetailMin" ).Text = "4";
                Find<TextBox>( form, "IntervalDetailMax" ).Text = "8";
                // The trailing newline is dropped on save, leaving just iklan.com.
                Find<TextBox>( form, "FilterUrls" ).Text = "iklan.com\n";
                Find<ComboBox>( form, "PhoneFormat" ).SelectedIndex = 1;
                Find<Button>( form, "btnOK" ).PerformClick();
            }
            var cfg = session.Cfg;
            Assert.Equal( "budi", cfg.Username );
            Assert.False( string.IsNullOrEmpty( cfg.Password ) );
            Assert.NotEqual( "rahasia", cfg.Password );
            Assert.True( cfg.IsSaveOnlyHasPhone );
            Assert.Equal( new[] { 5, 20, 2, 13, 4, 8 }, new[] { cfg.IntervalListMin, cfg.IntervalListMax,
                cfg.IntervalNextPageMin, cfg.IntervalNextPageMax, cfg.IntervalDetailMin, cfg.IntervalDetailMax } );
            Assert.Equal( "iklan.com", cfg.FilterUrls );
            Assert.NotEqual( DateTime.MinValue, session.LastUpdate );

            // A second dialog on the same session loads the saved values back, including the
            // password shown as typed, so the stored form can be turned back into the original
            // text.
            using (var form = Open( session ))
            {
                Assert.Equal( "budi", Find<TextBox>( form, "Username" ).Text );
                Assert.Equal( "rahasia", Find<TextBox>( form, "Password" ).Text );
                Assert.True( Find<CheckBox>( form, "IsSaveOnlyHasPhone" ).Checked );
                Assert.Equal( "5", Find<TextBox>( form, "IntervalListMin" ).Text );
                Assert.Equal( "13", Find<TextBox>( form, "IntervalNextPageMax" ).Text );
                Assert.Equal( "iklan.com", Find<TextBox>( form, "FilterUrls" ).Text );
                Assert.Equal( 1, Find<ComboBox>( form, "PhoneFormat" ).SelectedIndex );
            }
        }

        [Fact]
        public void OkReportsAnIntervalThatIsNoNumberAndKeepsTheDialogOpenToMendIt()
        {
            var session = NewSession();
            var errors = new StringWriter();
            var stderr = Console.Error;
            // clicks counts ticks; the two AfterError values capture the settings straight after
            // the failed OK.
            int clicks = 0, minAfterError = 0, maxAfterError = 0;
            var timer = new Timer { Interval = 100 };
            timer.Tick += ( s, e ) =>
            {
                var form = App.TranslateForms.Last();
                clicks++;
                // First tick: a non-numeric list minimum and a valid detail maximum, then OK.
                if (clicks == 1)
                {
                    Find<TextBox>( form, "IntervalListMin" ).Text = "satu";
                    Find<TextBox>( form, "IntervalDetailMax" ).Text = "9";
                    Find<Button>( form, "btnOK" ).PerformClick();
                    // 1 and 5 are the defaults, so the failed save wrote none of the fields, not
                    // even the valid 9.
                    minAfterError = session.Cfg.IntervalListMin;
                    maxAfterError = session.Cfg.IntervalDetailMax;
                    // Returns without stopping the timer, so the dialog, kept open by the error,
                    // gets a second tick.
                    return;
                }
                // Second tick mends the field; the earlier 9 is still in its box and is saved this
                // time.
                timer.Stop();
                Find<TextBox>( form, "IntervalListMin" ).Text = "2";
                Find<Button>( form, "btnOK" ).PerformClick();
            };
            // The dialog's error report is expected on Console.Error, so it is captured and
            // restored in finally.
            Console.SetError( errors );
            DialogResult result;
            try
            {
                timer.Start();
                // ShowDialog blocks here while the timer's ticks run inside its modal loop.
                using (var form = new FrmDaldeRenSetting( session ))
                    result = form.ShowDialog();
            }
            finally
            {
                timer.Stop();
                Console.SetError( stderr );
            }
            // The report names the handler and a step number, followed by the error text.
            Assert.Contains( "BtnOK_Click Error at 3: ", errors.ToString() );
            Assert.Equal( new[] { 1, 5 }, new[] { minAfterError, maxAfterError } );
            // Exactly two ticks: the dialog stayed open after the failed click and closed after
            // the good one.
            Assert.Equal( 2, clicks );
            Assert.Equal( DialogResult.OK, result );
            // Both the mended 2 and the earlier 9 are stored.
            Assert.Equal( new[] { 2, 9 }, new[] { session.Cfg.IntervalListMin, session.Cfg.IntervalDetailMax } );
        }

        [Fact]
        public void ResetDefaultPutsBackTheValuesOfNewSettings()
        {
            var session = NewSession();
            using (var form = Open( session ))
            {
                Find<TextBox>( form, "Username" ).Text = "budi";
                Find<TextBox>( form, "Password" ).Text = "rahasia";
                Find<TextBox>( form, "IntervalListMin" ).Text = "30";
                Find<TextBox>( form, "IntervalDetailMax" ).Text = "40";
                Find<TextBox>( form, "FilterUrls" ).Text = "iklan.com";
                Find<TextBox>( form, "FilterPhoneInitial" ).Text = "8";
                // Reset puts back the values of a new AppSettings: empty texts, list minimum 1 and
                // detail maximum 5.
                Find<Button>( form, "BtnReset" ).PerformClick();

                Assert.Equal( "", Find<TextBox>( form, "Username" ).Text );
                Assert.Equal( "", Find<TextBox>( form, "Password" ).Text );
                Assert.Equal( "1", Find<TextBox>( form, "IntervalListMin" ).Text );
                Assert.Equal( "5", Find<TextBox>( form, "IntervalDetailMax" ).Text );
                Assert.Equal( "", Find<TextBox>( form, "FilterUrls" ).Text );
                Assert.Equal( "", Find<TextBox>( form, "FilterPhoneInitial" ).Text );
            }
        }

        [Fact]
        public void PhoneInitialPreviewShowsTheLikeTextAndStoresTheValues()
        {
            var session = NewSession();
            using (var form = Open( session ))
            {
                var info = Find<Label>( form, "FilterPhoneInitialInfo" );
                var initial = Find<TextBox>( form, "FilterPhoneInitial" );
                // With no initials the preview holds only the separator and the caption.
                Assert.Equal( " 或者 " + CT.Current.PhoneInitial, info.Text );

                Find<ComboBox>( form, "PhoneFormat" ).SelectedIndex = 0;
                // Each comma-separated initial becomes one LIKE clause with the prefix of the
                // first phone format, so 8,1 gives '+628%' and '+621%' joined by OR.
                initial.Text = "8,1";
                Assert.Equal( "Phone LIKE '+628%' OR Phone LIKE '+621%' 或者 " + CT.Current.PhoneInitial, info.Text );
                // Typing stores the raw text and the chosen format in the settings at once,
                // without OK.
                Assert.Equal( "8,1", session.Cfg.FilterPhoneInitial );
                Assert.Equal( Find<ComboBox>( form, "PhoneFormat" ).Items[0], session.Cfg.PhoneFormat );

                // Clearing the box empties both the preview clause and the stored text.
                initial.Text = "";
                Assert.Equal( " 或者 " + CT.Current.PhoneInitial, info.Text );
                Assert.Equal( "", session.Cfg.FilterPhoneInitial );
            }
        }

        [Fact]
        public void TickingSaveOnlyWithPhoneIsStoredAtOnce()
        {
            var session = NewSession();
            using (var form = Open( session ))
            {
                // The check box writes through on change, without OK.
                Find<CheckBox>( form, "IsSaveOnlyHasPhone" ).Checked = true;
                Assert.True( session.Cfg.IsSaveOnlyHasPhone );
            }
        }
    }
}
