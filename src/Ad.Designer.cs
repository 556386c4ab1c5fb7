namespace Windows
{
    partial class Ad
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ad));
            this.rchTxtBoxAd = new System.Windows.Forms.RichTextBox();
            this.picBoxFundAdd = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDefultAd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFundAdd)).BeginInit();
            this.SuspendLayout();
            // 
            // rchTxtBoxAd
            // 
            this.rchTxtBoxAd.Location = new System.Drawing.Point(2, 38);
            this.rchTxtBoxAd.Name = "rchTxtBoxAd";
            this.rchTxtBoxAd.Size = new System.Drawing.Size(534, 232);
            this.rchTxtBoxAd.TabIndex = 0;
            this.rchTxtBoxAd.Text = "";
            // 
            // picBoxFundAdd
            // 
            this.picBoxFundAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picBoxFundAdd.BackgroundImage")));
            this.picBoxFundAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBoxFundAdd.Location = new System.Drawing.Point(40, 277);
            this.picBoxFundAdd.Name = "picBoxFundAdd";
            this.picBoxFundAdd.Size = new System.Drawing.Size(133, 33);
            this.picBoxFundAdd.TabIndex = 85;
            this.picBoxFundAdd.TabStop = false;
            this.picBoxFundAdd.Click += new System.EventHandler(this.picBoxFundAdd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(503, 12);
            this.label1.TabIndex = 86;
            this.label1.Text = "亲把下面的广告内容发到QQ群，旺旺群，网站论坛，只要有人访问，亲就可以得到0.1元广告费";
            // 
            // btnDefultAd
            // 
            this.btnDefultAd.Location = new System.Drawing.Point(198, 277);
            this.btnDefultAd.Name = "btnDefultAd";
            this.btnDefultAd.Size = new System.Drawing.Size(87, 33);
            this.btnDefultAd.TabIndex = 87;
            this.btnDefultAd.Text = "使用默认广告";
            this.btnDefultAd.UseVisualStyleBackColor = true;
            this.btnDefultAd.Click += new System.EventHandler(this.btnDefultAd_Click);
            // 
            // Ad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 314);
            this.Controls.Add(this.btnDefultAd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.picBoxFundAdd);
            this.Controls.Add(this.rchTxtBoxAd);
            this.Name = "Ad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "广告推广";
            this.Load += new System.EventHandler(this.Ad_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFundAdd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox rchTxtBoxAd;
        private System.Windows.Forms.PictureBox picBoxFundAdd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDefultAd;
    }
}
