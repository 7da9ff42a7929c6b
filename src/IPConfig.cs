/*
 * Shows a dialog for editing an IP setup. The constructor builds the controls and loads an IPData
 * into them. The radio buttons switch the address, mask and gateway fields on or off. GetConfig
 * reads the choices back into a new IPData.
 */
using System;
using System.Windows.Forms;

namespace ObneVik
{
  public partial class IPConfig : Form
  {
    #region CONSTRUCTORS

    public IPConfig(IPData aConfig)
    {
      InitializeComponent();
      // FillControls sets the controls, so they must already exist; InitializeComponent runs
      // first.
      FillControls(aConfig);
    }

    #endregion

    #region METHODS

    public void FillControls(IPData aData)
    {
      // Checking a radio button raises its CheckedChanged handler, which sets whether the fields
      // are enabled. The reset option is never selected here.
      if (aData.Static)
        staticRadioButton.Checked = true;
      else
        dhcpRadioButton.Checked = true;
      gatewayControl.SetAddressBytes(aData.GateBytes);
      maskControl.SetAddressBytes(aData.MaskBytes);
      addressControl.SetAddressBytes(aData.AddrBytes);
    }

    public IPData GetConfig()
    {
      IPData config = new IPData();
      // The reset choice also counts as static, and ResetIP records it separately. For example,
      // checking reset gives Static true and ResetIP true.
      config.Static = staticRadioButton.Checked | resetRadioButton.Checked;
      config.AddrBytes = addressControl.GetAddressBytes();
      config.GateBytes = gatewayControl.GetAddressBytes();
      config.MaskBytes = maskControl.GetAddressBytes();
      config.ResetIP = resetRadioButton.Checked;
      return config;
    }

    private void SetStaticFieldsEnabled(bool enabled)
    {
      if (enabled)
      {
        addressControl.Enabled = true;
        maskControl.Enabled = true;
        gatewayControl.Enabled = true;
      }
      else
      {
        addressControl.Enabled = false;
        maskControl.Enabled = false;
        gatewayControl.Enabled = false;
      }
    }

    #endregion

    #region EVENTS

    /// <summary>
    /// The reset button uses this handler too. It disables the fields whether the button was
    /// checked or unchecked.
    /// </summary>
    private void DhcpRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      SetStaticFieldsEnabled(false);
    }

    private void StaticRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      SetStaticFieldsEnabled(true);
    }

    #endregion

    #region WINDOWS

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion
  }
}
