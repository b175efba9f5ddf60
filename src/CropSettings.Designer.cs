using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UpdateCropSettings
{
    partial class CropSettings
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CropSettings));
            lblTestVideoCrop = new Label();
            txtTestVideoCrop = new TextBox();
            txtQCVideoCrop = new TextBox();
            lblQCVideoCrop = new Label();
            cmdApply = new Button();
            chkCoaf = new CheckBox();
            this.SuspendLayout();
            // 
            // lblTestVideoCrop
            // 
            lblTestVideoCrop.AutoSize = true;
            lblTestVideoCrop.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            lblTestVideoCrop.Location = new Point(16, 32);
            lblTestVideoCrop.Name = "lblTestVideoCrop";
            lblTestVideoCrop.Size = new Size(210, 20);
            lblTestVideoCrop.TabIndex = 0;
            lblTestVideoCrop.Text = "Manual counting Crop Ratio:";
            // 
            // txtTestVideoCrop
            // 
            txtTestVideoCrop.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            txtTestVideoCrop.Location = new Point(230, 29);
            txtTestVideoCrop.Name = "txtTestVideoCrop";
            txtTestVideoCrop.Size = new Size(100, 26);
            txtTestVideoCrop.TabIndex = 1;
            txtTestVideoCrop.TextChanged += this.txtTestVideoCrop_TextChanged;
            txtTestVideoCrop.KeyPress += this.txtTestVideoCrop_KeyPress;
            txtTestVideoCrop.Validating += this.txtTestVideoCrop_Validating;
            // 
            // txtQCVideoCrop
            // 
            txtQCVideoCrop.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            txtQCVideoCrop.Location = new Point(230, 99);
            txtQCVideoCrop.Name = "txtQCVideoCrop";
            txtQCVideoCrop.Size = new Size(100, 26);
            txtQCVideoCrop.TabIndex = 3;
            txtQCVideoCrop.TextChanged += this.txtQCVideoCrop_TextChanged;
            txtQCVideoCrop.KeyPress += this.txtQCVideoCrop_KeyPress;
            // 
            // lblQCVideoCrop
            // 
            lblQCVideoCrop.AutoSize = true;
            lblQCVideoCrop.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            lblQCVideoCrop.Location = new Point(16, 102);
            lblQCVideoCrop.Name = "lblQCVideoCrop";
            lblQCVideoCrop.Size = new Size(216, 20);
            lblQCVideoCrop.TabIndex = 2;
            lblQCVideoCrop.Text = "QC Mark Counter Crop Ratio:";
            // 
            // cmdApply
            // 
            cmdApply.Enabled = false;
            cmdApply.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            cmdApply.Location = new Point(110, 232);
            cmdApply.Name = "cmdApply";
            cmdApply.Size = new Size(118, 35);
            cmdApply.TabIndex = 4;
            cmdApply.Text = "Apply";
            cmdApply.UseVisualStyleBackColor = true;
            cmdApply.Click += this.cmdApply_Click;
            // 
            // chkCoaf
            // 
            chkCoaf.AutoSize = true;
            chkCoaf.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            chkCoaf.Location = new Point(16, 163);
            chkCoaf.Name = "chkCoaf";
            chkCoaf.Size = new Size(265, 24);
            chkCoaf.TabIndex = 6;
            chkCoaf.Text = "Use QC Mark Counter coefficient ";
            chkCoaf.UseVisualStyleBackColor = true;
            chkCoaf.CheckedChanged += this.chkCoaf_CheckedChanged;
            // 
            // CropSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(345, 334);
            this.Controls.Add(chkCoaf);
            this.Controls.Add(cmdApply);
            this.Controls.Add(txtQCVideoCrop);
            this.Controls.Add(lblQCVideoCrop);
            this.Controls.Add(txtTestVideoCrop);
            this.Controls.Add(lblTestVideoCrop);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CropSettings";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SQA-Vision Video Crop Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
