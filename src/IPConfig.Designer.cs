namespace ObneVik
{
  partial class IPConfig
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.RadioButton dhcpRadioButton;
    private System.Windows.Forms.RadioButton staticRadioButton;
    private System.Windows.Forms.Label addressLabel;
    private System.Windows.Forms.Label maskLabel;
    private IPAddressControlLib.IPAddressControl addressControl;
    private IPAddressControlLib.IPAddressControl maskControl;
    private System.Windows.Forms.Label gatewayLabel;
    private IPAddressControlLib.IPAddressControl gatewayControl;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.RadioButton resetRadioButton;

    private static string GetResourceString(int id)
    {
      return ResourceLookup.ResourceStrings.GetString(id);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPConfig));
      this.dhcpRadioButton = new System.Windows.Forms.RadioButton();
      this.staticRadioButton = new System.Windows.Forms.RadioButton();
      this.addressLabel = new System.Windows.Forms.Label();
      this.maskLabel = new System.Windows.Forms.Label();
      this.addressControl = new IPAddressControlLib.IPAddressControl();
      this.maskControl = new IPAddressControlLib.IPAddressControl();
      this.gatewayLabel = new System.Windows.Forms.Label();
      this.gatewayControl = new IPAddressControlLib.IPAddressControl();
      this.okButton = new System.Windows.Forms.Button();
      this.cancelButton = new System.Windows.Forms.Button();
      this.resetRadioButton = new System.Windows.Forms.RadioButton();
      this.SuspendLayout();
      //
      // dhcpRadioButton
      //
      this.dhcpRadioButton.AutoSize = true;
      this.dhcpRadioButton.Location = new System.Drawing.Point(12, 12);
      this.dhcpRadioButton.Name = GetResourceString(21572);
      this.dhcpRadioButton.Size = new System.Drawing.Size(198, 17);
      this.dhcpRadioButton.TabIndex = 0;
      this.dhcpRadioButton.TabStop = true;
      this.dhcpRadioButton.Text = GetResourceString(21588);
      this.dhcpRadioButton.UseVisualStyleBackColor = true;
      this.dhcpRadioButton.CheckedChanged += new System.EventHandler(this.DhcpRadioButton_CheckedChanged);
      //
      // staticRadioButton
      //
      this.staticRadioButton.AutoSize = true;
      this.staticRadioButton.Location = new System.Drawing.Point(12, 35);
      this.staticRadioButton.Name = GetResourceString(21654);
      this.staticRadioButton.Size = new System.Drawing.Size(208, 17);
      this.staticRadioButton.TabIndex = 1;
      this.staticRadioButton.TabStop = true;
      this.staticRadioButton.Text = GetResourceString(21674);
      this.staticRadioButton.UseVisualStyleBackColor = true;
      this.staticRadioButton.CheckedChanged += new System.EventHandler(this.StaticRadioButton_CheckedChanged);
      //
      // addressLabel
      //
      this.addressLabel.AutoSize = true;
      this.addressLabel.ForeColor = System.Drawing.SystemColors.ControlText;
      this.addressLabel.Location = new System.Drawing.Point(39, 65);
      this.addressLabel.Margin = new System.Windows.Forms.Padding(30, 10, 30, 0);
      this.addressLabel.Name = GetResourceString(21742);
      this.addressLabel.Size = new System.Drawing.Size(53, 13);
      this.addressLabel.TabIndex = 2;
      this.addressLabel.Text = GetResourceString(21758);
      //
      // maskLabel
      //
      this.maskLabel.AutoSize = true;
      this.maskLabel.Location = new System.Drawing.Point(39, 91);
      this.maskLabel.Margin = new System.Windows.Forms.Padding(30, 10, 30, 0);
      this.maskLabel.Name = GetResourceString(21780);
      this.maskLabel.Size = new System.Drawing.Size(87, 13);
      this.maskLabel.TabIndex = 2;
      this.maskLabel.Text = GetResourceString(21796);
      //
      // addressControl
      //
      this.addressControl.AllowInternalTab = false;
      this.addressControl.AutoHeight = true;
      this.addressControl.BackColor = System.Drawing.SystemColors.Window;
      this.addressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.addressControl.Cursor = System.Windows.Forms.Cursors.IBeam;
      this.addressControl.Location = new System.Drawing.Point(134, 62);
      this.addressControl.MinimumSize = new System.Drawing.Size(87, 20);
      this.addressControl.Name = GetResourceString(21828);
      this.addressControl.ReadOnly = false;
      this.addressControl.Size = new System.Drawing.Size(87, 20);
      this.addressControl.TabIndex = 3;
      this.addressControl.Text = GetResourceString(21844);
      //
      // maskControl
      //
      this.maskControl.AllowInternalTab = false;
      this.maskControl.AutoHeight = true;
      this.maskControl.BackColor = System.Drawing.SystemColors.Window;
      this.maskControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.maskControl.Cursor = System.Windows.Forms.Cursors.IBeam;
      this.maskControl.Location = new System.Drawing.Point(134, 88);
      this.maskControl.MinimumSize = new System.Drawing.Size(87, 20);
      this.maskControl.Name = GetResourceString(21854);
      this.maskControl.ReadOnly = false;
      this.maskControl.Size = new System.Drawing.Size(87, 20);
      this.maskControl.TabIndex = 3;
      this.maskControl.Text = GetResourceString(21844);
      //
      // gatewayLabel
      //
      this.gatewayLabel.AutoSize = true;
      this.gatewayLabel.Location = new System.Drawing.Point(39, 117);
      this.gatewayLabel.Margin = new System.Windows.Forms.Padding(30, 10, 30, 0);
      this.gatewayLabel.Name = GetResourceString(21870);
      this.gatewayLabel.Size = new System.Drawing.Size(91, 13);
      this.gatewayLabel.TabIndex = 2;
      this.gatewayLabel.Text = GetResourceString(21886);
      //
      // gatewayControl
      //
      this.gatewayControl.AllowInternalTab = false;
      this.gatewayControl.AutoHeight = true;
      this.gatewayControl.BackColor = System.Drawing.SystemColors.Window;
      this.gatewayControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.gatewayControl.Cursor = System.Windows.Forms.Cursors.IBeam;
      this.gatewayControl.Location = new System.Drawing.Point(134, 114);
      this.gatewayControl.MinimumSize = new System.Drawing.Size(87, 20);
      this.gatewayControl.Name = GetResourceString(21918);
      this.gatewayControl.ReadOnly = false;
      this.gatewayControl.Size = new System.Drawing.Size(87, 20);
      this.gatewayControl.TabIndex = 3;
      this.gatewayControl.Text = GetResourceString(21844);
      //
      // okButton
      //
      this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton.Location = new System.Drawing.Point(31, 179);
      this.okButton.Name = GetResourceString(21934);
      this.okButton.Size = new System.Drawing.Size(75, 23);
      this.okButton.TabIndex = 4;
      this.okButton.Text = GetResourceString(21948);
      this.okButton.UseVisualStyleBackColor = true;
      //
      // cancelButton
      //
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Location = new System.Drawing.Point(134, 179);
      this.cancelButton.Name = GetResourceString(21970);
      this.cancelButton.Size = new System.Drawing.Size(75, 23);
      this.cancelButton.TabIndex = 5;
      this.cancelButton.Text = GetResourceString(21992);
      this.cancelButton.UseVisualStyleBackColor = true;
      //
      // resetRadioButton
      //
      this.resetRadioButton.AutoSize = true;
      this.resetRadioButton.Location = new System.Drawing.Point(12, 140);
      this.resetRadioButton.Name = GetResourceString(22008);
      this.resetRadioButton.Size = new System.Drawing.Size(188, 17);
      this.resetRadioButton.TabIndex = 6;
      this.resetRadioButton.TabStop = true;
      this.resetRadioButton.Text = GetResourceString(22026);
      this.resetRadioButton.UseVisualStyleBackColor = true;
      this.resetRadioButton.CheckedChanged += new System.EventHandler(this.DhcpRadioButton_CheckedChanged);
      //
      // IPConfig
      //
      this.AcceptButton = this.okButton;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cancelButton;
      this.ClientSize = new System.Drawing.Size(241, 214);
      this.Controls.Add(this.resetRadioButton);
      this.Controls.Add(this.cancelButton);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.gatewayControl);
      this.Controls.Add(this.maskControl);
      this.Controls.Add(this.gatewayLabel);
      this.Controls.Add(this.addressControl);
      this.Controls.Add(this.maskLabel);
      this.Controls.Add(this.addressLabel);
      this.Controls.Add(this.staticRadioButton);
      this.Controls.Add(this.dhcpRadioButton);
      this.Icon = (System.Drawing.Icon)resources.GetObject(GetResourceString(22088));
      this.Name = GetResourceString(22112);
      this.Text = GetResourceString(22132);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
