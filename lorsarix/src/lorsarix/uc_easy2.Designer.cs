namespace lorsarix
{
    partial class uc_easy2
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_easy2));
            this.groupBox_uc_easy2 = new System.Windows.Forms.GroupBox();
            this.textBox_hspcnt = new System.Windows.Forms.TextBox();
            this.textBox_use_pdcnt = new System.Windows.Forms.TextBox();
            this.domainUpDown_uc_easy2_pd = new System.Windows.Forms.DomainUpDown();
            this.label_uc_easy2_hspnum = new System.Windows.Forms.Label();
            this.label_uc_easy2_pdnum = new System.Windows.Forms.Label();
            this.label_uc_easy2_hsptext = new System.Windows.Forms.Label();
            this.label_uc_easy2_rpdtext = new System.Windows.Forms.Label();
            this.label_uc_easy2_pdtext = new System.Windows.Forms.Label();
            this.domainUpDown_uc_easy2_ld = new System.Windows.Forms.DomainUpDown();
            this.label_uc_easy2_ldtext = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_uc_easy2 = new System.Windows.Forms.ComboBox();
            this.groupBox_uc_easy2_ld = new System.Windows.Forms.GroupBox();
            this.textBox_ldcnt = new System.Windows.Forms.TextBox();
            this.label_uc_easy2_maxld_num = new System.Windows.Forms.Label();
            this.label_uc_easy2_maxldtext = new System.Windows.Forms.Label();
            this.comboBox_SectorFormat = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox_uc_easy2.SuspendLayout();
            this.groupBox_uc_easy2_ld.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_uc_easy2
            // 
            this.groupBox_uc_easy2.Controls.Add(this.textBox_hspcnt);
            this.groupBox_uc_easy2.Controls.Add(this.textBox_use_pdcnt);
            this.groupBox_uc_easy2.Controls.Add(this.domainUpDown_uc_easy2_pd);
            this.groupBox_uc_easy2.Controls.Add(this.label_uc_easy2_hspnum);
            this.groupBox_uc_easy2.Controls.Add(this.label_uc_easy2_pdnum);
            this.groupBox_uc_easy2.Controls.Add(this.label_uc_easy2_hsptext);
            this.groupBox_uc_easy2.Controls.Add(this.label_uc_easy2_rpdtext);
            this.groupBox_uc_easy2.Controls.Add(this.label_uc_easy2_pdtext);
            resources.ApplyResources(this.groupBox_uc_easy2, "groupBox_uc_easy2");
            this.groupBox_uc_easy2.Name = "groupBox_uc_easy2";
            this.groupBox_uc_easy2.TabStop = false;
            // 
            // textBox_hspcnt
            // 
            resources.ApplyResources(this.textBox_hspcnt, "textBox_hspcnt");
            this.textBox_hspcnt.Name = "textBox_hspcnt";
            this.textBox_hspcnt.ReadOnly = true;
            this.textBox_hspcnt.TabStop = false;
            // 
            // textBox_use_pdcnt
            // 
            resources.ApplyResources(this.textBox_use_pdcnt, "textBox_use_pdcnt");
            this.textBox_use_pdcnt.Name = "textBox_use_pdcnt";
            this.textBox_use_pdcnt.ReadOnly = true;
            this.textBox_use_pdcnt.TabStop = false;
            // 
            // domainUpDown_uc_easy2_pd
            // 
            resources.ApplyResources(this.domainUpDown_uc_easy2_pd, "domainUpDown_uc_easy2_pd");
            this.domainUpDown_uc_easy2_pd.Name = "domainUpDown_uc_easy2_pd";
            this.domainUpDown_uc_easy2_pd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.domainUpDown_uc_easy2_pd_KeyDown);
            // 
            // label_uc_easy2_hspnum
            // 
            resources.ApplyResources(this.label_uc_easy2_hspnum, "label_uc_easy2_hspnum");
            this.label_uc_easy2_hspnum.Name = "label_uc_easy2_hspnum";
            // 
            // label_uc_easy2_pdnum
            // 
            resources.ApplyResources(this.label_uc_easy2_pdnum, "label_uc_easy2_pdnum");
            this.label_uc_easy2_pdnum.Name = "label_uc_easy2_pdnum";
            // 
            // label_uc_easy2_hsptext
            // 
            resources.ApplyResources(this.label_uc_easy2_hsptext, "label_uc_easy2_hsptext");
            this.label_uc_easy2_hsptext.Name = "label_uc_easy2_hsptext";
            // 
            // label_uc_easy2_rpdtext
            // 
            resources.ApplyResources(this.label_uc_easy2_rpdtext, "label_uc_easy2_rpdtext");
            this.label_uc_easy2_rpdtext.Name = "label_uc_easy2_rpdtext";
            // 
            // label_uc_easy2_pdtext
            // 
            resources.ApplyResources(this.label_uc_easy2_pdtext, "label_uc_easy2_pdtext");
            this.label_uc_easy2_pdtext.Name = "label_uc_easy2_pdtext";
            // 
            // domainUpDown_uc_easy2_ld
            // 
            resources.ApplyResources(this.domainUpDown_uc_easy2_ld, "domainUpDown_uc_easy2_ld");
            this.domainUpDown_uc_easy2_ld.Name = "domainUpDown_uc_easy2_ld";
            this.domainUpDown_uc_easy2_ld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.domainUpDown_uc_easy2_ld_KeyDown);
            // 
            // label_uc_easy2_ldtext
            // 
            resources.ApplyResources(this.label_uc_easy2_ldtext, "label_uc_easy2_ldtext");
            this.label_uc_easy2_ldtext.Name = "label_uc_easy2_ldtext";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBox_uc_easy2
            // 
            this.comboBox_uc_easy2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_uc_easy2.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_uc_easy2, "comboBox_uc_easy2");
            this.comboBox_uc_easy2.Name = "comboBox_uc_easy2";
            this.comboBox_uc_easy2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_uc_easy2_KeyDown);
            // 
            // groupBox_uc_easy2_ld
            // 
            this.groupBox_uc_easy2_ld.Controls.Add(this.textBox_ldcnt);
            this.groupBox_uc_easy2_ld.Controls.Add(this.label_uc_easy2_maxld_num);
            this.groupBox_uc_easy2_ld.Controls.Add(this.label_uc_easy2_maxldtext);
            this.groupBox_uc_easy2_ld.Controls.Add(this.label_uc_easy2_ldtext);
            this.groupBox_uc_easy2_ld.Controls.Add(this.domainUpDown_uc_easy2_ld);
            resources.ApplyResources(this.groupBox_uc_easy2_ld, "groupBox_uc_easy2_ld");
            this.groupBox_uc_easy2_ld.Name = "groupBox_uc_easy2_ld";
            this.groupBox_uc_easy2_ld.TabStop = false;
            // 
            // textBox_ldcnt
            // 
            resources.ApplyResources(this.textBox_ldcnt, "textBox_ldcnt");
            this.textBox_ldcnt.Name = "textBox_ldcnt";
            this.textBox_ldcnt.ReadOnly = true;
            this.textBox_ldcnt.TabStop = false;
            // 
            // label_uc_easy2_maxld_num
            // 
            resources.ApplyResources(this.label_uc_easy2_maxld_num, "label_uc_easy2_maxld_num");
            this.label_uc_easy2_maxld_num.Name = "label_uc_easy2_maxld_num";
            // 
            // label_uc_easy2_maxldtext
            // 
            resources.ApplyResources(this.label_uc_easy2_maxldtext, "label_uc_easy2_maxldtext");
            this.label_uc_easy2_maxldtext.Name = "label_uc_easy2_maxldtext";
            // 
            // comboBox_SectorFormat
            // 
            this.comboBox_SectorFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SectorFormat.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_SectorFormat, "comboBox_SectorFormat");
            this.comboBox_SectorFormat.Name = "comboBox_SectorFormat";
            this.comboBox_SectorFormat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_SectorFormat_KeyDown);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // uc_easy2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.comboBox_SectorFormat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox_uc_easy2_ld);
            this.Controls.Add(this.comboBox_uc_easy2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox_uc_easy2);
            this.Name = "uc_easy2";
            resources.ApplyResources(this, "$this");
            this.groupBox_uc_easy2.ResumeLayout(false);
            this.groupBox_uc_easy2.PerformLayout();
            this.groupBox_uc_easy2_ld.ResumeLayout(false);
            this.groupBox_uc_easy2_ld.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.GroupBox groupBox_uc_easy2;
        public System.Windows.Forms.Label label_uc_easy2_hspnum;
        public System.Windows.Forms.Label label_uc_easy2_pdnum;
        public System.Windows.Forms.Label label_uc_easy2_hsptext;
        public System.Windows.Forms.Label label_uc_easy2_ldtext;
        public System.Windows.Forms.Label label_uc_easy2_rpdtext;
        public System.Windows.Forms.Label label_uc_easy2_pdtext;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox comboBox_uc_easy2;
        public System.Windows.Forms.DomainUpDown domainUpDown_uc_easy2_ld;
        public System.Windows.Forms.DomainUpDown domainUpDown_uc_easy2_pd;
        public System.Windows.Forms.GroupBox groupBox_uc_easy2_ld;
        public System.Windows.Forms.Label label_uc_easy2_maxld_num;
        public System.Windows.Forms.Label label_uc_easy2_maxldtext;
        public System.Windows.Forms.TextBox textBox_hspcnt;
        public System.Windows.Forms.TextBox textBox_use_pdcnt;
        public System.Windows.Forms.TextBox textBox_ldcnt;
        public System.Windows.Forms.ComboBox comboBox_SectorFormat;
        public System.Windows.Forms.Label label2;
    }
}
