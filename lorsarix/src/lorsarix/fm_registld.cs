/*
 * Runs a four-step wizard that adds one logical drive to a pending controller configuration, using
 * free space on disk-array groups that already hold a logical drive. The constructor groups arrays
 * by the spans of each existing logical drive. Load sorts ready disks into eight lists, one per
 * interface and block size, marks which RAID levels each list can offer in raid_level_list, and
 * fills the step-1 level combo. Next and Back move between four panels by checking which one is
 * visible. Step 2 builds interface and sector-format choices and the group tree. Step 3 sets div,
 * one_capa, pd_num and ld_capa, which the capacity handlers and the final add_ld_info call read to
 * append the new drive to both modify_cfg and add_cfg.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Text; 
using System.Windows.Forms; 

namespace lorsarix
{
	/*============================================================================================================*/
	/*========RAID ViewForm=======================================================================================*/
	/*============================================================================================================*/
	public class fm_registld : Form
	{
		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.Button button_registld_cancel;
		public System.Windows.Forms.Button button_registld_next;
		public System.Windows.Forms.Button button_registld_back;
		public System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Label label_fm_registld_4;
		public System.Windows.Forms.Label label_fm_registld_3;
		public System.Windows.Forms.Label label_fm_registld_2;
		public System.Windows.Forms.Label label_fm_registld_1;
		public System.Windows.Forms.Panel panel2;
		public uc_registld4 uc_registld4;
		public uc_registld3 uc_registld3;
		public uc_registld2 uc_registld2;
		public uc_registld1 uc_registld1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;

		private application app;		
		private custom_ld ctmld;
		/// <summary>
		/// Source of all wizard label, tree and combo texts. Several handlers later compare combo
		/// text against strings from this same manager, so both sides must come from here.
		/// </summary>
		private ResourceManager edam_res = new ResourceManager(typeof(zenterex_resource));
		/// <summary>
		/// Supplies calc_ld_capa, which turns a level, a disk count, a per-disk block count and div
		/// into a capacity used for offering groups and for the step-3 maximum.
		/// </summary>
		private regist_mod regmod = new regist_mod();		
		/// <summary>
		/// Order matters: add_pdlist_in_comboBox2 maps row pair i of all_pd_items to
		/// interface_types[i / 2], and add_array_tree switches on these exact strings.
		/// </summary>
		private string[] interface_types = { "SAS-HDD" , "SATA-HDD", "SAS-SSD", "SATA-SSD" };
		/// <summary>
		/// The index into this array is passed to pd_items_index as the sector-format position, and
		/// the strings must match the switches in add_array_tree and view_custom_step3_wizard.
		/// </summary>
		private string[] sector_formats = { "512/512e", "4Kn" };
		/// <summary>
		/// These eight lists start empty and are replaced in Load by the controller's ready disks
		/// for one interface and one block size each.
		/// </summary>
		public List<pd_item> ready_sas_hdd_pd_items_512 = new List<pd_item>();
		public List<pd_item> ready_sas_hdd_pd_items_4K = new List<pd_item>();		
		public List<pd_item> ready_sata_hdd_pd_items_512 = new List<pd_item>();
		public List<pd_item> ready_sata_hdd_pd_items_4K = new List<pd_item>();		
		public List<pd_item> ready_sas_ssd_pd_items_512 = new List<pd_item>();
		public List<pd_item> ready_sas_ssd_pd_items_4K = new List<pd_item>();		
		public List<pd_item> ready_sata_ssd_pd_items_512 = new List<pd_item>();
		public List<pd_item> ready_sata_ssd_pd_items_4K = new List<pd_item>();
		/// <summary>
		/// Built in Load with eight rows in a fixed order: for each interface, a 512-byte row and
		/// then a 4K row. Its row numbers are the row numbers of raid_level_list.
		/// </summary>
		public List<List<pd_item>> all_pd_items;
		/// <summary>
		/// Rows follow all_pd_items and columns are RAID_LEVEL values. A true cell means that level
		/// may be offered for that interface and block size, either because enough ready disks
		/// exist or because an existing array of that kind still has free space.
		/// </summary>
		public bool[,] raid_level_list = new bool[8,8];
		/// <summary>
		/// Each entry holds the arrays spanned by one existing logical drive, in span order.
		/// Identical lists are stored once, and a list's position plus one becomes its group number
		/// in the tree.
		/// </summary>
		public List<List<zenterex.array_config>> group_list = new List<List<zenterex.array_config>>();
		/// <summary>
		/// div is the GB conversion constant picked from the sector format, reset to -1 before each
		/// pick. one_capa is the per-disk block count and ld_capa the whole-GB maximum; both are
		/// set in step 3 and read when the drive is added.
		/// </summary>
		private long ld_capa, one_capa, div = -1;
		public zenterex.config modify_cfg, add_cfg;
		/// <summary>
		/// Total number of disk nodes under the group selected in step 2. It is set in step 3 and
		/// used for both the capacity limit and the data-disk count.
		/// </summary>
		private int pd_num;
		/// <summary>
		/// Builds group_list from modify_cfg before any UI event can fire, then wires handlers onto
		/// controls inside the step user controls. Those controls exist only after
		/// InitializeComponent, so the wiring has to come after it.
		/// </summary>
		public fm_registld(application app, custom_ld ctmld)
		{
			InitializeComponent();
			this.app = app;
			this.ctmld = ctmld;
			this.modify_cfg = ctmld.modify_cfg;
			this.add_cfg = ctmld.add_cfg;
			// For each logical drive, each span takes the first array whose array_no matches. A
			// span with no matching array adds nothing, so a group can be shorter than the span
			// list.
			foreach (zenterex.ld_config ld in modify_cfg.ld_config_list)
			{
				 List<zenterex.array_config> ar_group = new List<zenterex.array_config>();
				foreach (zenterex.span_info span in ld.span_list)
				{
					foreach (zenterex.array_config ar in modify_cfg.array_config_list)
					{
						if (ar.array_no == span.array_no)
						{
							ar_group.Add(ar);
							break;
						}
					}
				}
				// A group counts as a duplicate only when it has the same length and every
				// position compares equal with !=. The same arrays in a different order form a
				// separate group.
				bool group_exists = false;
				foreach (List<zenterex.array_config> arlist in group_list)
				{
					if (ar_group.Count == arlist.Count)
					{
						bool differs = false;
						for (int i = 0; i < ar_group.Count; i++)
						{
							if (ar_group[i] != (arlist[i]))
							{
								differs = true;
								break;
							}
						}
						if (!differs)
						{
							group_exists = true;
							break;
						}
					}
				}
				if (!group_exists)
					group_list.Add(ar_group);
			}
			// These handlers link step 1 to step 2: a new interface refreshes the sector list and
			// tree, a new sector format refreshes the tree, and the tree selection controls Next.
			// The step-3 handlers keep the capacity text valid.
			this.uc_registld2.comboBox_uc_registld2.SelectedIndexChanged += new System.EventHandler(this.comboBox_uc_registld2_SelectedIndexChanged);
			this.uc_registld2.comboBox_SectorFormat.SelectedIndexChanged += new System.EventHandler(this.comboBox_SectorFormat_SelectedIndexChanged);			
			this.uc_registld2.button_uc_registld2.Click += new System.EventHandler(button_uc_registld2_Click);
			this.uc_registld2.treeView_registld2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_registld2_AfterSelect);
			this.uc_registld3.textBox_registld3_capa.TextChanged += new System.EventHandler(this.textBox_registld3_capa_TextChanged);
			this.uc_registld3.textBox_registld3_capa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_registld3_capa_KeyPress);
			this.uc_registld3.checkBox_registld3_useAll.CheckedChanged += new System.EventHandler(this.checkBox_registld3_useAll_CheckedChanged);
		}
		/// <summary>
		/// Disposes the designer container when disposing is true. The Cancel button and several
		/// error paths call Dispose on the form directly.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout. The top panel holds the four step labels, the bottom panel holds the
		/// buttons, and all four step controls sit stacked in one split panel, so visibility alone
		/// decides which step shows. Next is the AcceptButton and Cancel is the CancelButton, and
		/// Load is hooked here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fm_registld));
			this.button_registld_cancel = new System.Windows.Forms.Button();
			this.button_registld_next = new System.Windows.Forms.Button();
			this.button_registld_back = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label_fm_registld_4 = new System.Windows.Forms.Label();
			this.label_fm_registld_3 = new System.Windows.Forms.Label();
			this.label_fm_registld_2 = new System.Windows.Forms.Label();
			this.label_fm_registld_1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.uc_registld1 = new uc_registld1();
			this.uc_registld3 = new uc_registld3();
			this.uc_registld2 = new uc_registld2();
			this.uc_registld4 = new uc_registld4();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_registld_cancel
			// 
			this.button_registld_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.button_registld_cancel, "button_registld_cancel");
			this.button_registld_cancel.Name = "button_registld_cancel";
			this.button_registld_cancel.UseVisualStyleBackColor = true;
			this.button_registld_cancel.Click += new System.EventHandler(this.button_registld_cancel_Click);
			// 
			// button_registld_next
			// 
			resources.ApplyResources(this.button_registld_next, "button_registld_next");
			this.button_registld_next.Name = "button_registld_next";
			this.button_registld_next.UseVisualStyleBackColor = true;
			this.button_registld_next.Click += new System.EventHandler(this.button_registld_next_Click);
			// 
			// button_registld_back
			// 
			resources.ApplyResources(this.button_registld_back, "button_registld_back");
			this.button_registld_back.Name = "button_registld_back";
			this.button_registld_back.UseVisualStyleBackColor = true;
			this.button_registld_back.Click += new System.EventHandler(this.button_registld_back_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.label_fm_registld_4);
			this.panel1.Controls.Add(this.label_fm_registld_3);
			this.panel1.Controls.Add(this.label_fm_registld_2);
			this.panel1.Controls.Add(this.label_fm_registld_1);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// label_fm_registld_4
			// 
			resources.ApplyResources(this.label_fm_registld_4, "label_fm_registld_4");
			this.label_fm_registld_4.Name = "label_fm_registld_4";
			// 
			// label_fm_registld_3
			// 
			resources.ApplyResources(this.label_fm_registld_3, "label_fm_registld_3");
			this.label_fm_registld_3.Name = "label_fm_registld_3";
			// 
			// label_fm_registld_2
			// 
			resources.ApplyResources(this.label_fm_registld_2, "label_fm_registld_2");
			this.label_fm_registld_2.ForeColor = System.Drawing.Color.Red;
			this.label_fm_registld_2.Name = "label_fm_registld_2";
			// 
			// label_fm_registld_1
			// 
			resources.ApplyResources(this.label_fm_registld_1, "label_fm_registld_1");
			this.label_fm_registld_1.Name = "label_fm_registld_1";
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.button_registld_cancel);
			this.panel2.Controls.Add(this.button_registld_next);
			this.panel2.Controls.Add(this.button_registld_back);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// uc_registld1
			// 
			resources.ApplyResources(this.uc_registld1, "uc_registld1");
			this.uc_registld1.Name = "uc_registld1";
			// 
			// uc_registld3
			// 
			resources.ApplyResources(this.uc_registld3, "uc_registld3");
			this.uc_registld3.Name = "uc_registld3";
			// 
			// uc_registld2
			// 
			resources.ApplyResources(this.uc_registld2, "uc_registld2");
			this.uc_registld2.Name = "uc_registld2";
			// 
			// uc_registld4
			// 
			resources.ApplyResources(this.uc_registld4, "uc_registld4");
			this.uc_registld4.Name = "uc_registld4";
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			this.splitContainer1.Panel2.Controls.Add(this.panel2);
			// 
			// splitContainer2
			// 
			resources.ApplyResources(this.splitContainer2, "splitContainer2");
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Panel1.Controls.Add(this.panel1);
			this.splitContainer2.Panel2.Controls.Add(this.uc_registld1);
			this.splitContainer2.Panel2.Controls.Add(this.uc_registld4);
			this.splitContainer2.Panel2.Controls.Add(this.uc_registld2);
			this.splitContainer2.Panel2.Controls.Add(this.uc_registld3);
			// 
			// fm_registld
			// 
			this.AcceptButton = this.button_registld_next;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button_registld_cancel;
			this.Controls.Add(this.splitContainer1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fm_registld";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.fm_registld_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#region[使用可能なPD一覧を取得]
		/// -------------------------------------------------------
		/// <summary>
		/// 使用可能なPD一覧を取得
		/// </summary>
		/// <param name="args">
		/// sender,e
		/// </param>
		/// <returns>
		/// なし
		/// </returns>
		/// -------------------------------------------------------
		private void fm_registld_Load(object sender, EventArgs e)
		{
			// A socket timeout is rethrown to the caller. Any other exception is shown in a
			// message box and the form is disposed.
			try
			{
				// Each query reads the pending modify_cfg, not the live controller, so disks
				// already taken by drives added earlier in this session are reflected.
				ready_sas_hdd_pd_items_512 = ctmld.cfu.get_ready_pd_items_in_ctrl(ctmld.modify_cfg, (int)HDD_TYPE.SAS_HDD, (int)BLOCK_SIZE.BS512);
				ready_sas_hdd_pd_items_4K = ctmld.cfu.get_ready_pd_items_in_ctrl(ctmld.modify_cfg, (int)HDD_TYPE.SAS_HDD, (int)BLOCK_SIZE.BS4K);

				ready_sata_hdd_pd_items_512 = ctmld.cfu.get_ready_pd_items_in_ctrl(ctmld.modify_cfg, (int)HDD_TYPE.SATA_HDD, (int)BLOCK_SIZE.BS512);
				ready_sata_hdd_pd_items_4K = ctmld.cfu.get_ready_pd_items_in_ctrl(ctmld.modify_cfg, (int)HDD_TYPE.SATA_HDD, (int)BLOCK_SIZE.BS4K);

				ready_sas_ssd_pd_items_512 = ctmld.cfu.get_ready_pd_items_in_ctrl(ctmld.modify_cfg, (int)HDD_TYPE.SAS_SSD, (int)BLOCK_SIZE.BS512);
				ready_sas_ssd_pd_items_4K = ctmld.cfu.get_ready_pd_items_in_ctrl(ctmld.modify_cfg, (int)HDD_TYPE.SAS_SSD, (int)BLOCK_SIZE.BS4K);

				ready_sata_ssd_pd_items_512 = ctmld.cfu.get_ready_pd_items_in_ctrl(ctmld.modify_cfg, (int)HDD_TYPE.SATA_SSD, (int)BLOCK_SIZE.BS512);
				ready_sata_ssd_pd_items_4K = ctmld.cfu.get_ready_pd_items_in_ctrl(ctmld.modify_cfg, (int)HDD_TYPE.SATA_SSD, (int)BLOCK_SIZE.BS4K);

				// The Add order sets each row's meaning and must match the layout that
				// add_pdlist_in_comboBox2 and add_array_tree expect.
				all_pd_items = new List<List<pd_item>>();
				all_pd_items.Add(ready_sas_hdd_pd_items_512);
				all_pd_items.Add(ready_sas_hdd_pd_items_4K);
				all_pd_items.Add(ready_sata_hdd_pd_items_512);
				all_pd_items.Add(ready_sata_hdd_pd_items_4K);
				all_pd_items.Add(ready_sas_ssd_pd_items_512);
				all_pd_items.Add(ready_sas_ssd_pd_items_4K);
				all_pd_items.Add(ready_sata_ssd_pd_items_512);
				all_pd_items.Add(ready_sata_ssd_pd_items_4K);

				// 4画面表示中のボタンの状態の初期化
				this.button_registld_back.Enabled = false;
				// Step 1 cannot go back, so only Next and Cancel start enabled.
				this.button_registld_next.Enabled = true;
				this.button_registld_cancel.Enabled = true;

				// 1画面目だけ表示する
				this.uc_registld1.Visible = true;
				this.uc_registld2.Visible = false;
				this.uc_registld3.Visible = false;
				this.uc_registld4.Visible = false;

				// 画面最上部の文書を初期化する
				this.label_fm_registld_2.Text = "1";
				// The step number label starts at "1" and the two text labels take the step-1
				// strings. Back and Next later reset these same three labels.
				this.label_fm_registld_3.Text = edam_res.GetString("CUSTOM_STEP1_TEXT");
				this.label_fm_registld_4.Text = edam_res.GetString("CUSTOM_STEP1_SUB_TEXT");

				// 1画面目のRAIDレベルのコンボボックスを作る
				foreach (zenterex.array_config ar in this.modify_cfg.array_config_list)
				{
					// For each existing array this block checks whether the level of the array's
					// first logical drive can still use the array's free space. If it can, that
					// level is marked for the array's interface and block size.
					List<int> lds = ctmld.cfu.get_ld_num_from_arno(this.modify_cfg, ar.array_no);

					// An array whose type matches none of the four interfaces is skipped.
					int hdd_type = ctmld.cfu.get_hdd_type_for_array(this.modify_cfg, ar.array_no);
					// hdd_type TYPE_UNKNOWN is the "none of the four types" value, as in add_array_tree.
					if (hdd_type != (int)HDD_TYPE.TYPE_UNKNOWN)
					{
						// Both 512 and 512e map to the 512-byte row and CHANGE_GB, and 4Kn maps to
						// the 4K row and CHANGE_GB_4K. Any other format leaves block_size at -1,
						// and the array is skipped.
						int block_size = -1;
						div = -1;
						switch (ar.sector_format)
						{
							case zenterex.CODE.SECTOR_FORMAT_512:
								block_size = (int)BLOCK_SIZE.BS512;
								div = ZENTEREX_CONST.CHANGE_GB;
								break;
							case zenterex.CODE.SECTOR_FORMAT_512E:
								block_size = (int)BLOCK_SIZE.BS512;
								div = ZENTEREX_CONST.CHANGE_GB;
								break;
							case zenterex.CODE.SECTOR_FORMAT_4KN:
								block_size = (int)BLOCK_SIZE.BS4K;
								div = ZENTEREX_CONST.CHANGE_GB_4K;
								break;
						}
						if (block_size != -1)
						{
							// An array needs at least one free extent and at least one logical
							// drive. lds[0] below would fail without a drive.
							if (ar.free_blocks_list.Count != 0 && lds.Count != 0)
							{
								// Only the last free extent is considered, and its block count
								// stands for one disk's usable space.
								long one_free_capa = ar.free_blocks_list[ar.free_blocks_list.Count - 1].num;
									int raid_level = 0;
									int span_num = 0;
									// If several entries share ld_no, the last one wins. span_num
									// stays 0 when nothing matches, which gives a disk count of 0.
									foreach (zenterex.ld_config ld in this.modify_cfg.ld_config_list)
									{
										if (ld.ld_no == lds[0])
										{
											raid_level = ld.raid_level;
											span_num = ld.span_list.Count;
										}
									}
									// The disk count assumes every span has as many disks as this
									// array: pd_list.Count times the number of spans.
									long free_ld_capa = (long)regmod.calc_ld_capa(this.ctmld.cfu.get_raidlv_string(raid_level), ar.pd_list.Count * span_num, one_free_capa, div);
									if (free_ld_capa > 0)
									{
										List<int> ld_nos = ctmld.cfu.get_ld_num_from_arno(modify_cfg, ar.array_no);
										foreach (zenterex.ld_config ld in this.modify_cfg.ld_config_list)
										{
											if (ld.ld_no == ld_nos[0])
											{
												if (ld.raid_level == zenterex.CODE.RAID_LEVEL_0)
												{
													// The row is hdd_type * 2 + block_size, the same
													// formula add_array_tree uses to index all_pd_items.
													// Only the column of the existing drive's own level
													// is set, because a group can only receive a drive
													// of that level.
													this.raid_level_list[hdd_type * 2 + block_size, (int)RAID_LEVEL.RAID0] = true;
												}
												if (ld.raid_level == zenterex.CODE.RAID_LEVEL_1)
												{
													this.raid_level_list[hdd_type * 2 + block_size, (int)RAID_LEVEL.RAID1] = true;
												}
												if (ld.raid_level == zenterex.CODE.RAID_LEVEL_5)
												{
													this.raid_level_list[hdd_type * 2 + block_size, (int)RAID_LEVEL.RAID5] = true;
												}
												if (ld.raid_level == zenterex.CODE.RAID_LEVEL_6)
												{
													this.raid_level_list[hdd_type * 2 + block_size, (int)RAID_LEVEL.RAID6] = true;
												}
												if (ld.raid_level == zenterex.CODE.RAID_LEVEL_10)
												{
													this.raid_level_list[hdd_type * 2 + block_size, (int)RAID_LEVEL.RAID10] = true;
												}
												if (ld.raid_level == zenterex.CODE.RAID_LEVEL_50)
												{
													this.raid_level_list[hdd_type * 2 + block_size, (int)RAID_LEVEL.RAID50] = true;
												}
												if (ld.raid_level == zenterex.CODE.RAID_LEVEL_60 )
												{
													this.raid_level_list[hdd_type * 2 + block_size, (int)RAID_LEVEL.RAID60] = true;											
												}
											}
										}
									}
							}
						}
					}
				}

				// A level is also offered for a row whose ready disks meet the controller's
				// minimum. For example, a row with 3 ready disks and a min_raid5 of 3 sets that
				// row's RAID 5 column.
				for (int j = 0; j < this.all_pd_items.Count; j++)
				{
					if (all_pd_items[j].Count >= ctmld.min_raid0)
					{
						raid_level_list[j, (int)RAID_LEVEL.RAID0] = true;
					}
					if (all_pd_items[j].Count >= ctmld.min_raid1)
					{
						raid_level_list[j, (int)RAID_LEVEL.RAID1] = true;
					}
					if (all_pd_items[j].Count >= ctmld.min_raid5)
					{
						raid_level_list[j, (int)RAID_LEVEL.RAID5] = true;
					}
					if (all_pd_items[j].Count >= ctmld.min_raid6)
					{
						raid_level_list[j, (int)RAID_LEVEL.RAID6] = true;
					}
					if (all_pd_items[j].Count >= ctmld.min_raid10)
					{
						raid_level_list[j, (int)RAID_LEVEL.RAID10] = true;
					}
					if (all_pd_items[j].Count >= ctmld.min_raid50)
					{
						raid_level_list[j, (int)RAID_LEVEL.RAID50] = true;
					}
					if (all_pd_items[j].Count >= ctmld.min_raid60)
					{
						raid_level_list[j, (int)RAID_LEVEL.RAID60] = true;
					}
				}
				// Each flag records whether its level was added to the step-1 combo, and this
				// drives the default choice below.
				bool ex_raid0 = false;
				bool ex_raid1 = false;
				bool ex_raid5 = false;
				bool ex_raid6 = false;
				bool ex_raid10 = false;
				bool ex_raid50 = false;
				bool ex_raid60 = false;
				//raid 0
				for (int j = 0; j < this.all_pd_items.Count; j++)
				{
					// A level is added once, on the first row that allows it, and only if the
					// controller reports support for it. Items always appear in the order 0, 1, 5,
					// 6, 10, 50, 60.
					if (this.raid_level_list[j, (int)RAID_LEVEL.RAID0] == true && ctmld.ctrlinfo.support_raid_0 == zenterex.CODE.FEATURE_FLAG_ON)
					{
						this.uc_registld1.comboBox_registld1.Items.Add("RAID 0");
						ex_raid0 = true;
						break;
					}
				}
				//raid 1
				for (int j = 0; j < this.all_pd_items.Count; j++)
				{
					if (this.raid_level_list[j, (int)RAID_LEVEL.RAID1] == true && ctmld.ctrlinfo.support_raid_1 == zenterex.CODE.FEATURE_FLAG_ON)
					{
						this.uc_registld1.comboBox_registld1.Items.Add("RAID 1");
						ex_raid1 = true;
						break;
					}
				}
				//raid 5
				for (int j = 0; j < this.all_pd_items.Count; j++)
				{
					if (this.raid_level_list[j, (int)RAID_LEVEL.RAID5] == true && ctmld.ctrlinfo.support_raid_5 == zenterex.CODE.FEATURE_FLAG_ON)
					{
						this.uc_registld1.comboBox_registld1.Items.Add("RAID 5");
						ex_raid5 = true;
						break;
					}
				}

				//raid 6
				for (int j = 0; j < this.all_pd_items.Count; j++)
				{
					if (this.raid_level_list[j, (int)RAID_LEVEL.RAID6] == true && ctmld.ctrlinfo.support_raid_6 == zenterex.CODE.FEATURE_FLAG_ON)
					{
						this.uc_registld1.comboBox_registld1.Items.Add("RAID 6");
						ex_raid6 = true;
						break;
					}
				}
				//raid 10
				for (int j = 0; j < this.all_pd_items.Count; j++)
				{
					if (this.raid_level_list[j, (int)RAID_LEVEL.RAID10] == true && ctmld.ctrlinfo.support_raid_10 == zenterex.CODE.FEATURE_FLAG_ON)
					{
						this.uc_registld1.comboBox_registld1.Items.Add("RAID 10");
						ex_raid10 = true;
						break;
					}
				}
				//raid 50
				for (int j = 0; j < this.all_pd_items.Count; j++)
				{
					if (this.raid_level_list[j, (int)RAID_LEVEL.RAID50] == true && ctmld.ctrlinfo.support_raid_50 == zenterex.CODE.FEATURE_FLAG_ON)
					{
						this.uc_registld1.comboBox_registld1.Items.Add("RAID 50");
						ex_raid50 = true;
						break;
					}
				}

				//raid 60
				for (int j = 0; j < this.all_pd_items.Count; j++)
				{
					if (this.raid_level_list[j, (int)RAID_LEVEL.RAID60] == true && ctmld.ctrlinfo.support_raid_60 == zenterex.CODE.FEATURE_FLAG_ON)
					{
						this.uc_registld1.comboBox_registld1.Items.Add("RAID 60");
						ex_raid60 = true;
						break;
					}
				}

				// Default order of preference: RAID 5, then 1, 6, 50, 10, 60 and 0. The first
				// level that made it into the list is shown.
				if (ex_raid5)
				{
					this.uc_registld1.comboBox_registld1.Text = "RAID 5";

				}
				else
					if (ex_raid1)
					{
						this.uc_registld1.comboBox_registld1.Text = "RAID 1";

					}
					else
					if (ex_raid6)
					{
						this.uc_registld1.comboBox_registld1.Text = "RAID 6";

					}
					else
					if (ex_raid50)
					{
						this.uc_registld1.comboBox_registld1.Text = "RAID 50";

					}
					else
					if (ex_raid10)
					{
						this.uc_registld1.comboBox_registld1.Text = "RAID 10";

					}
					else
					if (ex_raid60)
					{
						this.uc_registld1.comboBox_registld1.Text = "RAID 60";

					}
					else
					if (ex_raid0)
					{
						this.uc_registld1.comboBox_registld1.Text = "RAID 0";
					}

					// No level is offerable at all, so an error is shown and the form is disposed.
					if (this.uc_registld1.comboBox_registld1.Items.Count == 0)
					{
						msg_system.msg_box(ZENTEREX_CONST.ERR_MAKE_LD_NOPD);
						this.Dispose();
					}

					// With only one level there is nothing to choose, so the combo is locked.
					if(this.uc_registld1.comboBox_registld1.Items.Count == 1)
					{
						this.uc_registld1.comboBox_registld1.Enabled = false;
					}
					else
					{
						this.uc_registld1.comboBox_registld1.Enabled = true;
					}
			}				
			catch (zenterex.socket_timeout_exception)
			{
				throw;
			}
			catch (Exception ex)
			{
				msg_system.msg_box(ZENTEREX_CONST.ERR_REG_LD_LOAD, ex.ToString());
				this.Dispose();
			}
		}
		#endregion
		#region[２画面を開き直す]
		/// -------------------------------------------------------
		/// <summary>
		///２画面を開き直す
		/// </summary>
		/// <param name="args">
		/// なし
		/// </param>
		/// <returns>
		/// なし
		/// </returns>
		/// -------------------------------------------------------
		public void view_custom_step2_wizard()
		{
			// Clears the interface list and refills it for the selected level's column. Level text
			// outside the seven cases leaves the list empty.
			this.uc_registld2.comboBox_uc_registld2.Items.Clear();
			switch (this.uc_registld1.comboBox_registld1.SelectedItem.ToString())
			{
				case "RAID 0":
					add_pdlist_in_comboBox2((int)RAID_LEVEL.RAID0);
					break;
				case "RAID 1":
					add_pdlist_in_comboBox2((int)RAID_LEVEL.RAID1);
					break;
				case "RAID 5":
					add_pdlist_in_comboBox2((int)RAID_LEVEL.RAID5);
					break;
				case "RAID 6":
					add_pdlist_in_comboBox2((int)RAID_LEVEL.RAID6);
					break;
				case "RAID 10":
					add_pdlist_in_comboBox2((int)RAID_LEVEL.RAID10);
					break;
				case "RAID 50":
					add_pdlist_in_comboBox2((int)RAID_LEVEL.RAID50);
					break;
				case "RAID 60":
					add_pdlist_in_comboBox2((int)RAID_LEVEL.RAID60);
					break;
			}
		}
		#endregion
		#region[２画面コンボボックスにPD一覧を追加する]
		/// -------------------------------------------------------
		/// <summary>
		///２画面コンボボックスにPD一覧を追加する
		/// </summary>
		/// <param name="args">
		/// RAIDレベル(int)
		/// </param>
		/// <returns>
		/// なし
		/// </returns>
		/// -------------------------------------------------------
		private void add_pdlist_in_comboBox2(int level)
		{
			// Rows go in pairs, 512 and then 4K, for each interface. An interface is listed when
			// either of its rows allows the level. For example, rows 2 and 3 give
			// interface_types[1], "SATA-HDD".
			for (int i = 0; i < all_pd_items.Count; i += 2)
			{
				if(raid_level_list[i, level] || raid_level_list[i + 1, level])
				{
					this.uc_registld2.comboBox_uc_registld2.Items.Add(interface_types[i / 2]);
				}
			}
			// With one interface or none there is nothing to choose, so the combo is disabled.
			if (this.uc_registld2.comboBox_uc_registld2.Items.Count > 1)
			{
				this.uc_registld2.comboBox_uc_registld2.Enabled = true;
			}
			else
			{
				this.uc_registld2.comboBox_uc_registld2.Enabled = false;
			}
			// Going from -1 to 0 raises SelectedIndexChanged, so
			// comboBox_uc_registld2_SelectedIndexChanged runs now and builds the sector list and
			// tree once. The lines below then rebuild the sector list.
			this.uc_registld2.comboBox_uc_registld2.SelectedIndex = 0;
			this.uc_registld2.comboBox_SectorFormat.Items.Clear();
			for (int i = 0; i < sector_formats.Length; i++)
			{
				// pd_items_index turns the interface text and sector position into a row of
				// raid_level_list. A result of -1 is skipped.
				int j = this.ctmld.cfu.pd_items_index(this.uc_registld2.comboBox_uc_registld2.SelectedItem.ToString(), i);
				if (j != -1 )
				{
					if(raid_level_list[j, level] == true)
					{
						this.uc_registld2.comboBox_SectorFormat.Items.Add(sector_formats[i]);
					}
				}
			}
			if (this.uc_registld2.comboBox_SectorFormat.Items.Count > 1)
			{
				this.uc_registld2.comboBox_SectorFormat.Enabled = true;
			}
			else
			{
				this.uc_registld2.comboBox_SectorFormat.Enabled = false;
			}
			// Selecting index 0 again raises the sector-format handler, which rebuilds the tree
			// for the final choice.
			this.uc_registld2.comboBox_SectorFormat.SelectedIndex = 0;
		}
		#endregion
		#region[PD一覧選択変更時の処理]
		/// -------------------------------------------------------
		/// <summary>
		///PD一覧コンボボックスで選択が変更された時の処理
		/// </summary>
		/// <param name="args">
		/// sender,e
		/// </param>
		/// <returns>
		/// なし
		/// </returns>
		/// -------------------------------------------------------
		private void comboBox_uc_registld2_SelectedIndexChanged(object sender, EventArgs e)
		{
			// LEVEL_UNKNOWN stands for "no level" because its column is never used. Unknown level text leaves
			// the sector list and tree as they were.
			int level = (int)RAID_LEVEL.LEVEL_UNKNOWN;
			// Reads the level from step 1 again, because this handler also fires when the user
			// changes the interface directly in step 2.
			switch (this.uc_registld1.comboBox_registld1.SelectedItem.ToString())
			{
				case "RAID 0":
					level = (int)RAID_LEVEL.RAID0;
					break;
				case "RAID 1":
					level = (int)RAID_LEVEL.RAID1;
					break;
				case "RAID 5":
					level = (int)RAID_LEVEL.RAID5;
					break;
				case "RAID 6":
					level = (int)RAID_LEVEL.RAID6;
					break;
				case "RAID 10":
					level = (int)RAID_LEVEL.RAID10;
					break;
				case "RAID 50":
					level = (int)RAID_LEVEL.RAID50;
					break;
				case "RAID 60":
					level = (int)RAID_LEVEL.RAID60;
					break;
			}

			if (level != (int)RAID_LEVEL.LEVEL_UNKNOWN)
			{
				// Same sector-list rebuild as in add_pdlist_in_comboBox2, now for the newly chosen
				// interface.
				this.uc_registld2.comboBox_SectorFormat.Items.Clear();
				for (int i = 0; i < sector_formats.Length; i++)
				{
					int j = this.ctmld.cfu.pd_items_index(this.uc_registld2.comboBox_uc_registld2.SelectedItem.ToString(), i);
					if (j != -1)
					{
						if (raid_level_list[j, level] == true)
						{
							this.uc_registld2.comboBox_SectorFormat.Items.Add(sector_formats[i]);
						}
					}
				}
				if (this.uc_registld2.comboBox_SectorFormat.Items.Count > 1)
				{
					this.uc_registld2.comboBox_SectorFormat.Enabled = true;
				}
				else
				{
					this.uc_registld2.comboBox_SectorFormat.Enabled = false;
				}
				// This raises comboBox_SectorFormat_SelectedIndexChanged when the index actually
				// changes, and the explicit add_array_tree call after it covers the case where it
				// does not.
				this.uc_registld2.comboBox_SectorFormat.SelectedIndex = 0;
				add_array_tree();
			}
		}
		#endregion
		#region[PDセクタ形式選択変更時の処理]
		/// -------------------------------------------------------
		/// <summary>
		///コンボボックスで選択が変更された時の処理
		/// </summary>
		/// <param name="args">
		/// sender,e
		/// </param>
		/// <returns>
		/// なし
		/// </returns>
		/// -------------------------------------------------------
		private void comboBox_SectorFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Any sector-format change rebuilds the group tree from scratch.
			add_array_tree();
		}
		#endregion
		#region[LD作成のウィザード用の空きディスク配列作成ビューを開く]
		/// -------------------------------------------------------
		/// <summary>
		///LD作成のウィザード用の空きディスク配列作成ビューを作る
		/// </summary>
		/// <param name="args">
		/// なし
		/// </param>
		/// <returns>
		/// なし
		/// </returns>
		/// -------------------------------------------------------
		private void add_array_tree()
		{
			// The values TYPE_UNKNOWN and -1 below mark unrecognised interface or sector text. The tree then
			// stays empty and the buttons are left as they were.
			this.uc_registld2.treeView_registld2.Nodes.Clear();
			// The tree is cleared first, so the result holds only groups that match the current
			// interface, sector format and level.
			int hdd_type = (int)HDD_TYPE.TYPE_UNKNOWN;
			switch (this.uc_registld2.comboBox_uc_registld2.SelectedItem.ToString())
			{
				case "SAS-HDD":
					hdd_type = (int)HDD_TYPE.SAS_HDD;
					break;
				case "SATA-HDD":
					hdd_type = (int)HDD_TYPE.SATA_HDD;
					break;
				case "SAS-SSD":
					hdd_type = (int)HDD_TYPE.SAS_SSD;
					break;
				case "SATA-SSD":
					hdd_type = (int)HDD_TYPE.SATA_SSD;
					break;

			}
			int block_size = -1;
			if (hdd_type != (int)HDD_TYPE.TYPE_UNKNOWN)
			{
				switch (this.uc_registld2.comboBox_SectorFormat.SelectedItem.ToString())
				{
					case "512/512e":
						block_size = (int)BLOCK_SIZE.BS512;
						break;
					case "4Kn":
						block_size = (int)BLOCK_SIZE.BS4K;
						break;

				}
			}
			if (block_size != -1)
			{
				// After filling the tree, the first node is selected, which raises AfterSelect.
				// Top-level nodes are always groups, so Next ends up enabled. An empty tree
				// disables Next.
				this.regist_ar_of_tree(hdd_type, block_size);
				if (this.uc_registld2.treeView_registld2.Nodes.Count != 0)
				{
					this.uc_registld2.treeView_registld2.SelectedNode = this.uc_registld2.treeView_registld2.Nodes[0];
					this.button_registld_next.Enabled = true;
				}
				else
				{
					this.button_registld_next.Enabled = false;
				}
				// The create-array button starts disabled and is enabled only when the ready disks
				// for this interface and block size meet the chosen level's minimum. Unknown level
				// text leaves min_raid at 0, so the button stays off.
				this.uc_registld2.button_uc_registld2.Enabled = false;
				int min_raid = 0;
				switch (this.uc_registld1.comboBox_registld1.SelectedItem.ToString())
				{
					case "RAID 0":
						min_raid = ctmld.min_raid0;
						break;
					case "RAID 1":
						min_raid = ctmld.min_raid1;
						break;
					case "RAID 5":
						min_raid = ctmld.min_raid5;
						break;
					case "RAID 6":
						min_raid = ctmld.min_raid6;
						break;
					case "RAID 10":
						min_raid = ctmld.min_raid10;
						break;
					case "RAID 50":
						min_raid = ctmld.min_raid50;
						break;
					case "RAID 60":
						min_raid = ctmld.min_raid60;
						break;
				}
				if (min_raid > 0)
				{
					// hdd_type * 2 + block_size picks the row in the same pair layout that Load
					// built.
					this.uc_registld2.button_uc_registld2.Enabled = all_pd_items[(hdd_type * 2) + block_size].Count >= min_raid;
				}
			}
		}
		#endregion
		#region[D.A.ツリー追加]
		/// -------------------------------------------------------
		/// <summary>
		///システム用で所得した結果からD.A.ツリーを追加する
		/// </summary>
		/// <param name="args">
		/// hdd_type, block_size
		/// </param>
		/// <returns>
		/// なし
		/// </returns>
		/// -------------------------------------------------------
		public void regist_ar_of_tree(int hdd_type, int block_size)
		{
			// group_num is counted before any filter, so a group's "#n" label and tag number stay
			// equal to its position in group_list even when earlier groups are skipped.
			int group_num = 0;
			foreach (List<zenterex.array_config> group in group_list)
			{
				group_num++;
				// Only the first array of a group is checked for free space, disks and an existing
				// logical drive.
				List<int> lds = ctmld.cfu.get_ld_num_from_arno(modify_cfg, group[0].array_no);
				if (group.Count > 0 && group[0].free_blocks_list.Count > 0 && group[0].pd_list.Count > 0 && lds.Count != 0)
				{
					// Inside the switch, continue applies to the foreach, so a group whose sector
					// format does not match the chosen block size is skipped. div is set for the
					// capacity check that follows.
					this.div = -1;
					switch (block_size)
					{
						case (int)BLOCK_SIZE.BS512:
							if (group[0].sector_format == zenterex.CODE.SECTOR_FORMAT_512 || group[0].sector_format == zenterex.CODE.SECTOR_FORMAT_512E)
							{
								this.div = ZENTEREX_CONST.CHANGE_GB;
							}
							else
								continue;
							break;
						case (int)BLOCK_SIZE.BS4K:
							if (group[0].sector_format == zenterex.CODE.SECTOR_FORMAT_4KN)
							{
								this.div = ZENTEREX_CONST.CHANGE_GB_4K;
							}
							else
								continue;
							break;
						default:
							continue;
					}
					// The group's first array must also have the interface chosen in step 2.
					if (ctmld.cfu.get_hdd_type_for_array(modify_cfg, group[0].array_no) == hdd_type)
					{
						// The smallest per-disk free capacity in the group goes into each array
						// tag's block_capa. add_ld_info later subtracts the new drive's end block
						// from it to get the trailing free space.
						long min_one_free_capa = ctmld.cfu.min_pd_capa_in_array(modify_cfg, group);
						long one_free_capa = group[0].free_blocks_list[group[0].free_blocks_list.Count - 1].num;
						int raid_level = 0;
						foreach (zenterex.ld_config ld in this.modify_cfg.ld_config_list)
						{
							if (ld.ld_no == lds[0])
							{
								raid_level = ld.raid_level;
							}
						}
						// This is the same remaining-capacity test as in Load; a group with free_ld_capa <= 0
						// is not offered.
						long free_ld_capa = (long)regmod.calc_ld_capa(this.ctmld.cfu.get_raidlv_string(raid_level), group[0].pd_list.Count * group.Count, one_free_capa, div);
						if (free_ld_capa > 0)
						{
							List<int> ld_nos = ctmld.cfu.get_ld_num_from_arno(modify_cfg, group[0].array_no);
							// type is the level string of the first matching logical drive. The
							// group is shown only when it equals the step-1 text, so a group can
							// only take a drive of the same level it already holds.
							String type = null;
							foreach (zenterex.ld_config ld in this.modify_cfg.ld_config_list)
							{
								if (ld.ld_no == ld_nos[0])
								{
									type = this.ctmld.cfu.get_raidlv_string(ld.raid_level);
								}
							}
							if (type == this.uc_registld1.comboBox_registld1.SelectedItem.ToString())
							{
								// Create a new treeView node for the group
								TreeNode ga_node = new TreeNode(string.Format("{0} #{1}", edam_res.GetString("DA_GROUP_TEXT"), group_num));
								// Tag types are GRP_TYPE for a group, ARRAY_TYPE for an array (sub_no is array_no)
								// and PD_TYPE for a disk (sub_no is the PD number). Step 3 and
								// add_ld_info read sub_no from the array nodes under the selected
								// group.
								ctm_nodetag ga_tag = default(ctm_nodetag);
								ga_tag.type = ZENTEREX_CONST.GRP_TYPE; //Declare the node type as group
								ga_tag.sub_no = group_num;
								ga_node.Tag = ga_tag;
								// Status severities: -1 for none, 0 for normal, 1 for warning, 2
								// for error. Values only ever rise. group_status keeps the highest
								// severity seen in any array.
								int group_status = -1;
								foreach (zenterex.array_config ar in group)
								{
									// Create a new treeView node for the array
									TreeNode ar_node = new TreeNode();
									ctm_nodetag ar_tag = default(ctm_nodetag);
									ar_tag.type = ZENTEREX_CONST.ARRAY_TYPE; //Declare the node type as array
									ar_tag.sub_no = ar.array_no;
									ar_tag.block_capa = min_one_free_capa;
									ar_node.Text = edam_res.GetString("ARRAY_LIST_TEXT") + ar_tag.sub_no;
									ar_node.Tag = ar_tag;
									// Starts from the states of the array's logical drives:
									// offline raises it to 2, critical to 1 and online to 0. Other
									// states leave it unchanged.
									int ld_status = -1;
									List<ld_item> ld_items_in_array = ctmld.cfu.get_ld_items_in_array(modify_cfg, ar.array_no);
									foreach (ld_item ld_items_in_ar in ld_items_in_array)
									{
										switch (ld_items_in_ar.state)
										{
											case zenterex.CODE.LD_STATE_OFFLINE:

												if (ld_status < 2)
												{
													ld_status = 2;
												}
												break;
											case zenterex.CODE.LD_STATE_CRITICAL:

												if (ld_status < 1)
												{
													ld_status = 1;
												}
												break;
											case zenterex.CODE.LD_STATE_ONLINE:
												if (ld_status < 0)
												{
													ld_status = 0;
												}
												break;
										}
									}
									// This loop variable hides the pd_num field, and the field is
									// not changed here. Entries of -1 in pd_list get no node.
									foreach (int pd_num in ar.pd_list)
									{
										// Pick up each disk data that you have
										if (pd_num != -1)
										{
											String interface_type = null;
											String device_type = null;
											string add_str = "";
											int state = 0;
											int smart = 0;
											int encl_num = 0;
											int slot_num = 0;
											int endurance = 0;
											int support_endurance = 0;
											// Details come from the first pd_info with this
											// number. If none matches, the strings stay null and
											// the numbers stay 0.
											foreach (zenterex.pd_info p in modify_cfg.pd_info_list)
											{
												if (p.pd_no == pd_num)
												{
													interface_type = this.ctmld.cfu.get_tree_interface_string(p.interface_type);
													device_type = ctmld.cfu.get_devicetype_string(p.device_type, p.is_ssd);
													state = p.state;
													smart = p.smart_state;
													encl_num = p.enclosure_number;
													slot_num = p.slot_number;
													endurance = p.endurance_remaining;
													support_endurance = p.support_ssd_endurance;
													break;
												}
											}
											TreeNode pd_node = new TreeNode();
											ctm_nodetag pd_tag = default(ctm_nodetag);
											pd_tag.type = ZENTEREX_CONST.PD_TYPE; //Declare the node type as disk
											pd_tag.sub_no = pd_num;
											pd_tag.block_capa = 0;
											// The enclosure, slot and endurance strings are
											// formatted by a config_util built over the
											// application's cached data, not by ctmld.cfu.
											config_util u_cfg = new config_util(this.app.cache.get_cache());
											if (smart == zenterex.CODE.SMART_STATE_WARNING)
											{
												// A S.M.A.R.T. warning adds a marker inside the
												// bracketed status text, after the state string.
												add_str = ", S.M.A.R.T.";
											}
											pd_node.Text = "PD " + u_cfg.get_pd_enclosure_str(encl_num)
													+ u_cfg.get_pd_slot_str(slot_num)
													+ " [" + this.ctmld.cfu.get_pdstatus_string(state) + add_str + u_cfg.get_endurance_remaining_tree_string(endurance) + "] " + interface_type + device_type;
											// Checks run from most to least severe. A failed disk
											// or endurance error gives the error image and
											// severity 2. A S.M.A.R.T. or endurance warning gives
											// warning and 1. An unknown state, or unknown
											// endurance on a disk that reports endurance support,
											// gives the base image and leaves severity unchanged.
											// Anything else is normal and 0.
											if (state == zenterex.CODE.PD_STATE_FAILED || endurance == zenterex.CODE.ENDURANCE_REMAINING_ERROR)
											{
												pd_node.ImageIndex = ZENTEREX_CONST.MKLDC_PD_ERR_IMAGE;
												pd_node.SelectedImageIndex = ZENTEREX_CONST.MKLDC_PD_ERR_IMAGE;
												if (ld_status < 2)
												{
													ld_status = 2;
												}
											}
											else if (smart == zenterex.CODE.SMART_STATE_WARNING || endurance == zenterex.CODE.ENDURANCE_REMAINING_WARNING || endurance == zenterex.CODE.ENDURANCE_REMAINING_RUNNING_OUT)
											{
												pd_node.ImageIndex = ZENTEREX_CONST.MKLDC_PD_WARN_IMAGE;
												pd_node.SelectedImageIndex = ZENTEREX_CONST.MKLDC_PD_WARN_IMAGE;
												if (ld_status < 1)
												{
													ld_status = 1;
												}
											}
											else if (state == zenterex.CODE.PD_STATE_UNKNOWN || (endurance == zenterex.CODE.ENDURANCE_REMAINING_UNKNOWN && support_endurance == zenterex.CODE.FEATURE_FLAG_ON))
											{
												pd_node.ImageIndex = ZENTEREX_CONST.MKLDC_PD_BASE_IMAGE;
												pd_node.SelectedImageIndex = ZENTEREX_CONST.MKLDC_PD_BASE_IMAGE;
											}
											else
											{
												pd_node.ImageIndex = ZENTEREX_CONST.MKLDC_PD_NORMAL_IMAGE;
												pd_node.SelectedImageIndex = ZENTEREX_CONST.MKLDC_PD_NORMAL_IMAGE;
												if (ld_status < 0)
												{
													ld_status = 0;
												}
											}
											// The array image is reset after each disk, so it ends
											// up reflecting the highest severity. An array with no
											// listed disks never reaches this point and keeps the
											// node's default image.
											switch (ld_status)
											{
												case 0:
													ar_node.ImageIndex = ZENTEREX_CONST.MKLDC_DA_NORMAL_IMAGE;
													ar_node.SelectedImageIndex = ZENTEREX_CONST.MKLDC_DA_NORMAL_IMAGE;
													break;
												case 1:
													ar_node.ImageIndex = ZENTEREX_CONST.MKLDC_DA_WARN_IMAGE;
													ar_node.SelectedImageIndex = ZENTEREX_CONST.MKLDC_DA_WARN_IMAGE;
													break;
												case 2:
													ar_node.ImageIndex = ZENTEREX_CONST.MKLDC_DA_ERR_IMAGE;
													ar_node.SelectedImageIndex = ZENTEREX_CONST.MKLDC_DA_ERR_IMAGE;
													break;
												default:
													ar_node.ImageIndex = ZENTEREX_CONST.MKLDC_DA_BASE_IMAGE;
													ar_node.SelectedImageIndex = ZENTEREX_CONST.MKLDC_DA_BASE_IMAGE;
													break;
											}
											// The group takes the highest array severity, and -1
											// falls to the base image below.
											group_status = Math.Max(group_status, ld_status);
											pd_node.Tag = pd_tag;
											ar_node.Nodes.Add(pd_node);
										}
									}
									ga_node.Nodes.Add(ar_node);
								}
								switch (group_status)
								{
									case 0:
										ga_node.ImageIndex = ZENTEREX_CONST.MKLDC_DA_NORMAL_IMAGE;
										ga_node.SelectedImageIndex = ZENTEREX_CONST.MKLDC_DA_NORMAL_IMAGE;
										break;
									case 1:
										ga_node.ImageIndex = ZENTEREX_CONST.MKLDC_DA_WARN_IMAGE;
										ga_node.SelectedImageIndex = ZENTEREX_CONST.MKLDC_DA_WARN_IMAGE;
										break;
									case 2:
										ga_node.ImageIndex = ZENTEREX_CONST.MKLDC_DA_ERR_IMAGE;
										ga_node.SelectedImageIndex = ZENTEREX_CONST.MKLDC_DA_ERR_IMAGE;
										break;
									default:
										ga_node.ImageIndex = ZENTEREX_CONST.MKLDC_DA_BASE_IMAGE;
										ga_node.SelectedImageIndex = ZENTEREX_CONST.MKLDC_DA_BASE_IMAGE;
										break;
								}

								// Each qualifying group is added and the whole tree expanded, so
								// arrays and disks are visible without clicking.
								this.uc_registld2.treeView_registld2.Nodes.Add(ga_node);
								this.uc_registld2.treeView_registld2.ExpandAll();
							}
						}
					}
				}
			}
		}
		#endregion
		#region[D.A.ツリー選択変更時の処理]
		/// -------------------------------------------------------
		/// <summary>
		///選択ノードが変更された時の処理
		/// </summary>
		/// <param name="args">
		/// なし
		/// </param>
		/// <returns>
		/// なし
		/// </returns>
		/// -------------------------------------------------------
		private void treeView_registld2_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Next is enabled only while a group node is selected, because step 3 and add_ld_info
			// read the arrays under that node. Every node built here carries a ctm_nodetag, so the
			// cast holds.
			TreeNode n = this.uc_registld2.treeView_registld2.SelectedNode;
			if (n != null)
			{
				ctm_nodetag tag = (ctm_nodetag)n.Tag; //Cast the node tag to a ctm_nodetag structure
				if (tag.type == ZENTEREX_CONST.GRP_TYPE)
				{
					button_registld_next.Enabled = true;
				}
				else
				{
					button_registld_next.Enabled = false;
				}
			}
			else
			{
				button_registld_next.Enabled = false;
			}
		}
		#endregion
		#region[３画面を開き直す]
		/// -------------------------------------------------------
		/// <summary>
		///３画面を開き直す
		/// </summary>
		/// <param name="args">
		/// なし
		/// </param>
		/// <returns>
		/// なし
		/// </returns>
		/// -------------------------------------------------------
		public void view_custom_step3_wizard()
		{
			// Step 3 shows the level chosen in step 1 as text, and its three combos are cleared so
			// they can be refilled each time.
			this.uc_registld3.textBox_registld3_level.Text = this.uc_registld1.comboBox_registld1.Text;
			this.uc_registld3.comboBox_registld3_cache.Items.Clear();
			this.uc_registld3.comboBox_registld3_initialize.Items.Clear();
			this.uc_registld3.comboBox_registld3_stripe.Items.Clear();

			this.div = -1;
			// Needs a selected group node with at least one array under it. Next is enabled only
			// for group nodes, and each group built has its arrays added.
			ctm_nodetag tag = (ctm_nodetag)this.uc_registld2.treeView_registld2.SelectedNode.Nodes[0].Tag;
			// long.MaxValue is a "not found" marker. Normally one_capa is the block count of the
			// last free extent of the group's first array.
			one_capa = long.MaxValue;
			foreach (zenterex.array_config ar in this.modify_cfg.array_config_list)
			{
				if (tag.sub_no == ar.array_no)
				{
					one_capa = ar.free_blocks_list[ar.free_blocks_list.Count - 1].num;
					break;
				}
			}
			int pd_no;
			// If that array is not in modify_cfg, the smallest pd.blocks among the group's disks
			// is used. For example, disks of 1000, 800 and 900 blocks go from MaxValue to 1000,
			// then 800, and 900 is skipped.
			if (one_capa == long.MaxValue)
			{
				foreach (TreeNode n in this.uc_registld2.treeView_registld2.SelectedNode.Nodes)
				{
					foreach (TreeNode sn in n.Nodes)
					{
						pd_no = ((ctm_nodetag)sn.Tag).sub_no;
						foreach (zenterex.pd_info pd in this.modify_cfg.pd_info_list)
						{
							if (pd.pd_no == pd_no)
							{
								if (one_capa < pd.blocks)
								{
									break;
								}
								one_capa = pd.blocks;
								break;
							}
						}
					}
				}
			}

			// Counts disk nodes across all arrays of the group, for example two arrays with four
			// disks each give 8.
			pd_num = 0;
			foreach (TreeNode sn in this.uc_registld2.treeView_registld2.SelectedNode.Nodes)
			{
				pd_num += sn.Nodes.Count;
			}
			// The sector format from step 2 selects div. Unknown text returns here and leaves the
			// rest of step 3 unfilled.
			switch (this.uc_registld2.comboBox_SectorFormat.SelectedItem.ToString())
			{
				case "512/512e":
					div = ZENTEREX_CONST.CHANGE_GB;
					break;
				case "4Kn":
					div = ZENTEREX_CONST.CHANGE_GB_4K;
					break;
				default:
					return;
			}
			// ld_capa is the whole-GB limit used for clamping, while the text box shows three
			// decimals. For example, a capacity of 1234.5678 gives ld_capa 1234 and the text
			// "1,234.568".
			this.ld_capa = (long)regmod.calc_ld_capa(this.uc_registld1.comboBox_registld1.Text, pd_num, one_capa, div);
			this.uc_registld3.textBox_registld3_capa.Text = regmod.calc_ld_capa(this.uc_registld1.comboBox_registld1.Text, pd_num, one_capa, div).ToString("#,0.000");
			this.uc_registld3.textBox_registld3_capa.Enabled = false;
			this.uc_registld3.label_ctm_max.Text = "( 1 - " + ld_capa.ToString() + " )";
			this.uc_registld3.label_ctm_max.Visible = false;
			this.uc_registld3.textBox_registld3_capa.ReadOnly = false;
			// The capacity box starts disabled in "use all" mode, and the range label only appears
			// once the box is unchecked.
			this.uc_registld3.checkBox_registld3_useAll.Checked = true;


			// The list runs from the controller's minimum to its maximum stripe code, both
			// included, and the default is selected by its text.
			for (int st = ctmld.ctrlinfo.min_stripe_size; st <= ctmld.ctrlinfo.max_stripe_size; st++)
			{
				this.uc_registld3.comboBox_registld3_stripe.Items.Add(ctmld.cfu.get_stripe_string(st));
			}

			this.uc_registld3.comboBox_registld3_stripe.Text = ctmld.cfu.get_stripe_string(ctmld.ctrlinfo.default_stripe_size);

			// Write-through is always offered. Auto and write-back are added only when supported,
			// and if cache mode is unsupported the combo is locked to write-through.
			if (ctmld.ctrlinfo.support_cache_mode == zenterex.CODE.FEATURE_FLAG_ON)
			{
				if (ctmld.ctrlinfo.support_cache_mode_auto == zenterex.CODE.FEATURE_FLAG_ON)
				{
					this.uc_registld3.comboBox_registld3_cache.Items.Add(edam_res.GetString("CACHE_MODE_AUTO"));
				}
				if (ctmld.ctrlinfo.support_cache_mode_write_back == zenterex.CODE.FEATURE_FLAG_ON)
				{
					this.uc_registld3.comboBox_registld3_cache.Items.Add(edam_res.GetString("CACHE_MODE_BACK"));
				}
				this.uc_registld3.comboBox_registld3_cache.Items.Add(edam_res.GetString("CACHE_MODE_TURU"));
			}
			else
			{
				this.uc_registld3.comboBox_registld3_cache.Items.Add(edam_res.GetString("CACHE_MODE_TURU"));
				this.uc_registld3.comboBox_registld3_cache.Enabled = false;
			}
			// The controller's default cache mode is preselected by its display text.
			switch (ctmld.ctrlinfo.default_cache_mode)
			{
				case zenterex.CODE.CACHE_MODE_AUTO:
					this.uc_registld3.comboBox_registld3_cache.Text = edam_res.GetString("CACHE_MODE_AUTO");
					break;
				case zenterex.CODE.CACHE_MODE_WRITE_BACK:
					this.uc_registld3.comboBox_registld3_cache.Text = edam_res.GetString("CACHE_MODE_BACK");
					break;
				case zenterex.CODE.CACHE_MODE_WRITE_THROUGH:
					this.uc_registld3.comboBox_registld3_cache.Text = edam_res.GetString("CACHE_MODE_TURU");
					break;
			}

			// Full initialization is the preselected choice.
			this.uc_registld3.comboBox_registld3_initialize.Items.Add(edam_res.GetString("INIT_MODE_FULL"));
			this.uc_registld3.comboBox_registld3_initialize.Items.Add(edam_res.GetString("INIT_MODE_QUICK"));
			this.uc_registld3.comboBox_registld3_initialize.Text = edam_res.GetString("INIT_MODE_FULL");
		}
		#endregion
		#region[３画面数値チェックのためのKeyPress処理]
		/// -------------------------------------------------------
		/// <summary>
		///KeyPress処理
		/// </summary>
		/// <param name="args">
		/// sender,e
		/// </param>
		/// <returns>
		/// なし
		/// </returns>
		/// -------------------------------------------------------
		private void textBox_registld3_capa_KeyPress(object sender, KeyPressEventArgs e)
		{
			// In manual mode only digits and backspace (0x08) are accepted, and nothing at all is
			// accepted while step 3 is hidden. In "use all" mode nothing is filtered, but the box
			// is disabled then.
			if (!this.uc_registld3.checkBox_registld3_useAll.Checked)
			{
				if (!this.uc_registld3.Visible || ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 0x08))
				{
					e.Handled = true;
				}
			}
		}
		#endregion
		#region[３画面数値入力後のチェック処理]
		/// -------------------------------------------------------
		/// <summary>
		///RAID情報数値入力後のチェック処理
		/// </summary>
		/// <param name="args">
		/// sender,e
		/// </param>
		/// <returns>
		/// なし
		/// </returns>
		/// -------------------------------------------------------
		private void textBox_registld3_capa_TextChanged(object sender, EventArgs e)
		{
			// Empty text disables Next. In "use all" mode the formatted decimal text is not parsed
			// at all, since it could not pass the integer conversions.
			if (this.uc_registld3.textBox_registld3_capa.Text != "")
			{
				if (!this.uc_registld3.checkBox_registld3_useAll.Checked)
				{
					try
					{
						// Text that is not a number, or is past the int range, is replaced by the maximum.
						System.Convert.ToUInt32(this.uc_registld3.textBox_registld3_capa.Text);
						// Both conversions must succeed. The UInt32 check rejects a leading minus
						// sign and the Int32 check rejects values past int range.
						System.Convert.ToInt32(this.uc_registld3.textBox_registld3_capa.Text);
					}
					catch
					{
						this.uc_registld3.textBox_registld3_capa.Text = ld_capa.ToString();
					}
					// Rewriting the text removes leading zeros, so "007" becomes "7". Each Text
					// assignment raises this handler again, and the rerun finds the value already
					// in range and stops.
					this.uc_registld3.textBox_registld3_capa.Text = System.Convert.ToInt32(this.uc_registld3.textBox_registld3_capa.Text).ToString();
					// Values are clamped to 1 through ld_capa. With ld_capa 500, "900" becomes
					// "500" and "0" becomes "1". Next is enabled either way.
					if (System.Convert.ToInt32(this.uc_registld3.textBox_registld3_capa.Text) > 0)
					{
						if (System.Convert.ToInt32(this.uc_registld3.textBox_registld3_capa.Text) > ld_capa)
						{
							this.uc_registld3.textBox_registld3_capa.Text = ld_capa.ToString();
						}
						this.button_registld_next.Enabled = true;
					}
					else
					{
						this.uc_registld3.textBox_registld3_capa.Text = "1";
						this.button_registld_next.Enabled = true;
					}
				}
			}
			else
			{
				this.button_registld_next.Enabled = false;
			}
		}
		#endregion
		#region[LD情報の追加]
		/// -------------------------------------------------------
		/// <summary>
		///LD情報の追加
		/// </summary>
		/// <param name="args">
		/// なし
		/// </param>
		/// <returns>
		/// なし
		/// </returns>
		/// -------------------------------------------------------
		public void add_ld_info()
		{
			// The new drive takes the smallest logical drive number not yet used in modify_cfg.
			int ld_no = ctmld.cfu.get_min_none_ld_no(modify_cfg);
			string ra = this.uc_registld1.comboBox_registld1.Text;
			string ca = this.uc_registld3.textBox_registld3_capa.Text + "GB";
			string st = this.uc_registld3.comboBox_registld3_stripe.Text;
			string dm = this.uc_registld3.comboBox_registld3_cache.Text;
			string im = this.uc_registld3.comboBox_registld3_initialize.Text;
			string[] items ={ " LD #" + ld_no, ra, ca, st, dm, im };
			// The summary row is added to the parent list before the config objects are built,
			// using the raw capacity text with "GB" appended.
			this.ctmld.form_customld.listView_customld.Items.Add(new ListViewItem(items, 0));

			int raid_level = ctmld.cfu.get_raidlv_int(this.uc_registld1.comboBox_registld1.Text);
			int cache_mode = 0;
			// Cache text is mapped back through the same resource strings used to fill the combo.
			// Unmatched text falls back to the controller default.
			if (this.uc_registld3.comboBox_registld3_cache.Text == edam_res.GetString("CACHE_MODE_TURU"))
			{
				cache_mode =zenterex.CODE.CACHE_MODE_WRITE_THROUGH;
			}
			else if (this.uc_registld3.comboBox_registld3_cache.Text == edam_res.GetString("CACHE_MODE_BACK"))
			{
				cache_mode =zenterex.CODE.CACHE_MODE_WRITE_BACK;
			}
			else if (this.uc_registld3.comboBox_registld3_cache.Text == edam_res.GetString("CACHE_MODE_AUTO"))
			{
				cache_mode = zenterex.CODE.CACHE_MODE_AUTO;
			}
			else
			{
				cache_mode = ctmld.ctrlinfo.default_cache_mode;
			}
			int stripe_size = ctmld.cfu.get_stripe_int(this.uc_registld3.comboBox_registld3_stripe.Text);
			int init_mode = 0;
			// Unmatched initialize text leaves init_mode at 0.
			if (this.uc_registld3.comboBox_registld3_initialize.Text == edam_res.GetString("INIT_MODE_FULL"))
			{
				init_mode = zenterex.CODE.INIT_MODE_FULL;
			}
			else if (this.uc_registld3.comboBox_registld3_initialize.Text == edam_res.GetString("INIT_MODE_QUICK"))
			{
				init_mode = zenterex.CODE.INIT_MODE_QUICK;
			}

			// start is the first block of the last free extent of the group's first array, and it
			// stays 0 if that array is not found. Further down, a start of 0 makes new array
			// records instead of extending existing ones.
			long start = 0;
			ctm_nodetag tag = (ctm_nodetag)this.uc_registld2.treeView_registld2.SelectedNode.Nodes[0].Tag;
			foreach (zenterex.array_config ar in this.modify_cfg.array_config_list)
			{
				if (tag.sub_no == ar.array_no)
				{
					start = ar.free_blocks_list[ar.free_blocks_list.Count - 1].start;
					break;
				}
			}
			// req_capa_gb is the requested size in GB; 0 means "use all".
			long req_capa_gb = this.uc_registld3.checkBox_registld3_useAll.Checked ? 0 : System.Convert.ToInt64(this.uc_registld3.textBox_registld3_capa.Text);
			long num = 0;
			int data_pd_num = 0;
			// data_pd_num is the number of data-bearing drives for each level: all drives for RAID 0, one
			// for RAID 1, half for RAID 10, one fewer for RAID 5, two fewer for RAID 6 and RAID
			// 50, four fewer for RAID 60. Any other level text returns before anything is added.
			switch (this.uc_registld1.comboBox_registld1.Text)
			{
				case "RAID 0":
					data_pd_num = pd_num;
					break;
				case "RAID 1":
					data_pd_num = 1;
					break;
				case "RAID 10":
					data_pd_num = pd_num / 2;
					break;
				case "RAID 5":
					data_pd_num = pd_num - 1;
					break;
				case "RAID 50":
					data_pd_num = pd_num - 2;
					break;
				case "RAID 6":
					data_pd_num = pd_num - 2;
					break;
				case "RAID 60":
					data_pd_num = pd_num - 4;
					break;
				default:
					return;
			}
			// Per-drive block count for the requested size is GB times blocks-per-GB, divided by
			// the number of data drives. Example with 512-byte sectors, RAID 5 on 4 drives and 100
			// GB: data_pd_num is 3, so 100 * 2097152 / 3 = 69905066 blocks per drive, and integer
			// division drops the remainder. With "use all" the whole last free extent is taken
			// instead.
			num = this.uc_registld3.checkBox_registld3_useAll.Checked ? one_capa : req_capa_gb * div / data_pd_num;

			// The stripe text is turned into a KB number by removing "KB" and commas, so "1,024KB"
			// becomes 1024.
			long stripe = System.Convert.ToInt64(this.uc_registld3.comboBox_registld3_stripe.Text.Replace("KB", "").Replace(",", ""));
			// The per-disk block count is passed through get_block_size_for_stripe with the stripe
			// size before the growth loop.
			num = ctmld.cfu.get_block_size_for_stripe(num, stripe);
			// The block size follows div: 512-byte blocks for CHANGE_GB and 4K blocks otherwise.
			long block_size_for_edam = this.div == ZENTEREX_CONST.CHANGE_GB ? ZENTEREX_CONST.BLOCK_SIZE : ZENTEREX_CONST.BLOCK_SIZE_4K;
			// The per-drive count grows one stripe at a time until the data drives hold at least
			// the requested bytes. With a 64 KB stripe and 512-byte blocks, each step adds 65536 /
			// 512 = 128 blocks. Going past the free extent throws edam.exception. With "use all",
			// req_capa_gb is 0, so the loop body never runs.
			while (num * data_pd_num * block_size_for_edam < req_capa_gb * 1024 * 1024 * 1024)
			{
				num += stripe * 1024 / block_size_for_edam;
				if (one_capa < num)
				{
					throw new zenterex.exception();
				}
			}
			// tag.block_capa is the group's smallest per-disk free capacity from the tree. For
			// example, start 0, num 1000 and block_capa 5000 give end 1000 and free 4000.
			long end = start + num;
			long free = tag.block_capa - end;

			// Fields the wizard does not ask for are set to a normal drive type and the
			// controller's power-save setting.
			zenterex.ld_config conf = new zenterex.ld_config();
			conf.ld_no = ld_no;
			conf.raid_level = raid_level;
			conf.cache_mode = cache_mode;
			conf.stripe_size = stripe_size;
			conf.init_mode = init_mode;
			conf.ld_type = zenterex.CODE.LD_TYPE_NORMAL;
			conf.power_save_mode = zenterex.CODE.POWER_SAVE_MODE_CONTROLLER_SETTING;
			// Each array node gives one span, and all spans share the same start and block count.
			foreach (TreeNode n in this.uc_registld2.treeView_registld2.SelectedNode.Nodes)
			{
				int arno = ((ctm_nodetag)n.Tag).sub_no;
				zenterex.array_config ar = new zenterex.array_config();
				zenterex.span_info si = new zenterex.span_info();
				zenterex.blocks_info bl = new zenterex.blocks_info();
				zenterex.blocks_info fr = new zenterex.blocks_info();
				bl.start = start;
				bl.num = num;
				fr.start = end;
				fr.num = free;
				si.blocks = bl;
				si.array_no = arno;
				conf.span_list.Add(si);
				// When start is 0, a new array record is built with the group's disks, those disks
				// are set online in modify_cfg, and the remaining space becomes its only free
				// extent.
				if (start == 0)
				{
					ar.array_no = arno;
					foreach (TreeNode pdn in n.Nodes)
					{
						ctm_nodetag pd_tag = (ctm_nodetag)pdn.Tag;
						ar.pd_list.Add(pd_tag.sub_no);
						foreach (zenterex.pd_info pd in this.modify_cfg.pd_info_list)
						{
							if (pd.pd_no == pd_tag.sub_no)
							{
								pd.state = zenterex.CODE.PD_STATE_ONLINE;
								break;
							}
						}
					}
					ar.free_blocks_list.Add(fr);
				}
				ar.power_save_mode = zenterex.CODE.POWER_SAVE_MODE_CONTROLLER_SETTING;
				ar.array_type = zenterex.CODE.ARRAY_TYPE_NORMAL;
				ar.sector_format = this.div == ZENTEREX_CONST.CHANGE_GB ? zenterex.CODE.SECTOR_FORMAT_512 : zenterex.CODE.SECTOR_FORMAT_4KN;
				// New records go into both add_cfg and modify_cfg. Otherwise only the matching
				// array in modify_cfg gets the trailing free extent appended, and ar is dropped.
				if (start == 0)
				{
					this.add_cfg.array_config_list.Add(ar);
					this.modify_cfg.array_config_list.Add(ar);
				}
			
				else
				{
					foreach (zenterex.array_config av in this.modify_cfg.array_config_list)
					{
						if (av.array_no == arno)
						{
							av.free_blocks_list.Add(fr);
							break;
						}
					}
				}
			}
			// The drive goes into both configs with the current controller number, and the parent
			// form then refreshes its buttons.
			add_cfg.ld_config_list.Add(conf);
			add_cfg.ctrl_no = ctmld.node.ctrlno;
			modify_cfg.ld_config_list.Add(conf);
			modify_cfg.ctrl_no = ctmld.node.ctrlno;
			ctmld.form_customld.change_button_sts();
		}
		#endregion
		/*========wizard button=======================================================================================*/
		#region[Nextボタンの処理]
		/// -------------------------------------------------------
		/// <summary>
		///Nextボタンの処理
		/// </summary>
		/// <param name="args">
		/// sender,e
		/// </param>
		/// <returns>
		/// なし
		/// </returns>
		/// -------------------------------------------------------
 		private void button_registld_next_Click(object sender, EventArgs e)
		{
			// The visible panel marks the current step, and each branch hides it and prepares the
			// next one. The step-2 and step-3 builders run on every forward move, so their
			// contents are rebuilt from current choices.
			if (this.uc_registld1.Visible == true)
			{
				this.uc_registld1.Visible = false;
				this.view_custom_step2_wizard();
				this.button_registld_back.Enabled = true;
				// An empty tree leaves Next disabled in step 2.
				if (this.uc_registld2.treeView_registld2.Nodes.Count == 0)
				{
					this.button_registld_next.Enabled = false;
				}
				this.label_fm_registld_1.Text = edam_res.GetString("STEP_TEXT");
				this.label_fm_registld_2.Text = "2";
				this.label_fm_registld_3.Text = edam_res.GetString("CUSTOM_STEP2_TEXT");
				this.label_fm_registld_4.Text = edam_res.GetString("CUSTOM_STEP2_SUB_TEXT");
				this.uc_registld2.Visible = true;
			}
			else if (this.uc_registld2.Visible == true)
			{
				this.uc_registld2.Visible = false;
				this.view_custom_step3_wizard();
				this.label_fm_registld_1.Text = edam_res.GetString("STEP_TEXT");
				this.label_fm_registld_2.Text = "3";
				this.label_fm_registld_3.Text = edam_res.GetString("CUSTOM_STEP3_TEXT");
				this.label_fm_registld_4.Text = edam_res.GetString("CUSTOM_STEP3_SUB_TEXT");
				this.uc_registld3.Visible = true;
			}
			else if (this.uc_registld3.Visible == true)
			{
                this.uc_registld3.Visible = false;
				// On the summary step the Next button's text becomes the finish string. Back
				// restores it.
				this.button_registld_next.Text = edam_res.GetString("FINISH_TEXT");
				this.label_fm_registld_1.Text = edam_res.GetString("CUSTOM_STEP4_TEXT");
				this.label_fm_registld_2.Text = "";
				this.label_fm_registld_3.Text = "";
				this.label_fm_registld_4.Text = edam_res.GetString("CUSTOM_STEP4_SUB_TEXT");
				this.uc_registld4.Visible = true;
			}
			else if (this.uc_registld4.Visible == true)
			{
				// Clicking on the last step adds the drive and then asks the parent to close this
				// form. If add_ld_info throws, the close call is not reached.
				this.add_ld_info();
				this.ctmld.close_view_form_registld();
			}
		}
		#endregion
		#region[Backボタンの処理]
		/// -------------------------------------------------------
		/// <summary>
		///Backボタンの処理
		/// </summary>
		/// <param name="args">
		/// sender,e
		/// </param>
		/// <returns>
		/// なし
		/// </returns>
		/// -------------------------------------------------------
		private void button_registld_back_Click(object sender, EventArgs e)
		{
			// Back only toggles panels and labels. Going back to step 1 re-enables Next, and the
			// earlier steps' contents are not rebuilt until Next is pressed again.
			if (this.uc_registld2.Visible == true)
			{
				this.uc_registld2.Visible = false;
				this.label_fm_registld_1.Text = edam_res.GetString("STEP_TEXT");
				this.label_fm_registld_2.Text = "1";
				this.label_fm_registld_3.Text = edam_res.GetString("CUSTOM_STEP1_TEXT");
				this.label_fm_registld_4.Text = edam_res.GetString("CUSTOM_STEP1_SUB_TEXT");
				this.button_registld_back.Enabled = false;
				this.button_registld_next.Enabled = true;
				this.uc_registld1.Visible = true;
			}
			else if (this.uc_registld3.Visible == true)
			{
				this.uc_registld3.Visible = false;
				this.label_fm_registld_1.Text = edam_res.GetString("STEP_TEXT");
				this.label_fm_registld_2.Text = "2";
				this.label_fm_registld_3.Text = edam_res.GetString("CUSTOM_STEP2_TEXT");
				this.label_fm_registld_4.Text = edam_res.GetString("CUSTOM_STEP2_SUB_TEXT");
				this.uc_registld2.Visible = true;
			}
			else if (this.uc_registld4.Visible == true)
			{
				this.uc_registld4.Visible = false;
				this.button_registld_next.Text = edam_res.GetString("NEXT_TEXT");
				this.label_fm_registld_1.Text = edam_res.GetString("STEP_TEXT");
				this.label_fm_registld_2.Text = "3";
				this.label_fm_registld_3.Text = edam_res.GetString("CUSTOM_STEP3_TEXT");
				this.label_fm_registld_4.Text = edam_res.GetString("CUSTOM_STEP3_SUB_TEXT");
				this.uc_registld3.Visible = true;
			}
		}
		#endregion
		#region[D.A作成ボタンの処理]
		/// -------------------------------------------------------
		/// <summary>
		///D.A作成ボタンの処理
		/// </summary>
		/// <param name="args">
		/// sender,e
		/// </param>
		/// <returns>
		/// なし
		/// </returns>
		/// -------------------------------------------------------
		private void button_uc_registld2_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens the disk-array creation form with the pending config and the current
				// groups. A socket timeout is rethrown, and any other error is shown before this
				// form is disposed.
				ctmld.view_form_diskarray(this.modify_cfg, this.group_list);
			}
			catch (zenterex.socket_timeout_exception)
			{
				throw;
			}
			catch (Exception ex)
			{
				msg_system.msg_box(ZENTEREX_CONST.ERR_ADD_AR, ex.ToString());
				this.Dispose();
			}
		}
		#endregion
		#region[Cancelボタンの処理]
		/// -------------------------------------------------------
		/// <summary>
		///Cancelボタンの処理
		/// </summary>
		/// <param name="args">
		/// sender,e
		/// </param>
		/// <returns>
		/// なし
		/// </returns>
		/// -------------------------------------------------------
		private void button_registld_cancel_Click(object sender, EventArgs e)
		{
			// Closes the wizard without touching either config. The designer also gives this
			// button DialogResult.Cancel.
			this.Dispose();
		}
		#endregion
		#region[checkBox処理]
		/// -------------------------------------------------------
		/// <summary>
		///すべて使用の処理
		/// </summary>
		/// <param name="args">
		/// sender,e
		/// </param>
		/// <returns>
		/// なし
		/// </returns>
		/// -------------------------------------------------------
		private void checkBox_registld3_useAll_CheckedChanged(object sender, EventArgs e)
		{
			// Checking "use all" shows the three-decimal maximum in a disabled box, and the
			// TextChanged validation skips this text because the box is still checked.
			if ((sender as CheckBox).Checked == true)
			{
				this.uc_registld3.textBox_registld3_capa.Enabled = false;
				double max_cap = this.regmod.calc_ld_capa(this.uc_registld1.comboBox_registld1.Text, pd_num, one_capa, div);
				this.uc_registld3.textBox_registld3_capa.Text = max_cap.ToString("#,0.000");
				this.uc_registld3.label_ctm_max.Visible = false;
				button_registld_next.Enabled = true;
			}
			else
			{
				// Unchecking puts the whole-GB maximum into the enabled box. That Text assignment
				// raises TextChanged, which now validates the value, and the range label is shown.
				this.uc_registld3.textBox_registld3_capa.Enabled = true;
				long max_cap = (long)this.regmod.calc_ld_capa(this.uc_registld1.comboBox_registld1.Text, pd_num, one_capa, div);
				this.uc_registld3.textBox_registld3_capa.Text = max_cap.ToString();

				this.uc_registld3.label_ctm_max.Visible = true;
			}
		}
		#endregion
	}
}
