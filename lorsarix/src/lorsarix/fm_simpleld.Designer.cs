using System;
using System.Drawing;
using System.Windows.Forms;
using lorsarix.form;

namespace lorsarix{
    partial class fm_simpleld{
        private System.ComponentModel.IContainer components = null;
        public Button button_simple_cancel;
        public Button button_simple_next;
        public Button button_simple_back;
        private Panel panel_fm_simpleld;
        private Panel panel1;
        private lorsarix.form.uc_simpleld4 uc_simpleld4;
        private uc_simpleld3 uc_simpleld3;
        private uc_simpleld1 uc_simpleld1;
        private Label label_fm_simple_4;
        private Label label_fm_simple_3;
        private Label label_fm_simple_2;
        private Label label_fm_simple_1;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private uc_simpleld2 uc_simpleld2;

        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent(){
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fm_simpleld));
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.panel_fm_simpleld = new Panel();
            this.label_fm_simple_1 = new Label();
            this.label_fm_simple_2 = new Label();
            this.label_fm_simple_3 = new Label();
            this.label_fm_simple_4 = new Label();
            this.uc_simpleld2 = new uc_simpleld2();
            this.uc_simpleld3 = new uc_simpleld3();
            this.uc_simpleld1 = new uc_simpleld1();
            this.uc_simpleld4 = new lorsarix.form.uc_simpleld4();
            this.panel1 = new Panel();
            this.button_simple_back = new Button();
            this.button_simple_next = new Button();
            this.button_simple_cancel = new Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel_fm_simpleld.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = FixedPanel.Panel2;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.panel_fm_simpleld);
            this.splitContainer2.Panel2.Controls.Add(this.uc_simpleld2);
            this.splitContainer2.Panel2.Controls.Add(this.uc_simpleld3);
            this.splitContainer2.Panel2.Controls.Add(this.uc_simpleld1);
            this.splitContainer2.Panel2.Controls.Add(this.uc_simpleld4);
            // 
            // panel_fm_simpleld
            // 
            this.panel_fm_simpleld.BackColor = Color.White;
            this.panel_fm_simpleld.Controls.Add(this.label_fm_simple_1);
            this.panel_fm_simpleld.Controls.Add(this.label_fm_simple_2);
            this.panel_fm_simpleld.Controls.Add(this.label_fm_simple_3);
            this.panel_fm_simpleld.Controls.Add(this.label_fm_simple_4);
            resources.ApplyResources(this.panel_fm_simpleld, "panel_fm_simpleld");
            this.panel_fm_simpleld.Name = "panel_fm_simpleld";
            // 
            // label_fm_simple_1
            // 
            resources.ApplyResources(this.label_fm_simple_1, "label_fm_simple_1");
            this.label_fm_simple_1.Name = "label_fm_simple_1";
            // 
            // label_fm_simple_2
            // 
            resources.ApplyResources(this.label_fm_simple_2, "label_fm_simple_2");
            this.label_fm_simple_2.ForeColor = Color.Red;
            this.label_fm_simple_2.Name = "label_fm_simple_2";
            // 
            // label_fm_simple_3
            // 
            resources.ApplyResources(this.label_fm_simple_3, "label_fm_simple_3");
            this.label_fm_simple_3.Name = "label_fm_simple_3";
            // 
            // label_fm_simple_4
            // 
            resources.ApplyResources(this.label_fm_simple_4, "label_fm_simple_4");
            this.label_fm_simple_4.Name = "label_fm_simple_4";
            // 
            // uc_simpleld2
            // 
            resources.ApplyResources(this.uc_simpleld2, "uc_simpleld2");
            this.uc_simpleld2.Name = "uc_simpleld2";
            // 
            // uc_simpleld3
            // 
            resources.ApplyResources(this.uc_simpleld3, "uc_simpleld3");
            this.uc_simpleld3.Name = "uc_simpleld3";
            // 
            // uc_simpleld1
            // 
            resources.ApplyResources(this.uc_simpleld1, "uc_simpleld1");
            this.uc_simpleld1.Name = "uc_simpleld1";
            // 
            // uc_simpleld4
            // 
            resources.ApplyResources(this.uc_simpleld4, "uc_simpleld4");
            this.uc_simpleld4.Name = "uc_simpleld4";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.button_simple_back);
            this.panel1.Controls.Add(this.button_simple_next);
            this.panel1.Controls.Add(this.button_simple_cancel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // button_simple_back
            // 
            resources.ApplyResources(this.button_simple_back, "button_simple_back");
            this.button_simple_back.Name = "button_simple_back";
            this.button_simple_back.UseVisualStyleBackColor = true;
            this.button_simple_back.Click += new EventHandler(this.button_simple_back_Click);
            // 
            // button_simple_next
            // 
            resources.ApplyResources(this.button_simple_next, "button_simple_next");
            this.button_simple_next.Name = "button_simple_next";
            this.button_simple_next.UseVisualStyleBackColor = true;
            this.button_simple_next.Click += new EventHandler(this.button_simple_next_Click);
            // 
            // button_simple_cancel
            // 
            this.button_simple_cancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.button_simple_cancel, "button_simple_cancel");
            this.button_simple_cancel.Name = "button_simple_cancel";
            this.button_simple_cancel.UseVisualStyleBackColor = true;
            this.button_simple_cancel.Click += new EventHandler(this.button_simple_cancel_Click);
            // 
            // fm_simpleld
            // 
            this.AcceptButton = this.button_simple_next;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_simple_cancel;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fm_simpleld";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.fm_simpleld_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel_fm_simpleld.ResumeLayout(false);
            this.panel_fm_simpleld.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
