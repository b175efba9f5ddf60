/*
 * Checks the crop settings dialog by writing registry values under the current user, opening the
 * form, driving its controls and reading what it shows and stores. Open seeds the three stored
 * values before each form is created, so earlier tests do not decide what a later form loads.
 * Refused, Apply and Stored each drive one part of the dialog: keystrokes, the Apply button with
 * its modal message, and the values it writes back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace UpdateCropSettings.Tests
{
    // The registry is Mono's file store under HOME, which .ci/run points at a temporary folder.
    public class CropSettingsTests
    {
        const string VideoDevice = @"Software\MES\VideoDevice";
        const string MainSettings = @"Software\MES\MainSettings";

        // Writes the stored settings (null removes a value), then opens the dialog as Program does.
        static CropSettings Open(string cropFactor, string cropFactorQC, string useCoef)
        {
            Store(VideoDevice, "VRTCropFactor", cropFactor);
            Store(VideoDevice, "VRTCropFactorQC", cropFactorQC);
            Store(MainSettings, "UseCoef", useCoef);
            CropSettings form = new CropSettings();
            // The form is shown, not just constructed, so it goes through the same display path
            // Program uses before the tests read its fields.
            form.Show();
            return form;
        }

        static void Store(string key, string name, string value)
        {
            // CreateSubKey opens the key or creates it, so this works on an empty store.
            // DeleteValue with false does not throw when the value is already absent.
            using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(key))
            {
                if (value == null)
                    regKey.DeleteValue(name, false);
                else
                    regKey.SetValue(name, value);
            }
        }

        static string Stored(string key, string name)
        {
            // GetValue returns null for a missing value, and the cast keeps that null.
            using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(key))
                return (string)regKey.GetValue(name);
        }

        // Presses a key the way a keyboard does: through the control's KeyPress event.
        static bool Refused(Control box, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            // OnKeyPress is protected, so it is reached through reflection. The event args are
            // kept so the test can read whether the form's handler marked the key as handled.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { e });
            return e.Handled;
        }

        /// <summary>
        /// Icon instances do not compare by content, so each icon is serialized to bytes and the
        /// byte arrays are compared.
        /// </summary>
        static byte[] Saved(Icon icon)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                icon.Save(stream);
                return stream.ToArray();
            }
        }

        // Clicks Apply and answers the modal "Saved" box.
        static void Apply(CropSettings form)
        {
            // PerformClick blocks while the modal box is open. The Idle event still fires from
            // that box's message loop, and the handler closes the first open form that is not the
            // dialog.
            EventHandler closeSaved = (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open != form) { open.Close(); break; }
            };
            Application.Idle += closeSaved;
            try { ((Button)form.Controls["cmdApply"]).PerformClick(); }
            finally { Application.Idle -= closeSaved; }
        }

        [Fact]
        public void OpensWithTitleAndIcon()
        {
            using (CropSettings form = Open("1", "1", "1"))
            {
                Assert.Equal("SQA-Vision Video Crop Settings", form.Text);
                // The expected icon is the one stored in the form's resources under "$this.Icon".
                Assert.Equal(Saved((Icon)new ComponentResourceManager(typeof(CropSettings)).GetObject("$this.Icon")), Saved(form.Icon));
            }
        }

        [Fact]
        public void ShowsStoredRatiosAndZeroForWhatIsNotANumber()
        {
            // The ratio uses the current culture's decimal separator, such as "12.5" or "12,5", so
            // it parses as a number.
            string ratio = "12" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "5";
            using (CropSettings form = Open(ratio, "abc", "0"))
            {
                Assert.Equal(ratio, form.Controls["txtTestVideoCrop"].Text);
                Assert.Equal("0", form.Controls["txtQCVideoCrop"].Text);
                Assert.False(((CheckBox)form.Controls["chkCoaf"]).Checked);
            }
            // A null UseCoef deletes the value, and the test expects the box to be checked when
            // the value is missing.
            using (CropSettings form = Open("256", "9", null))
            {
                Assert.Equal("256", form.Controls["txtTestVideoCrop"].Text);
                Assert.Equal("9", form.Controls["txtQCVideoCrop"].Text);
                Assert.True(((CheckBox)form.Controls["chkCoaf"]).Checked);
            }
        }

        [Fact]
        public void CropFieldsTakeDigitsAndOneDecimalSeparator()
        {
            char separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            using (CropSettings form = Open("1", "1", "1"))
            {
                foreach (string name in new[] { "txtTestVideoCrop", "txtQCVideoCrop" })
                {
                    Control box = form.Controls[name];
                    box.Text = "1";
                    Assert.True(Refused(box, 'a'), name);
                    Assert.False(Refused(box, '5'), name);
                    Assert.False(Refused(box, '\b'), name);
                    Assert.False(Refused(box, separator), name);
                    // After one separator is typed, a second one is refused.
                    box.Text = "1" + separator;
                    Assert.True(Refused(box, separator), name);
                }
            }
        }

        [Fact]
        public void AnyEditEnablesApplyButLoadingDoesNot()
        {
            foreach (string name in new[] { "txtTestVideoCrop", "txtQCVideoCrop", "chkCoaf" })
            {
                // Each control gets a fresh form, so an edit to one control cannot hide whether
                // another enables Apply.
                using (CropSettings form = Open("1", "2", "1"))
                {
                    Assert.False(form.Controls["cmdApply"].Enabled, name);
                    Control edited = form.Controls[name];
                    if (edited is CheckBox)
                        ((CheckBox)edited).Checked = false;
                    else
                        edited.Text = "3";
                    Assert.True(form.Controls["cmdApply"].Enabled, name);
                }
            }
        }

        /// <summary>
        /// In the second case, the blank and empty fields leave the stored "4" and "5" unchanged,
        /// and checking the box stores "1".
        /// </summary>
        [Theory]
        [InlineData("12", "3", false, "12", "3", "0")]
        [InlineData(" ", "", true, "4", "5", "1")] // an empty field keeps its stored value
        public void ApplyWritesTheFilledFieldsAndCoefficient(string crop, string cropQC, bool useCoef, string storedCrop, string storedCropQC, string storedUseCoef)
        {
            // The stored UseCoef is set to the opposite of the target, so setting Checked really
            // changes the box.
            using (CropSettings form = Open("4", "5", useCoef ? "0" : "1"))
            {
                form.Controls["txtTestVideoCrop"].Text = crop;
                form.Controls["txtQCVideoCrop"].Text = cropQC;
                ((CheckBox)form.Controls["chkCoaf"]).Checked = useCoef;
                Apply(form);
                Assert.Equal(storedCrop, Stored(VideoDevice, "VRTCropFactor"));
                Assert.Equal(storedCropQC, Stored(VideoDevice, "VRTCropFactorQC"));
                Assert.Equal(storedUseCoef, Stored(MainSettings, "UseCoef"));
                Assert.False(form.Controls["cmdApply"].Enabled);
            }
        }
    }
}
