/*
 * Lets the user view and edit two crop ratios and a coefficient flag stored under the current
 * user's registry keys. The constructor loads the stored values into the controls while FirstLoad
 * is set, so that filling them does not count as an edit. Any later edit enables Apply, which
 * writes the values back and disables itself again. Key filters limit both ratio boxes to digits
 * and a single decimal separator of the current culture.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Globalization;


namespace UpdateCropSettings
{
    public partial class CropSettings : Form
    {
        RegistryKey regKey;
        RegistryKey regKey2;
        /// <summary>
        /// Receives the parsed decimal only to test that the stored value is valid; the box is then
        /// given the stored string itself.
        /// </summary>
        decimal n;

        private Label lblTestVideoCrop;
        private TextBox txtTestVideoCrop;
        private TextBox txtQCVideoCrop;
        private Label lblQCVideoCrop;
        private Button cmdApply;
        private CheckBox chkCoaf;

        /// <summary>
        /// Decimal separator of the current culture, such as '.' or ','; both key filters accept
        /// this character rather than a fixed one.
        /// </summary>
        char dsChar = Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        bool IsChanged = false;
        /// <summary>
        /// While true, the change handlers ignore events, so values set by the constructor leave
        /// Apply disabled.
        /// </summary>
        private bool FirstLoad = true;


        public CropSettings()
        {
            InitializeComponent();
            FirstLoad = true;
            regKey = Registry.CurrentUser;
            regKey = regKey.CreateSubKey(@"Software\MES\VideoDevice");

           // A stored value that does not parse as a decimal under the current culture, such as
           // "abc", is shown as "0".
           if (Decimal.TryParse(regKey.GetValue("VRTCropFactor", "0").ToString(),out n))
            {
                txtTestVideoCrop.Text = regKey.GetValue("VRTCropFactor", "0").ToString();
            }
            else
            {
                txtTestVideoCrop.Text = "0";
            }


            if (Decimal.TryParse(regKey.GetValue("VRTCropFactorQC", "0").ToString(), out n))
            {
                txtQCVideoCrop.Text = regKey.GetValue("VRTCropFactorQC", "0").ToString();
            }
            else
            {
                txtQCVideoCrop.Text = "0";
            }

            //Read QC Mark Counter coefficient settings
            regKey2 = Registry.CurrentUser;
            regKey2 = regKey2.CreateSubKey(@"Software\MES\MainSettings");
            // A missing value defaults to "1", so the box starts checked; any stored value other
            // than exactly "1" leaves it unchecked.
            String UseCoef = regKey2.GetValue("UseCoef", "1").ToString();
            if (UseCoef == "1")
            {
                chkCoaf.Checked = true;
            }
            else
            {
                chkCoaf.Checked = false;
            }
            // Cleared only after every control is filled, so from here on each edit enables Apply.
            FirstLoad = false;


        }

        private void cmdApply_Click(object sender, EventArgs e)
        {
            regKey = Registry.CurrentUser;
            regKey = regKey.CreateSubKey(@"Software\MES\VideoDevice");


            // A blank or whitespace-only box is skipped, which leaves the value already in the
            // registry unchanged.
            if (txtTestVideoCrop.Text.Trim() != "")
            {
                regKey.SetValue("VRTCropFactor", txtTestVideoCrop.Text);
            }
            if (txtQCVideoCrop.Text.Trim() != "")
            {
                regKey.SetValue("VRTCropFactorQC", txtQCVideoCrop.Text);
            }
            //Write settings about QC Mark Counter coefficient
            regKey2 = Registry.CurrentUser;
            regKey2 = regKey2.CreateSubKey(@"Software\MES\MainSettings");
            // Stored as the strings "1" and "0", the form the constructor compares against when
            // reading.
            if (chkCoaf.Checked == true)
            {
                regKey2.SetValue("UseCoef", "1");
            }
            else
            {
                regKey2.SetValue("UseCoef", "0");
            }
            IsChanged = false;
            // Apply stays disabled until the next edit raises one of the change handlers.
            cmdApply.Enabled = false;
            MessageBox.Show("Saved");
        }

        private void txtTestVideoCrop_Validating(object sender, CancelEventArgs e)
        {
        }

        private void txtTestVideoCrop_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) || (e.KeyChar == dsChar))
            {

            }
            else
            {
                e.Handled = true;
            }

            // A separator typed when one is already present, such as '.' into "1.5", is blocked,
            // so a typed value holds at most one.
            if ((e.KeyChar == dsChar) && ((sender as TextBox).Text.IndexOf(dsChar) > -1))
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Applies the same filter to the QC ratio box as the manual counting box uses.
        /// </summary>
        private void txtQCVideoCrop_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) || (e.KeyChar == dsChar))
            {

            }
            else
            {
                e.Handled = true;
            }

            if ((e.KeyChar == dsChar) && ((sender as TextBox).Text.IndexOf(dsChar) > -1))
            {
                e.Handled = true;
            }
        }

        private void txtTestVideoCrop_TextChanged(object sender, EventArgs e)
        {
            if (FirstLoad == false)
            {
                IsChanged = true;
                cmdApply.Enabled = true;
            }
        }

        private void txtQCVideoCrop_TextChanged(object sender, EventArgs e)
        {
            if (FirstLoad == false)
            {
                IsChanged = true;
                cmdApply.Enabled = true;
            }
        }

        /// <summary>
        /// Toggling the checkbox counts as an edit in the same way as typing in either ratio box.
        /// </summary>
        private void chkCoaf_CheckedChanged(object sender, EventArgs e)
        {
            if (FirstLoad == false)
            {
                IsChanged = true;
                cmdApply.Enabled = true;
            }
        }
    }
}
