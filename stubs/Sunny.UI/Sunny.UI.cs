/*
 * Stand-in for the UI library Sunny.UI, which no registry serves: only what the settings dialog
 * uses, each control the matching plain Windows Forms control.
 */
using System;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// A dialog that carries its own OK and Cancel buttons, closing with DialogResult OK or Cancel.
    /// As on .NET, a Click handler of OK keeps the dialog open by setting DialogResult back to None.
    /// </summary>
    public class UIEditForm : Form
    {
        protected Button btnOK = new OKButton { Name = "btnOK", Text = "OK" };
        protected Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add( btnCancel );
            buttons.Controls.Add( btnOK );
            Controls.Add( buttons );
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        // The result that OK's Click handlers see and set; Mono would close a modal form at once.
        DialogResult? okResult;

        public new DialogResult DialogResult
        {
            get { return okResult ?? base.DialogResult; }
            set { if (okResult.HasValue) okResult = value; else base.DialogResult = value; }
        }

        class OKButton : Button
        {
            protected override void OnClick( EventArgs e )
            {
                var form = (UIEditForm)FindForm();
                form.okResult = DialogResult.OK;
                try { base.OnClick( e ); }
                finally
                {
                    var result = form.okResult.Value;
                    form.okResult = null;
                    form.DialogResult = result;
                }
            }
        }
    }

    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }
}
