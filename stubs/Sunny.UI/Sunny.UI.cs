/*
 * Stand-in for the UI library Sunny.UI, which no registry serves: only what the settings dialog
 * uses, each control the matching plain Windows Forms control.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// A dialog that carries its own OK and Cancel buttons, closing with DialogResult OK or Cancel.
    /// </summary>
    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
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
    }

    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }
}
