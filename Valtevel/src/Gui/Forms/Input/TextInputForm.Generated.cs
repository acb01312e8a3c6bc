/*
 * Declares the dialog's control fields, which InitializeComponent fills: panPanel1 holds the OK
 * and cancel buttons, panPanel2 the title label and multiline text box.
 */
namespace Valtevel.Gui.Forms.Input
{
    public partial class TextInputForm
    {
        
        private Valtevel.Gui.Controls.PanPanel panPanel1;
        
        private Valtevel.Gui.Controls.PanPanel panPanel2;
        
        private DevComponents.DotNetBar.ButtonX okButtonX;
        
        private DevComponents.DotNetBar.ButtonX cancelButtonX;
        
        private Valtevel.Gui.Controls.Input.PanLabel titleLabel;
        
        private Valtevel.Gui.Controls.PanTextBox panTextBox;
    }
}
