using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Valtevel.Gui.Forms.Input
{
  partial class QuickAccessForm
  {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.radialMenu = new DevComponents.DotNetBar.RadialMenu();
      this.SuspendLayout();
      // 
      // radialMenu
      // 
      this.radialMenu.Colors.RadialMenuItemDisabledForeground = System.Drawing.Color.Empty;
      this.radialMenu.Cursor = System.Windows.Forms.Cursors.Hand;
      this.radialMenu.Diameter = 260;
      this.radialMenu.Location = new System.Drawing.Point(0, 0);
      this.radialMenu.Name = "radialMenu";
      this.radialMenu.ShowShortcutKeysInToolTips = true;
      this.radialMenu.Size = new System.Drawing.Size(0, 0);
      this.radialMenu.SubMenuEdgeItemSpacing = 5;
      this.radialMenu.SubMenuEdgeWidth = 2;
      this.radialMenu.Symbol = "\uF005";
      this.radialMenu.SymbolSize = 8F;
      this.radialMenu.TabIndex = 0;
      this.radialMenu.Text = "radialMenu1";
      this.radialMenu.MenuClosed += new System.EventHandler(this.radialMenu_MenuClosed);
      // 
      // QuickAccessForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(0, 0);
      this.ControlBox = false;
      this.Controls.Add(this.radialMenu);
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "QuickAccessForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "testform";
      this.ResumeLayout(false);

    }

    #endregion
    private RadialMenu radialMenu;
  }
}
