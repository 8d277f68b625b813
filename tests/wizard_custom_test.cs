using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using lorsarix;
using zenterex;
using Xunit;
using T = lorsarix.edamtreenode.NODE_TYPE;

/// <summary>
/// The custom wizard (fm_customld, fm_registld's four steps, fm_diskarray), opened from the
/// controller's menu in advanced mode and driven through its own buttons, against the stand-in
/// (array 1 of PD 1-3 holding RAID 5 LD 1 with free space after it; HDDs 4-7 and SSDs 8-9 ready).
/// </summary>
public class wizard_custom_test
{
	const int CTRL = 1;

	static fm_customld open(program p)
	{
		ToolStripItem menu = p.ui(() => {
			p.form.treeView_main.SelectedNode = p.find_node(T.CONTROLLER, CTRL);
			var strip = (ContextMenuStrip)typeof(fm_main).GetField("contextMenuStrip_main", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p.form);
			typeof(fm_main).GetMethod("contextMenuStrip_main_Opening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p.form, new object[] { strip, new CancelEventArgs() });
			return strip.Items["menu_create_ld_custom"];
		});
		Assert.NotNull(menu);
		p.form.BeginInvoke(new Action(() => menu.PerformClick()));
		return (fm_customld)p.open_form<fm_customld>();
	}

	static Button button(Form f, string name)
	{
		return (Button)f.Controls.Find(name, true)[0];
	}

	/// <summary>Presses the button after this returns, as it opens a dialog or a message box.</summary>
	static void press(program p, Button b)
	{
		p.form.BeginInvoke(new Action(() => b.PerformClick()));
	}

	/// <summary>Add, then step 1 with the level: returns the wizard on step 2.</summary>
	static fm_registld add(program p, fm_customld c, string level)
	{
		press(p, button(c, "button_customld_add"));
		var w = (fm_registld)p.open_form<fm_registld>();
		p.ui(() => {
			w.uc_registld1.comboBox_registld1.SelectedItem = level;
			w.button_registld_next.PerformClick();
		});
		return w;
	}

	/// <summary>Step 2's Create Disk Array with these disks; the new group is selected.</summary>
	static void new_array(program p, fm_registld w, params int[] pd_nos)
	{
		press(p, w.uc_registld2.button_uc_registld2);
		Form d = p.open_form<fm_diskarray>();
		p.ui(() => {
			foreach (ListViewItem i in ((ListView)d.Controls.Find("listView_diskarray", true)[0]).Items)
				i.Checked = pd_nos.Contains(int.Parse(i.SubItems[2].Text));
			button(d, "button_diskarray_ok").PerformClick();
		});
		p.wait_until(() => d.IsDisposed && w.Enabled);
	}

	/// <summary>Steps 3 (all the space, or gb) and 4, then Finish back to the list.</summary>
	static void finish(program p, fm_customld c, fm_registld w, int gb = 0)
	{
		p.ui(() => {
			w.button_registld_next.PerformClick();
			if (gb > 0)
			{
				w.uc_registld3.checkBox_registld3_useAll.Checked = false;
				w.uc_registld3.textBox_registld3_capa.Text = gb.ToString();
			}
			w.button_registld_next.PerformClick();
			Assert.True(w.uc_registld4.Visible);
			w.button_registld_next.PerformClick();
		});
		p.wait_until(() => w.IsDisposed && c.Enabled);
	}

	static config cfg(program p)
	{
		return p.app.cache.get_cache().config_cache[CTRL];
	}

	[Fact]
	public void an_ld_on_a_new_array_of_two_ready_disks_is_created()
	{
		using (var p = new program("adv_mode=true"))
		{
			var c = open(p);
			var w = add(p, c, "RAID 1");
			new_array(p, w, 4, 5);
			finish(p, c, w);
			Assert.Equal(" LD #2", p.ui(() => c.listView_customld.Items[0].Text));
			press(p, button(c, "button_customld_ok"));
			p.wait_until(() => cfg(p).ld_config_list.Count == 2 && c.IsDisposed && p.form.Enabled);
			ld_config ld = cfg(p).ld_config_list.Single(l => l.ld_no == 2);
			Assert.Equal(CODE.RAID_LEVEL_1, ld.raid_level);
			Assert.Equal(new List<int> { 4, 5 }, cfg(p).array_config_list.Single(a => a.array_no == ld.span_list[0].array_no).pd_list);
		}
	}

	[Fact]
	public void an_ld_of_the_size_asked_goes_into_the_free_space_of_an_existing_array()
	{
		using (var p = new program("adv_mode=true"))
		{
			blocks_info ld1 = cfg(p).ld_config_list[0].span_list[0].blocks;
			var c = open(p);
			var w = add(p, c, "RAID 5");
			// Step 2 offers array 1's group: it holds a RAID 5 drive and has free space.
			Assert.Equal(1, p.ui(() => ((ctm_nodetag)w.uc_registld2.treeView_registld2.SelectedNode.Nodes[0].Tag).sub_no));
			finish(p, c, w, 100);
			press(p, button(c, "button_customld_ok"));
			p.wait_until(() => cfg(p).ld_info_list.Count == 2);
			span_info span = cfg(p).ld_config_list.Single(l => l.ld_no == 2).span_list.Single();
			Assert.Equal(1, span.array_no);
			Assert.Equal(ld1.start + ld1.num, span.blocks.start);
			Assert.Equal(100L << 30, cfg(p).ld_info_list.Single(l => l.ld_no == 2).blocks * 512);
		}
	}

	[Fact]
	public void ok_is_refused_when_the_configuration_changed_while_the_wizard_was_open()
	{
		using (var p = new program("adv_mode=true"))
		{
			var c = open(p);
			var w = add(p, c, "RAID 1");
			new_array(p, w, 4, 5);
			finish(p, c, w);
			int syscnt = p.app.cache.get_cache().syscnt;
			p.ui(() => p.app.svr_bridge.make_global_hotspare(CTRL, 9));
			p.wait_until(() => p.app.cache.get_cache().syscnt != syscnt);
			press(p, button(c, "button_customld_ok"));
			Assert.Contains("5522", p.close_message_box());
			p.wait_until(() => c.IsDisposed && p.form.Enabled);
			Assert.Single(cfg(p).ld_config_list);
			Assert.Single(cfg(p).array_config_list);
		}
	}
}
