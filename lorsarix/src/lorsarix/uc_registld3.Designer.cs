using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace lorsarix
{
    public class uc_registld3 : UserControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public Label label_registld3_level;
        public TextBox textBox_registld3_level;
        public GroupBox groupBox_registld3;
        public Label label_registld3_gb;
        public Label label_registld3_initialize;
        public Label label_registld3_cache;
        public Label label_registld3_stripe;
        public Label label_registld3_capa;
        public ComboBox comboBox_registld3_initialize;
        public ComboBox comboBox_registld3_cache;
        public ComboBox comboBox_registld3_stripe;
        public TextBox textBox_registld3_capa;
        public Label label_ctm_max;
        public CheckBox checkBox_registld3_useAll;

        public uc_registld3()
        {
            InitializeComponent();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lorsarix.uc_registld3));
            this.label_registld3_level = new System.Windows.Forms.Label();
            this.textBox_registld3_level = new System.Windows.Forms.TextBox();
            this.groupBox_registld3 = new System.Windows.Forms.GroupBox();
            this.checkBox_registld3_useAll = new System.Windows.Forms.CheckBox();
            this.label_ctm_max = new System.Windows.Forms.Label();
            this.label_registld3_gb = new System.Windows.Forms.Label();
            this.label_registld3_initialize = new System.Windows.Forms.Label();
            this.label_registld3_cache = new System.Windows.Forms.Label();
            this.label_registld3_stripe = new System.Windows.Forms.Label();
            this.label_registld3_capa = new System.Windows.Forms.Label();
            this.comboBox_registld3_initialize = new System.Windows.Forms.ComboBox();
            this.comboBox_registld3_cache = new System.Windows.Forms.ComboBox();
            this.comboBox_registld3_stripe = new System.Windows.Forms.ComboBox();
            this.textBox_registld3_capa = new System.Windows.Forms.TextBox();
            this.groupBox_registld3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_registld3_level
            // 
            resources.ApplyResources(this.label_registld3_level, "label_registld3_level");
            this.label_registld3_level.Name = "label_registld3_level";
            // 
            // textBox_registld3_level
            // 
            resources.ApplyResources(this.textBox_registld3_level, "textBox_registld3_level");
            this.textBox_registld3_level.Name = "textBox_registld3_level";
            this.textBox_registld3_level.ReadOnly = true;
            this.textBox_registld3_level.TabStop = false;
            // 
            // groupBox_registld3
            // 
            this.groupBox_registld3.Controls.Add(this.checkBox_registld3_useAll);
            this.groupBox_registld3.Controls.Add(this.label_ctm_max);
            this.groupBox_registld3.Controls.Add(this.label_registld3_gb);
            this.groupBox_registld3.Controls.Add(this.label_registld3_initialize);
            this.groupBox_registld3.Controls.Add(this.label_registld3_cache);
            this.groupBox_registld3.Controls.Add(this.label_registld3_stripe);
            this.groupBox_registld3.Controls.Add(this.label_registld3_capa);
            this.groupBox_registld3.Controls.Add(this.comboBox_registld3_initialize);
            this.groupBox_registld3.Controls.Add(this.comboBox_registld3_cache);
            this.groupBox_registld3.Controls.Add(this.comboBox_registld3_stripe);
            this.groupBox_registld3.Controls.Add(this.textBox_registld3_capa);
            resources.ApplyResources(this.groupBox_registld3, "groupBox_registld3");
            this.groupBox_registld3.Name = "groupBox_registld3";
            this.groupBox_registld3.TabStop = false;
            // 
            // checkBox_registld3_useAll
            // 
            resources.ApplyResources(this.checkBox_registld3_useAll, "checkBox_registld3_useAll");
            this.checkBox_registld3_useAll.Name = "checkBox_registld3_useAll";
            this.checkBox_registld3_useAll.UseVisualStyleBackColor = true;
            // 
            // label_ctm_max
            // 
            resources.ApplyResources(this.label_ctm_max, "label_ctm_max");
            this.label_ctm_max.Name = "label_ctm_max";
            // 
            // label_registld3_gb
            // 
            resources.ApplyResources(this.label_registld3_gb, "label_registld3_gb");
            this.label_registld3_gb.Name = "label_registld3_gb";
            // 
            // label_registld3_initialize
            // 
            resources.ApplyResources(this.label_registld3_initialize, "label_registld3_initialize");
            this.label_registld3_initialize.Name = "label_registld3_initialize";
            // 
            // label_registld3_cache
            // 
            resources.ApplyResources(this.label_registld3_cache, "label_registld3_cache");
            this.label_registld3_cache.Name = "label_registld3_cache";
            // 
            // label_registld3_stripe
            // 
            resources.ApplyResources(this.label_registld3_stripe, "label_registld3_stripe");
            this.label_registld3_stripe.Name = "label_registld3_stripe";
            // 
            // label_registld3_capa
            // 
            resources.ApplyResources(this.label_registld3_capa, "label_registld3_capa");
            this.label_registld3_capa.Name = "label_registld3_capa";
            // 
            // comboBox_registld3_initialize
            // 
            this.comboBox_registld3_initialize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_registld3_initialize.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_registld3_initialize, "comboBox_registld3_initialize");
            this.comboBox_registld3_initialize.Name = "comboBox_registld3_initialize";
            this.comboBox_registld3_initialize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_registld3_initialize_KeyDown);
            // 
            // comboBox_registld3_cache
            // 
            this.comboBox_registld3_cache.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_registld3_cache.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_registld3_cache, "comboBox_registld3_cache");
            this.comboBox_registld3_cache.Name = "comboBox_registld3_cache";
            this.comboBox_registld3_cache.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_registld3_cache_KeyDown);
            // 
            // comboBox_registld3_stripe
            // 
            this.comboBox_registld3_stripe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_registld3_stripe.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_registld3_stripe, "comboBox_registld3_stripe");
            this.comboBox_registld3_stripe.Name = "comboBox_registld3_stripe";
            this.comboBox_registld3_stripe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_registld3_stripe_KeyDown);
            // 
            // textBox_registld3_capa
            // 
            resources.ApplyResources(this.textBox_registld3_capa, "textBox_registld3_capa");
            this.textBox_registld3_capa.Name = "textBox_registld3_capa";
            this.textBox_registld3_capa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_registld3_capa_KeyDown);
            // 
            // uc_registld3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.label_registld3_level);
            this.Controls.Add(this.textBox_registld3_level);
            this.Controls.Add(this.groupBox_registld3);
            this.Name = "uc_registld3";
            resources.ApplyResources(this, "$this");
            this.VisibleChanged += new System.EventHandler(this.uc_registld3_VisibleChanged);
            this.groupBox_registld3.ResumeLayout(false);
            this.groupBox_registld3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void textBox_registld3_capa_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.Visible == false) e.Handled = true;
        }

        private void comboBox_registld3_stripe_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.Visible == false) e.Handled = true;
        }

        private void comboBox_registld3_cache_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.Visible == false) e.Handled = true;
        }

        private void comboBox_registld3_initialize_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.Visible == false) e.Handled = true;
        }

        private void uc_registld3_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == false)
            {
                this.checkBox_registld3_useAll.AutoCheck = false;
            }
            else
            {
                this.checkBox_registld3_useAll.AutoCheck = true;
            }
        }
        
    }
}
