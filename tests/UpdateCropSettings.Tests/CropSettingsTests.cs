using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace UpdateCropSettings.Tests
{
    // The registry is Mono's file store under HOME, which .ci/run points at a temporary folder.
    public class CropSettingsTests
    {
        static CropSettings Open()
        {
            CropSettings form = new CropSettings();
            form.Show();
            return form;
        }

        static byte[] Saved(Icon icon)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                icon.Save(stream);
                return stream.ToArray();
            }
        }

        [Fact]
        public void OpensWithTitleAndIcon()
        {
            using (CropSettings form = Open())
            {
                Assert.Equal("SQA-Vision Video Crop Settings", form.Text);
                Assert.Equal(Saved((Icon)new ComponentResourceManager(typeof(CropSettings)).GetObject("$this.Icon")), Saved(form.Icon));
            }
        }
    }
}
