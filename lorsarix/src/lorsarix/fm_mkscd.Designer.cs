namespace lorsarix {
    partial class fm_mkscd {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Button button_mkscd_cancel;
        public System.Windows.Forms.Button button_mkscd_next;
        public System.Windows.Forms.Button button_mkscd_back;
        private System.Windows.Forms.Panel panel_fm_mkscd;
        private System.Windows.Forms.Panel panel1;
        private uc_mkscd2 uc_mkscd2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private uc_mkscd1 uc_mkscd1;
        private System.Windows.Forms.Label label_fm_mkscd_3;
        private System.Windows.Forms.Label label_fm_mkscd_4;
        
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fm_mkscd));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel_fm_mkscd = new System.Windows.Forms.Panel();
            this.label_fm_mkscd_3 = new System.Windows.Forms.Label();
            this.label_fm_mkscd_4 = new System.Windows.Forms.Label();
            this.uc_mkscd1 = new lorsarix.uc_mkscd1();
            this.uc_mkscd2 = new lorsarix.uc_mkscd2();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_mkscd_back = new System.Windows.Forms.Button();
            this.button_mkscd_next = new System.Windows.Forms.Button();
            this.button_mkscd_cancel = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel_fm_mkscd.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.panel_fm_mkscd);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.uc_mkscd1);
            this.splitContainer2.Panel2.Controls.Add(this.uc_mkscd2);
            // 
            // panel_fm_mkscd
            // 
            this.panel_fm_mkscd.BackColor = System.Drawing.Color.White;
            this.panel_fm_mkscd.Controls.Add(this.label_fm_mkscd_3);
            this.panel_fm_mkscd.Controls.Add(this.label_fm_mkscd_4);
            resources.ApplyResources(this.panel_fm_mkscd, "panel_fm_mkscd");
            this.panel_fm_mkscd.Name = "panel_fm_mkscd";
            // 
            // label_fm_mkscd_3
            // 
            resources.ApplyResources(this.label_fm_mkscd_3, "label_fm_mkscd_3");
            this.label_fm_mkscd_3.Name = "label_fm_mkscd_3";
            // 
            // label_fm_mkscd_4
            // 
            resources.ApplyResources(this.label_fm_mkscd_4, "label_fm_mkscd_4");
            this.label_fm_mkscd_4.Name = "label_fm_mkscd_4";
            // 
            // uc_mkscd1
            // 
            resources.ApplyResources(this.uc_mkscd1, "uc_mkscd1");
            this.uc_mkscd1.Name = "uc_mkscd1";
            // 
            // uc_mkscd2
            // 
            resources.ApplyResources(this.uc_mkscd2, "uc_mkscd2");
            this.uc_mkscd2.Name = "uc_mkscd2";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.button_mkscd_back);
            this.panel1.Controls.Add(this.button_mkscd_next);
            this.panel1.Controls.Add(this.button_mkscd_cancel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // button_mkscd_back
            // 
            resources.ApplyResources(this.button_mkscd_back, "button_mkscd_back");
            this.button_mkscd_back.Name = "button_mkscd_back";
            this.button_mkscd_back.UseVisualStyleBackColor = true;
            this.button_mkscd_back.Click += new System.EventHandler(this.button_mkscd_back_Click);
            // 
            // button_mkscd_next
            // 
            resources.ApplyResources(this.button_mkscd_next, "button_mkscd_next");
            this.button_mkscd_next.Name = "button_mkscd_next";
            this.button_mkscd_next.UseVisualStyleBackColor = true;
            this.button_mkscd_next.Click += new System.EventHandler(this.button_mkscd_next_Click);
            // 
            // button_mkscd_cancel
            // 
            this.button_mkscd_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_mkscd_cancel, "button_mkscd_cancel");
            this.button_mkscd_cancel.Name = "button_mkscd_cancel";
            this.button_mkscd_cancel.UseVisualStyleBackColor = true;
            this.button_mkscd_cancel.Click += new System.EventHandler(this.button_mkscd_cancel_Click);
            // 
            // fm_mkscd
            // 
            this.AcceptButton = this.button_mkscd_next;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_mkscd_cancel;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fm_mkscd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.fm_mkscd_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel_fm_mkscd.ResumeLayout(false);
            this.panel_fm_mkscd.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
