using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using lorsarix;
using zenterex;
using Xunit;
using T = lorsarix.edamtreenode.NODE_TYPE;

/// <summary>
/// The simple and SSD cache wizards, opened from the controller's menu and driven through their own
/// buttons, against the stand-in (array 1 of PD 1-3 holding LD 1; HDDs 4-7 and SSDs 8-9 ready).
/// </summary>
public class wizard_simple_test
{
	const int CTRL = 1;
	static readonly ResourceManager res = new ResourceManager("lorsarix.zenterex_resource", typeof(fm_main).Assembly);

	/// <summary>Opens the controller's menu as its opening does and clicks the wizard's item.</summary>
	static void open(program p, string item)
	{
		ToolStripItem menu = p.ui(() => {
			p.form.treeView_main.SelectedNode = p.find_node(T.CONTROLLER, CTRL);
			var strip = (ContextMenuStrip)typeof(fm_main).GetField("contextMenuStrip_main", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p.form);
			typeof(fm_main).GetMethod("contextMenuStrip_main_Opening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p.form, new object[] { strip, new CancelEventArgs() });
			return strip.Items[item];
		});
		Assert.NotNull(menu);
		p.form.BeginInvoke(new Action(() => menu.PerformClick()));
	}

	static C page<C>(Form wizard) where C : Control
	{
		return (C)wizard.Controls.Find(typeof(C).Name, true)[0];
	}

	/// <summary>Presses the button after this returns, so a message box it shows can be answered.</summary>
	static void press(program p, Button b)
	{
		p.form.BeginInvoke(new Action(() => b.PerformClick()));
	}

	static void check(ListView list, params int[] pd_nos)
	{
		foreach (ListViewItem i in list.Items)
			i.Checked = pd_nos.Contains(int.Parse(i.SubItems[2].Text));
	}

	static config cfg(program p)
	{
		return p.app.cache.get_cache().config_cache[CTRL];
	}

	/// <summary>A wizard of this program (its main form owns it) is open.</summary>
	static bool wizard_open(program p)
	{
		return p.ui(() => Application.OpenForms.Cast<Form>().Any(f => (f is fm_simpleld || f is fm_mkscd) && f.Owner == p.form));
	}

	/// <summary>The main window still handles messages (a wizard closing while loading must not end it).</summary>
	static void still_runs(program p)
	{
		Assert.True(p.form.BeginInvoke(new Action(() => { })).AsyncWaitHandle.WaitOne(5000), "the main window stopped");
	}

	/// <summary>Steps 1-3 of the simple wizard: RAID 5 on three SAS HDDs.</summary>
	static fm_simpleld simple_to_step3(program p)
	{
		open(p, "menu_create_ld_simple");
		var w = (fm_simpleld)p.open_form<fm_simpleld>();
		Assert.True(wizard_open(p));
		p.ui(() => {
			page<uc_simpleld1>(w).comboBox_simpleld1.SelectedItem = "RAID 5";
			w.button_simple_next.PerformClick();
			var uc = page<uc_simpleld2>(w);
			uc.comboBox_cs_simpleld2.SelectedItem = "SAS-HDD";
			check(uc.listView_ucsimple2, 4, 5, 6);
			Assert.True(w.button_simple_next.Enabled);
			w.button_simple_next.PerformClick();
		});
		Assert.True(p.ui(() => page<uc_simpleld3>(w).Visible));
		return w;
	}

	[Fact]
	public void simple_wizard_creates_the_raid5_ld_of_the_chosen_disks_and_the_tree_shows_it()
	{
		using (var p = new program())
		{
			var w = simple_to_step3(p);
			p.ui(() => w.button_simple_next.PerformClick());
			Assert.True(p.ui(() => page<lorsarix.form.uc_simpleld4>(w).Visible));
			p.ui(() => w.button_simple_next.PerformClick());
			Assert.True(w.IsDisposed);

			p.wait_until(() => p.find_node(T.LDEV, 2) != null);
			Assert.Equal((int)T.DA, p.ui(() => ((edamtreenode)p.find_node(T.LDEV, 2).Parent).type));
			config c = cfg(p);
			ld_info ld = c.ld_info_list.Single(l => l.ld_no == 2);
			Assert.Equal(CODE.RAID_LEVEL_5, ld.raid_level);
			// the smallest disk rounded down to 64 KB stripes, times the two data disks
			Assert.Equal(2 * (1953525168L - 1953525168L % 128), ld.blocks);
			Assert.Equal(new[] { 4, 5, 6 }, c.array_config_list.Single(a => a.array_no == 2).pd_list.OrderBy(n => n));
		}
	}

	[Fact]
	public void ssd_cache_wizard_creates_the_cache_of_the_chosen_ssds_and_the_tree_shows_it()
	{
		using (var p = new program("adv_mode=true"))
		{
			open(p, "menu_create_scd");
			var w = (fm_mkscd)p.open_form<fm_mkscd>();
			p.ui(() => {
				var uc = page<uc_mkscd1>(w);
				Assert.Equal("SAS-SSD", uc.comboBox_cs_mkscd1.SelectedItem);
				Assert.False(w.button_mkscd_next.Enabled);	// no SSD checked yet
				check(uc.listView_ucmkscd1, 8);
				Assert.False(w.button_mkscd_next.Enabled);	// one SSD is no RAID 1
				check(uc.listView_ucmkscd1, 8, 9);
				w.button_mkscd_next.PerformClick();
				Assert.True(page<uc_mkscd2>(w).Visible);
				w.button_mkscd_next.PerformClick();
			});
			Assert.True(w.IsDisposed);

			p.wait_until(() => p.find_node(T.SSD_LDEV, 2) != null);
			Assert.Equal((int)T.SSD_DA, p.ui(() => ((edamtreenode)p.find_node(T.SSD_LDEV, 2).Parent).type));
			config c = cfg(p);
			ld_info ld = c.ld_info_list.Single(l => l.ld_no == 2);
			Assert.Equal(CODE.LD_TYPE_SSD_CACHE, ld.ld_type);
			Assert.Equal(CODE.RAID_LEVEL_1, ld.raid_level);
			Assert.Equal(468862128L - 468862128L % 128, ld.blocks);
			Assert.Equal(new[] { 8, 9 }, c.array_config_list.Single(a => a.array_no == 2).pd_list.OrderBy(n => n));
		}
	}

	[Fact]
	public void with_too_few_ready_disks_each_wizard_says_so_and_closes()
	{
		using (var p = new program("adv_mode=true"))
		{
			// Hot spares leave one ready HDD (7) and no ready SSD.
			foreach (int pd in new[] { 4, 5, 6, 8, 9 })
			{
				p.ui(() => p.app.logic.global_hsp(CTRL, pd));
				// the next change needs the generation the refreshed cache brings
				p.wait_until(() => p.find_node(T.PDEV, pd).status == CODE.PD_STATE_GLOBAL_HOTSPARE);
			}

			open(p, "menu_create_ld_simple");
			Assert.EndsWith(res.GetString("ERR_MAKE_LD_NOPD"), p.close_message_box());
			p.wait_until(() => !wizard_open(p));
			still_runs(p);

			open(p, "menu_create_scd");
			Assert.EndsWith(res.GetString("ERR_MKSCD_NOPD"), p.close_message_box());
			p.wait_until(() => !wizard_open(p));
			still_runs(p);
		}
	}

	[Fact]
	public void simple_wizard_submits_nothing_when_the_configuration_changed_while_it_was_open()
	{
		using (var p = new program())
		{
			var w = simple_to_step3(p);
			int before = p.app.cache.syscnt;
			p.ui(() => p.app.logic.global_hsp(CTRL, 7));
			p.wait_until(() => p.app.cache.syscnt != before);

			press(p, w.button_simple_next);
			Assert.EndsWith(res.GetString("ERR_SIMPLE_ADD_CFG"), p.close_message_box());
			p.wait_until(() => !wizard_open(p));
			Assert.DoesNotContain(cfg(p).ld_info_list, l => l.ld_no == 2);
			Assert.Null(p.find_node(T.LDEV, 2));
		}
	}
}
