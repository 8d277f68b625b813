/*
 * Lets the user pick ready physical disks for a new disk group and adds that group to the tree on
 * the registration form. On load it fetches eight lists of ready disks, split by interface, media
 * and sector size, and shows only the list that matches the type and sector format chosen on
 * uc_registld2. Checking disks enables OK only when the count fits the RAID level chosen on
 * uc_registld1. OK builds a group node holding one array node per span, each holding its disk
 * nodes, and adds it to treeView_registld2. Both OK and Cancel dispose the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using zenterex;

namespace lorsarix
{
	public class fm_diskarray : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label_diskarray;
		private System.Windows.Forms.ListView listView_diskarray;
		private System.Windows.Forms.Button button_diskarray_ok;
		private System.Windows.Forms.Button button_diskarray_cancel;
		private System.Windows.Forms.Label label_fm_array_pd;
		private System.Windows.Forms.ColumnHeader columnHeader_array_num;
		private System.Windows.Forms.ColumnHeader columnHeader_array_capa;
		private System.Windows.Forms.ImageList imageList1;

		private application app;
		private custom_ld ctmld;
		private config modify_cfg;

		/// <summary>
		/// Filled in load order, so an even index holds 512-byte-sector disks and the next odd
		/// index holds the 4K disks of the same kind.
		/// </summary>
		public List<List<pd_item>> all_pd_items;

		/// <summary>
		/// Field initializers run before this body, so the group_list passed in replaces the empty
		/// list created at its declaration.
		/// </summary>
		public fm_diskarray(application app, custom_ld ctmld, config modify_cfg, List<List<array_config>> group_list)
		{
			//
			// Windows Form Designer がサポートするために必要です。
			//
			InitializeComponent();

			this.app = app;
			this.ctmld = ctmld;
			this.modify_cfg = modify_cfg;
			// Only group_list.Count is read here, to number the new group.
			this.group_list = group_list;
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fm_diskarray));
			this.label_diskarray = new System.Windows.Forms.Label();
			this.listView_diskarray = new System.Windows.Forms.ListView();
			this.columnHeader_array_num = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_array_capa = new System.Windows.Forms.ColumnHeader();
			this.button_diskarray_ok = new System.Windows.Forms.Button();
			this.button_diskarray_cancel = new System.Windows.Forms.Button();
			this.label_fm_array_pd = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// label_diskarray
			// 
			resources.ApplyResources(this.label_diskarray, "label_diskarray");
			this.label_diskarray.Name = "label_diskarray";
			// 
			// listView_diskarray
			// 
			this.listView_diskarray.CheckBoxes = true;
			this.listView_diskarray.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_array_num,
            this.columnHeader_array_capa});
			this.listView_diskarray.FullRowSelect = true;
			this.listView_diskarray.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			resources.ApplyResources(this.listView_diskarray, "listView_diskarray");
			this.listView_diskarray.Name = "listView_diskarray";
			this.listView_diskarray.SmallImageList = this.imageList1;
			this.listView_diskarray.UseCompatibleStateImageBehavior = false;
			this.listView_diskarray.View = System.Windows.Forms.View.Details;
			this.listView_diskarray.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_diskarray_ItemChecked);
			// 
			// columnHeader_array_num
			// 
			resources.ApplyResources(this.columnHeader_array_num, "columnHeader_array_num");
			// 
			// columnHeader_array_capa
			// 
			resources.ApplyResources(this.columnHeader_array_capa, "columnHeader_array_capa");
			// 
			// button_diskarray_ok
			// 
			resources.ApplyResources(this.button_diskarray_ok, "button_diskarray_ok");
			this.button_diskarray_ok.Name = "button_diskarray_ok";
			this.button_diskarray_ok.UseVisualStyleBackColor = true;
			this.button_diskarray_ok.Click += new System.EventHandler(this.button_diskarray_ok_Click);
			// 
			// button_diskarray_cancel
			// 
			this.button_diskarray_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.button_diskarray_cancel, "button_diskarray_cancel");
			this.button_diskarray_cancel.Name = "button_diskarray_cancel";
			this.button_diskarray_cancel.UseVisualStyleBackColor = true;
			this.button_diskarray_cancel.Click += new System.EventHandler(this.button_diskarray_cancel_Click);
			// 
			// label_fm_array_pd
			// 
			resources.ApplyResources(this.label_fm_array_pd, "label_fm_array_pd");
			this.label_fm_array_pd.Name = "label_fm_array_pd";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "pd_rdy_base.bmp");
			this.imageList1.Images.SetKeyName(1, "pd_rdy_n.bmp");
			// 
			// fm_diskarray
			// 
			this.AcceptButton = this.button_diskarray_ok;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button_diskarray_cancel;
			this.Controls.Add(this.label_fm_array_pd);
			this.Controls.Add(this.button_diskarray_cancel);
			this.Controls.Add(this.button_diskarray_ok);
			this.Controls.Add(this.listView_diskarray);
			this.Controls.Add(this.label_diskarray);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fm_diskarray";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.fm_diskarray_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Supplies the localized group, array and disk-state texts used when building tree nodes.
		/// </summary>
		ResourceManager edam_res = new ResourceManager(typeof(zenterex_resource));

		public List<pd_item> ready_sas_hdd_pd_items_512 = new List<pd_item>();
		public List<pd_item> ready_sas_hdd_pd_items_4K = new List<pd_item>();

		public List<pd_item> ready_sata_hdd_pd_items_512 = new List<pd_item>();
		public List<pd_item> ready_sata_hdd_pd_items_4K = new List<pd_item>();

		public List<pd_item> ready_sas_ssd_pd_items_512 = new List<pd_item>();
		public List<pd_item> ready_sas_ssd_pd_items_4K = new List<pd_item>();

		public List<pd_item> ready_sata_ssd_pd_items_512 = new List<pd_item>();
		public List<pd_item> ready_sata_ssd_pd_items_4K = new List<pd_item>();

		public List<List<array_config>> group_list = new List<List<array_config>>();

		private void fm_diskarray_Load(object sender, EventArgs e)
		{
			try {
				// OK stays disabled until the ItemChecked handler finds an allowed number of
				// checked disks.
				button_diskarray_ok.Enabled = false;
				button_diskarray_cancel.Enabled = true;

				ready_sas_hdd_pd_items_512 = ctmld.cfu.get_ready_pd_items_in_ctrl(modify_cfg, (int)HDD_TYPE.SAS_HDD, (int)BLOCK_SIZE.BS512);
				ready_sas_hdd_pd_items_4K = ctmld.cfu.get_ready_pd_items_in_ctrl(modify_cfg, (int)HDD_TYPE.SAS_HDD, (int)BLOCK_SIZE.BS4K);

				ready_sata_hdd_pd_items_512 = ctmld.cfu.get_ready_pd_items_in_ctrl(modify_cfg, (int)HDD_TYPE.SATA_HDD, (int)BLOCK_SIZE.BS512);
				ready_sata_hdd_pd_items_4K = ctmld.cfu.get_ready_pd_items_in_ctrl(modify_cfg, (int)HDD_TYPE.SATA_HDD, (int)BLOCK_SIZE.BS4K);

				ready_sas_ssd_pd_items_512 = ctmld.cfu.get_ready_pd_items_in_ctrl(modify_cfg, (int)HDD_TYPE.SAS_SSD, (int)BLOCK_SIZE.BS512);
				ready_sas_ssd_pd_items_4K = ctmld.cfu.get_ready_pd_items_in_ctrl(modify_cfg, (int)HDD_TYPE.SAS_SSD, (int)BLOCK_SIZE.BS4K);

				ready_sata_ssd_pd_items_512 = ctmld.cfu.get_ready_pd_items_in_ctrl(modify_cfg, (int)HDD_TYPE.SATA_SSD, (int)BLOCK_SIZE.BS512);
				ready_sata_ssd_pd_items_4K = ctmld.cfu.get_ready_pd_items_in_ctrl(modify_cfg, (int)HDD_TYPE.SATA_SSD, (int)BLOCK_SIZE.BS4K);

				// The order of these Add calls must match the indexes that pd_items_index returns
				// and the even/odd divisor choice below.
				all_pd_items = new List<List<pd_item>>();
				all_pd_items.Add(ready_sas_hdd_pd_items_512);
				all_pd_items.Add(ready_sas_hdd_pd_items_4K);
				all_pd_items.Add(ready_sata_hdd_pd_items_512);
				all_pd_items.Add(ready_sata_hdd_pd_items_4K);
				all_pd_items.Add(ready_sas_ssd_pd_items_512);
				all_pd_items.Add(ready_sas_ssd_pd_items_4K);
				all_pd_items.Add(ready_sata_ssd_pd_items_512);
				all_pd_items.Add(ready_sata_ssd_pd_items_4K);

				// If either combo box has no selection, SelectedItem is null and ToString throws,
				// which the general catch below turns into an error message and a closed dialog.
				int index = ctmld.cfu.pd_items_index(ctmld.form_registld.uc_registld2.comboBox_uc_registld2.SelectedItem.ToString(), ctmld.form_registld.uc_registld2.comboBox_SectorFormat.SelectedItem.ToString());
				// An index of -1 leaves the list empty, so OK can never be enabled.
				if(index != -1) {
					// An even index (512-byte sectors) divides block counts by CHANGE_GB, and an
					// odd index (4K) by CHANGE_GB_4K.
					add_pd_list(all_pd_items[index], index % 2 == 0 ? ZENTEREX_CONST.CHANGE_GB : ZENTEREX_CONST.CHANGE_GB_4K);
				}
			}
			catch(socket_timeout_exception) {
				// A socket timeout goes to the caller. Any other error shows message ERR_ADD_AR_LOAD and
				// closes the dialog.
				throw;
			}
			catch(Exception ex) {
				// The dialog is disposed right after the message, so it is not left open with a
				// partly filled list.
				msg_system.msg_box(ZENTEREX_CONST.ERR_ADD_AR_LOAD, ex.ToString());
				this.Dispose();
			}
		}

		/// <summary>
		/// Appends one row per disk in the given order; OK later reads the checked rows in this
		/// same order.
		/// </summary>
		public void add_pd_list(List<pd_item> ready_pd_items, long div)
		{
			config_util cu = new config_util(app.cache.get_cache());
			for(int i = 0; i < ready_pd_items.Count; i++) {
				string pd_text = " PD " + cu.get_pd_enclosure_str(ready_pd_items[i].enclosure_number) + cu.get_pd_slot_str(ready_pd_items[i].slot_number) + " ";
				string capa_text;
				// Integer division drops any fraction, and the format adds group separators, so a
				// quotient of 1234 shows as "1,234GB".
				capa_text = ""+(ready_pd_items[i].blocks / div).ToString("#,###0") + "GB";
				// The third value, the disk's pd_no, has no column header and is not shown, but OK
				// reads it back from SubItems[2] to find the disk in pd_info_list.
				string[] sub_items = { pd_text,capa_text,""+ready_pd_items[i].pd_no};
				// Icon 0 when state is 0, or when support_ssd_endurance is 2 and the endurance
				// remaining is unknown. Every other disk gets icon 1.
				int imgidx = (ready_pd_items[i].state == CODE.PD_STATE_UNKNOWN || (ready_pd_items[i].support_ssd_endurance == CODE.FEATURE_FLAG_ON && ready_pd_items[i].endurance_remaining == CODE.ENDURANCE_REMAINING_UNKNOWN)) ? ZENTEREX_CONST.ARRAY_PDRDY_IMAGE_BASE : ZENTEREX_CONST.ARRAY_PDRDY_IMAGE;
				listView_diskarray.Items.Add(new ListViewItem(sub_items, imgidx));
			}
		}

		/// <summary>
		/// Runs on every check or uncheck and re-evaluates from scratch, so OK is turned off first
		/// and on only if a case below matches; an unlisted RAID level leaves it off.
		/// </summary>
		private void listView_diskarray_ItemChecked(object sender, EventArgs e)
		{
			button_diskarray_ok.Enabled = false;

			switch(ctmld.form_registld.uc_registld1.comboBox_registld1.SelectedItem.ToString()) {
				case "RAID 0":
					if(listView_diskarray.CheckedItems.Count >= ctmld.min_raid0 && listView_diskarray.CheckedItems.Count <= ctmld.max_raid0)
						button_diskarray_ok.Enabled = true;
					break;
				case "RAID 1":
					if(listView_diskarray.CheckedItems.Count >= ctmld.min_raid1 && listView_diskarray.CheckedItems.Count <= ctmld.max_raid1)
						button_diskarray_ok.Enabled = true;
					break;
				case "RAID 5":
					if(listView_diskarray.CheckedItems.Count >= ctmld.min_raid5 && listView_diskarray.CheckedItems.Count <= ctmld.max_raid5)
						button_diskarray_ok.Enabled = true;
					break;
				case "RAID 6":
					if(listView_diskarray.CheckedItems.Count >= ctmld.min_raid6 && listView_diskarray.CheckedItems.Count <= ctmld.max_raid6)
						button_diskarray_ok.Enabled = true;
					break;
				case "RAID 10":
					// RAID 10, 50 and 60 also need an even count, so for instance 5 checked disks
					// never enable OK, even if 5 lies within the range.
					if(listView_diskarray.CheckedItems.Count >= ctmld.min_raid10 && listView_diskarray.CheckedItems.Count <= ctmld.max_raid10 && listView_diskarray.CheckedItems.Count % 2 == 0)
						button_diskarray_ok.Enabled = true;
					break;
				case "RAID 50":
					if(listView_diskarray.CheckedItems.Count >= ctmld.min_raid50 && listView_diskarray.CheckedItems.Count <= ctmld.max_raid50 && listView_diskarray.CheckedItems.Count % 2 == 0)
						button_diskarray_ok.Enabled = true;
					break;
				case "RAID 60":
					if(listView_diskarray.CheckedItems.Count >= ctmld.min_raid60 && listView_diskarray.CheckedItems.Count <= ctmld.max_raid60 && listView_diskarray.CheckedItems.Count % 2 == 0)
						button_diskarray_ok.Enabled = true;
					break;
			}
		}

		private void button_diskarray_ok_Click(object sender, EventArgs e)
		{
			// The smallest block count among the checked disks becomes the capacity stored on
			// every array node.
			long min_block_capacity = Int64.MaxValue;
			foreach(ListViewItem item in listView_diskarray.CheckedItems) {
				var pd_no = Convert.ToInt32(item.SubItems[2].Text);
				foreach(pd_info tpd in modify_cfg.pd_info_list) {
					if(tpd.pd_no == pd_no) {
						if(min_block_capacity > tpd.blocks) {
							min_block_capacity = tpd.blocks;
						}
						// Stops at the first match by pd_no.
						break;
					}
				}
			}

			// Without span support every checked disk goes into a single array.
			int span_number = 1;
			if(ctmld.ctrlinfo.support_span == CODE.FEATURE_FLAG_ON) {
				switch(ctmld.form_registld.uc_registld1.comboBox_registld1.SelectedItem.ToString()) {
					case "RAID 10":
						// Each RAID 10 span holds two disks, so 6 checked disks give 3 spans.
						span_number = listView_diskarray.CheckedItems.Count/2;
						break;
					case "RAID 50":
					case "RAID 60":
						span_number = 2;
						break;
				}
			}

			// Numbered one past the existing groups, so with two groups already in group_list this
			// one becomes "#3".
			TreeNode tn_dskgrp = new TreeNode(
				string.Format("{0} #{1}", edam_res.GetString("DA_GROUP_TEXT"), group_list.Count + 1));
			ctm_nodetag tag_dskgrp = new ctm_nodetag();
			tag_dskgrp.type = ZENTEREX_CONST.GRP_TYPE;
			tn_dskgrp.Tag = tag_dskgrp;
			tag_dskgrp.sub_no = group_list.Count + 1;

			int dskgrp_state = -1;
			// Span j gets array number array_no + j, so spans get consecutive array numbers
			// starting at the lowest one get_min_none_ar_no returns.
			int array_no = ctmld.cfu.get_min_none_ar_no(modify_cfg);

			for(int j = 0;j < span_number;j++) {
				{//spanごとに1ツリー作る
					TreeNode tn_array = new TreeNode();

					ctm_nodetag tag_array = new ctm_nodetag();
					tag_array.type = ZENTEREX_CONST.ARRAY_TYPE;
					tag_array.sub_no = array_no + j;

					tag_array.block_capa = min_block_capacity;
					tn_array.Text = edam_res.GetString("ARRAY_LIST_TEXT") + tag_array.sub_no;
					tn_array.Tag = tag_array;
					int array_state = -1;
					// Checked rows are split into equal consecutive blocks; with 8 disks and 2
					// spans, span 0 takes rows 0-3 and span 1 takes rows 4-7.
					int array_len = listView_diskarray.CheckedItems.Count / span_number;
					for(int k = 0;k < array_len;k++) {
						int enclosure_no = 0;
						int slot_no = 0;
						string interface_str = null;
						string device_str = null;
						int disk_image_index = ZENTEREX_CONST.MKLDC_PD_BASE_IMAGE;
						foreach(pd_info tpd in modify_cfg.pd_info_list) {
							if(tpd.pd_no == Convert.ToInt32(listView_diskarray.CheckedItems[array_len * j + k].SubItems[2].Text)) {
								enclosure_no = tpd.enclosure_number;
								slot_no = tpd.slot_number;
								interface_str = ctmld.cfu.get_tree_interface_string(tpd.interface_type);
								device_str = ctmld.cfu.get_devicetype_string(tpd.device_type, tpd.is_ssd);
								// A disk gets the normal icon only if its state is known and its
								// endurance is either unsupported or known; otherwise it keeps the
								// base icon.
								if(tpd.state != CODE.PD_STATE_UNKNOWN &&
									(tpd.support_ssd_endurance == CODE.FEATURE_FLAG_OFF || tpd.endurance_remaining != CODE.ENDURANCE_REMAINING_UNKNOWN) ) {
									disk_image_index = ZENTEREX_CONST.MKLDC_PD_NORMAL_IMAGE;
									// array_state is reset for each span and becomes 0 once any
									// disk in that span gets the normal icon.
									if(array_state < 0) {
										array_state = 0;
									}
									break;
								}
								break;
							}
						}

						TreeNode tn = new TreeNode();

						ctm_nodetag tag_pd = new ctm_nodetag();
						config_util cu = new config_util(app.cache.get_cache());
						tag_pd.type = ZENTEREX_CONST.PD_TYPE;
						tag_pd.sub_no = Convert.ToInt32(listView_diskarray.CheckedItems[array_len * j + k].SubItems[2].Text);
						tag_pd.block_capa = 0;
						// Every disk node shows the online state text, whatever state pd_info_list
						// records.
						tn.Text = "PD " + cu.get_pd_enclosure_str(enclosure_no) + cu.get_pd_slot_str(slot_no) + " [" + edam_res.GetString("PD_STATE_ONL") + "] " + interface_str + device_str;
						tn.ImageIndex = disk_image_index;
						tn.SelectedImageIndex = disk_image_index;
						tn.Tag = tag_pd;

						// Reset on each disk, so the array's final icon is normal if at least one
						// of its disks earned the normal icon.
						if(array_state < 0) {
							tn_array.ImageIndex = ZENTEREX_CONST.MKLDC_DA_BASE_IMAGE;
							tn_array.SelectedImageIndex = ZENTEREX_CONST.MKLDC_DA_BASE_IMAGE;
						}
						else {
							tn_array.ImageIndex = ZENTEREX_CONST.MKLDC_DA_NORMAL_IMAGE;
							tn_array.SelectedImageIndex = ZENTEREX_CONST.MKLDC_DA_NORMAL_IMAGE;
						}

						// The group ends up normal if any span had a normal disk, and keeps the
						// base icon only when none did.
						dskgrp_state = Math.Max(dskgrp_state,array_state);
						tn_array.Nodes.Add(tn);
					}
					//リストにあるspan数の分まで繰り返して1spanの処理終了
					tn_dskgrp.Nodes.Add(tn_array);
				}
			}
			if(dskgrp_state < 0) {
				tn_dskgrp.ImageIndex = ZENTEREX_CONST.MKLDC_DA_BASE_IMAGE;
				tn_dskgrp.SelectedImageIndex = ZENTEREX_CONST.MKLDC_DA_BASE_IMAGE;
			}
			else {
				tn_dskgrp.ImageIndex = ZENTEREX_CONST.MKLDC_DA_NORMAL_IMAGE;
				tn_dskgrp.SelectedImageIndex = ZENTEREX_CONST.MKLDC_DA_NORMAL_IMAGE;
			}

			ctmld.form_registld.uc_registld2.treeView_registld2.Nodes.Add(tn_dskgrp);
			ctmld.form_registld.uc_registld2.treeView_registld2.ExpandAll();
			// Selects the group node just added, which is the last root node.
			ctmld.form_registld.uc_registld2.treeView_registld2.SelectedNode = ctmld.form_registld.uc_registld2.treeView_registld2.Nodes[ctmld.form_registld.uc_registld2.treeView_registld2.Nodes.Count - 1];
			// Disabling these controls keeps the user from adding another group or changing the
			// disk type and sector format after a group exists.
			ctmld.form_registld.uc_registld2.button_uc_registld2.Enabled = false;
			ctmld.form_registld.uc_registld2.comboBox_uc_registld2.Enabled = false;
			ctmld.form_registld.uc_registld2.comboBox_SectorFormat.Enabled = false;

			this.Dispose();
		}

		private void button_diskarray_cancel_Click(object sender, System.EventArgs e)
		{
			// The cancel button also sets DialogResult.Cancel and is the form's CancelButton, so
			// Esc reaches this handler too.
			this.Dispose();
		}
	}
}
