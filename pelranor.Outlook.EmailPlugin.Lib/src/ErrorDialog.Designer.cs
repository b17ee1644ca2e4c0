namespace pelranor.Outlook.EmailPlugin.Lib
{
    partial class ErrorDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorDialog));
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnIgnore = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this._tbMessage = new System.Windows.Forms.TextBox();
            this._btnCopy = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // _btnCancel
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // _btnIgnore
            resources.ApplyResources(this._btnIgnore, "_btnIgnore");
            this._btnIgnore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this._btnIgnore.Name = "_btnIgnore";
            this._btnIgnore.UseVisualStyleBackColor = true;
            // pictureBox1
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // _tbMessage
            resources.ApplyResources(this._tbMessage, "_tbMessage");
            this._tbMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._tbMessage.Name = "_tbMessage";
            this._tbMessage.ReadOnly = true;
            // _btnCopy
            resources.ApplyResources(this._btnCopy, "_btnCopy");
            this._btnCopy.Name = "_btnCopy";
            this._btnCopy.UseVisualStyleBackColor = true;
            this._btnCopy.Click += new System.EventHandler(this._btnCopy_Click);
            // ErrorDialog
            this.AcceptButton = this._btnCancel;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnIgnore;
            this.Controls.Add(this._btnCopy);
            this.Controls.Add(this._tbMessage);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this._btnIgnore);
            this.Controls.Add(this._btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorDialog";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnIgnore;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox _tbMessage;
        private System.Windows.Forms.Button _btnCopy;
    }
}
