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
/// The main form's actions, each chosen from the tree's menu of its node, against the stand-in
/// (controller 1: array 1 of PD 1-3 holding LD 1, PD 4-9 ready).
/// </summary>
public class actions_test
{
	const int CTRL = 1;
	/// <summary>
	/// The resource set is looked up in the assembly that holds fm_main, so S returns the same
	/// keyed texts for the current UI culture.
	/// </summary>
	static readonly ResourceManager res = new ResourceManager("lorsarix.zenterex_resource", typeof(fm_main).Assembly);
	/// <summary>
	/// Indexed by a controller's init_priority value, so index 0 maps to UNKNOWN_TEXT and 3 maps to
	/// PRIORITY_HIGH; a value above 3 would throw IndexOutOfRangeException in the test.
	/// </summary>
	static readonly string[] priorities = { "UNKNOWN_TEXT", "PRIORITY_LOW", "PRIORITY_MIDDLE", "PRIORITY_HIGH" };

	static string S(string key)
	{
		// ResourceManager.GetString gives null for an unknown key, so a misspelt key shows up as a
		// null expected value rather than an exception here.
		return res.GetString(key);
	}

	/// <summary>
	/// Fills the node's menu as its opening does and clicks the item; the click runs after this
	/// returns, so its confirmation or dialog can be answered.
	/// </summary>
	static void click_menu(program p, T type, int no, string item)
	{
		// Finding the node, selecting it and building its menu all happen inside one p.ui call.
		// The node handed to build_menu is then the one just selected.
		ToolStripItem menu = p.ui(() => {
			edamtreenode node = p.find_node(type, no);
			p.form.treeView_main.SelectedNode = node;
			var strip = (ContextMenuStrip)get(p.form, "contextMenuStrip_main");
			// The strip is cleared first so the keyed lookup below sees only the items built for
			// this node, not same-named items left from an earlier node.
			strip.Items.Clear();
			p.form.GetType().GetMethod("build_menu", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p.form, new object[] { node });
			// The string indexer matches ToolStripItem.Name and gives null when no item has that
			// name, which the assertion below turns into a clear failure.
			return strip.Items[item];
		});
		Assert.NotNull(menu);
		p.form.BeginInvoke(new Action(() => menu.PerformClick()));
	}

	/// <summary>Chooses the item and answers its confirmation with Yes.</summary>
	static void run_action(program p, T type, int no, string item, string mess1)
	{
		click_menu(p, type, no, item);
		// Only the start of the box text is compared, so text that follows the resource message
		// does not break the match.
		Assert.StartsWith(mess1, p.close_message_box(DialogResult.Yes));
	}

	/// <summary>
	/// Presses Yes in the message box and returns its text (Mono's Yes button has no DialogResult,
	/// so it is found by its text).
	/// </summary>
	static object get(object o, string field)
	{
		// Reads a non-public instance field of o by reflection. GetField gives null for an unknown
		// name, so a wrong field name ends in a NullReferenceException here.
		return o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}

	static int status(program p, T type, int no)
	{
		edamtreenode node = p.find_node(type, no);
		// Returns -1 while the node is absent, for instance while the tree is being rebuilt, so a
		// wait for a real state simply keeps waiting.
		return node == null ? -1 : node.status;
	}

	/// <summary>The status text of the operation on the target, or null.</summary>
	static string ope(program p, string operation, string target)
	{
		// Column 0 holds the operation, column 2 the target and column 3 the status. Matching the
		// target by its end, with " 1", accepts "LD 1" but not "LD 11". The result is null until
		// such a row exists.
		return p.ui(() => p.form.listView_ope.Items.Cast<ListViewItem>()
			.Where(i => i.SubItems[0].Text == operation && i.SubItems[2].Text.EndsWith(target))
			.Select(i => i.SubItems[3].Text).FirstOrDefault());
	}

	/// <summary>After the action has run: no error was shown.</summary>
	static void no_error(program p)
	{
		// Looks only at the forms open at this moment, by type name, so an error box that appears
		// later is not seen.
		Assert.False(p.ui(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")));
	}

	static DataGridView grid(Form f, string name)
	{
		// The search includes nested controls. Indexing [0] throws when no control has that name.
		return (DataGridView)f.Controls.Find(name, true)[0];
	}

	static string row_value(program p, DataGridView g, string item)
	{
		// Rows are matched by the text in the first cell. The second cell's FormattedValue is
		// returned as a string, or null when no row matches.
		return p.ui(() => g.Rows.Cast<DataGridViewRow>().Where(r => (string)r.Cells[0].Value == item).Select(r => r.Cells[1].FormattedValue.ToString()).FirstOrDefault());
	}

	static void press(program p, Form f, string button)
	{
		p.ui(() => ((Button)f.Controls.Find(button, true)[0]).PerformClick());
	}

	[Fact]
	public void rescan_redraws_the_tree()
	{
		using (var p = new program())
		{
			// The old root is kept so the wait can tell a rebuilt tree from the one shown before
			// the rescan.
			TreeNode old = p.ui(() => p.form.treeView_main.Nodes[0]);
			click_menu(p, T.COMPUTER, 0, "menu_rescan");
			// Both conditions are required: a replaced root alone could still be empty, so LD 1's
			// node must also be back.
			p.wait_until(() => p.form.treeView_main.Nodes[0] != old && p.find_node(T.LDEV, 1) != null);
			no_error(p);
		}
	}

	[Fact]
	public void controller_properties_show_the_controllers_values_and_options()
	{
		using (var p = new program())
		{
			// The expected values come from the app's cache, taken before the dialog opens.
			ctrl_info info = p.app.cache.get_cache().ctrl_info_cache[CTRL];
			click_menu(p, T.CONTROLLER, CTRL, "menu_property");
			Form f = p.open_form<fm_property_ctrl>();
			Assert.Equal(p.app.logic.chg_string(info.model), row_value(p, grid(f, "dataGridView_prop_ctrl"), S("PROP_CTRL_MODEL")));
			DataGridView opt = grid(f, "dataGridView_property_opt");
			// The options grid is expected to hold exactly 8 rows.
			Assert.Equal(8, p.ui(() => opt.Rows.Count));
			Assert.Equal(S(priorities[info.init_priority]), row_value(p, opt, S("PROP_CTRL_INIT_PRI")));
			// The standby time is shown as the number followed directly by the MINUTES text, with
			// no space added here.
			Assert.Equal(info.device_standby_time + S("MINUTES"), row_value(p, opt, S("PROP_CTRL_DEVICE_STANDBY_TIME")));
			Assert.False(p.ui(() => opt.Enabled));	// standard mode: read only
			press(p, f, "button_cancel_property_ctrl");
		}
	}

	[Fact]
	public void a_controller_option_changed_in_the_dialog_reaches_the_stand_in()
	{
		// With adv_mode=true the options grid is editable, unlike the read-only grid checked in
		// the standard-mode test.
		using (var p = new program("adv_mode=true"))
		{
			click_menu(p, T.CONTROLLER, CTRL, "menu_property");
			Form f = p.open_form<fm_property_ctrl>();
			DataGridView opt = grid(f, "dataGridView_property_opt");
			// The row is found by its Tag rather than its position, and the cell is given the
			// localized PRIORITY_HIGH text as a user's choice would be.
			p.ui(() => opt.Rows.Cast<DataGridViewRow>().First(r => (CTRL_OPT_ITEM_TAG)r.Tag == CTRL_OPT_ITEM_TAG.INIT_PRIORITY)
				.Cells[1].Value = S("PRIORITY_HIGH"));
			press(p, f, "button_ok_property_ctrl");
			p.wait_until(() => p.app.logic.get_ctrlinfo(CTRL).init_priority == CODE.OP_PRIORITY_HIGH);
		}
	}

	[Fact]
	public void silence_buzzer_asks_then_runs()
	{
		using (var p = new program())
		{
			run_action(p, T.CONTROLLER, CTRL, "menu_silence_buzzer", S("SILENT_BUZZER_MESS1"));
			no_error(p);
		}
	}

	[Fact]
	public void battery_properties_show_its_status()
	{
		using (var p = new program())
		{
			ctrl_info info = p.app.cache.get_cache().ctrl_info_cache[CTRL];
			click_menu(p, T.BATTERY, 0, "menu_property");
			Form f = p.open_form<fm_property_battery>();
			// The expected text is built by config_util from the same cache the dialog reads, so
			// only the mapping and display are tested.
			Assert.Equal(new config_util(p.app.cache.get_cache()).get_bbustate_string(info.battery_status),
				row_value(p, grid(f, "dataGridView_prop_battery"), S("PROP_STATUS")));
			press(p, f, "button_property_battery_ok");
		}
	}

	[Fact]
	public void refresh_battery_asks_then_runs()
	{
		using (var p = new program())
		{
			run_action(p, T.BATTERY, 0, "menu_refresh_battery", S("REFRESH_BATTERY_MESS"));
			no_error(p);
		}
	}

	[Fact]
	public void array_properties_show_the_array_and_its_disks()
	{
		using (var p = new program())
		{
			click_menu(p, T.DA, 1, "menu_property");
			Form f = p.open_form<fm_property_da>();
			DataGridView g = grid(f, "dataGridView_prop_da");
			Assert.Equal("1", row_value(p, g, S("PROP_NUM")));
			// Array 1 holds PD 1-3, so three rows are expected whose item text starts with
			// DA_PROP_PD_LIST.
			Assert.Equal(3, p.ui(() => g.Rows.Cast<DataGridViewRow>().Count(r => ((string)r.Cells[0].Value).StartsWith(S("DA_PROP_PD_LIST")))));
			press(p, f, "button_property_da_ok");
		}
	}

	[Fact]
	public void ld_properties_show_the_ld()
	{
		using (var p = new program())
		{
			click_menu(p, T.LDEV, 1, "menu_property");
			Form f = p.open_form<fm_property_ld>();
			DataGridView g = grid(f, "dataGridView_prop_ld");
			Assert.Equal("1", row_value(p, g, S("PROP_NUM")));
			Assert.Equal("RAID 5", row_value(p, g, S("PROP_LD_LEVEL")));
			press(p, f, "button_cancel_property_ld");
		}
	}

	[Fact]
	public void full_init_shows_progress_then_completes()
	{
		using (var p = new program())
		{
			run_action(p, T.LDEV, 1, "menu_full_init", S("INIT_START_MESS1"));
			// The `?? ""` covers the time before the row exists; StartsWith allows progress text
			// after the running status.
			p.wait_until(() => (ope(p, S("INIT"), " 1") ?? "").StartsWith(S("OPE_RUNNING")));
			// Completion gets the longer wait of 30000 because it follows the running state.
			p.wait_until(() => ope(p, S("INIT"), " 1") == S("OPE_COMPLETE"), 30000);
		}
	}

	[Fact]
	public void quick_init_shows_progress()
	{
		using (var p = new program())
		{
			run_action(p, T.LDEV, 1, "menu_quick_init", S("INIT_START_MESS1"));
			// Only checks that a row appears; no final state is awaited.
			p.wait_until(() => ope(p, S("INIT"), " 1") != null);
		}
	}

	[Fact]
	public void stop_init_stops_a_running_init()
	{
		using (var p = new program())
		{
			// The init is started straight through the bridge (mode 2) so that only stopping goes
			// through the menu.
			p.ui(() => p.app.svr_bridge.start_init(CTRL, 1, 2));
			p.wait_until(() => ope(p, S("INIT"), " 1") != null);
			// Clicked without answering a confirmation, unlike the start actions that go through
			// run_action.
			click_menu(p, T.LDEV, 1, "menu_stop_init");
			p.wait_until(() => ope(p, S("INIT"), " 1") == S("OPE_STOPPED"));
		}
	}

	[Fact]
	public void consistency_check_shows_progress_then_completes()
	{
		using (var p = new program())
		{
			run_action(p, T.LDEV, 1, "menu_start_cc", S("CC_START_MESS1"));
			p.wait_until(() => ope(p, S("CC"), " 1") != null);
			p.wait_until(() => ope(p, S("CC"), " 1") == S("OPE_COMPLETE"), 30000);
		}
	}

	[Fact]
	public void stop_consistency_check_stops_it()
	{
		using (var p = new program())
		{
			p.ui(() => p.app.svr_bridge.start_ccheck(CTRL, 1, 0));
			p.wait_until(() => ope(p, S("CC"), " 1") != null);
			click_menu(p, T.LDEV, 1, "menu_stop_cc");
			p.wait_until(() => ope(p, S("CC"), " 1") == S("OPE_STOPPED"));
		}
	}

	[Fact]
	public void a_deleted_ld_leaves_the_tree()
	{
		using (var p = new program())
		{
			run_action(p, T.LDEV, 1, "menu_delete_ld", S("DEL_LD_MESS1"));
			// Array 1 held only LD 1, so its node is expected to go as well.
			p.wait_until(() => p.find_node(T.LDEV, 1) == null && p.find_node(T.DA, 1) == null);
			// The array's former disks, PD 1 here, are expected to return to ready.
			Assert.Equal(CODE.PD_STATE_READY, status(p, T.PDEV, 1));
		}
	}

	[Fact]
	public void a_rebuild_shows_progress_then_the_disk_online()
	{
		using (var p = new program())
		{
			// PD 2 is taken offline first so that it is in the failed state from which a rebuild
			// is offered.
			p.ui(() => p.app.svr_bridge.make_offline(CTRL, 2));
			p.wait_until(() => status(p, T.PDEV, 2) == CODE.PD_STATE_FAILED);
			run_action(p, T.PDEV, 2, "menu_rebuild", S("REBUILD_STATRT_MESS1"));
			// The rebuild row's target is matched with "2" and no leading space.
			p.wait_until(() => (ope(p, S("REBUILD"), "2") ?? "").StartsWith(S("OPE_RUNNING")));
			p.wait_until(() => status(p, T.PDEV, 2) == CODE.PD_STATE_ONLINE, 30000);
			// Once PD 2 is online again the LD is expected back online too.
			Assert.Equal(CODE.LD_STATE_ONLINE, status(p, T.LDEV, 1));
		}
	}

	[Fact]
	public void stop_rebuild_leaves_the_disk_failed()
	{
		using (var p = new program())
		{
			p.ui(() => p.app.svr_bridge.make_offline(CTRL, 2));
			p.wait_until(() => status(p, T.PDEV, 2) == CODE.PD_STATE_FAILED);
			p.ui(() => p.app.svr_bridge.start_rbld(CTRL, 2));
			p.wait_until(() => status(p, T.PDEV, 2) == CODE.PD_STATE_REBUILD);
			click_menu(p, T.PDEV, 2, "menu_stop_rebuild");
			p.wait_until(() => status(p, T.PDEV, 2) == CODE.PD_STATE_FAILED);
		}
	}

	[Fact]
	public void a_ready_disk_becomes_a_global_spare()
	{
		using (var p = new program())
		{
			run_action(p, T.PDEV, 4, "menu_global_hsp", S("GLOBAL_HSP_MESS1"));
			p.wait_until(() => status(p, T.PDEV, 4) == CODE.PD_STATE_GLOBAL_HOTSPARE);
		}
	}

	[Fact]
	public void declining_the_confirmation_changes_nothing()
	{
		using (var p = new program())
		{
			click_menu(p, T.PDEV, 4, "menu_global_hsp");
			p.close_message_box(DialogResult.No);
			// The cache and tree are refreshed before reading, so an unchanged status is not
			// merely a tree that has not caught up.
			p.ui(() => p.app.logic.update_cache_tree_ope());
			Assert.Equal(CODE.PD_STATE_READY, status(p, T.PDEV, 4));
		}
	}

	[Fact]
	public void a_ready_disk_becomes_a_dedicated_spare_of_the_chosen_array()
	{
		using (var p = new program())
		{
			click_menu(p, T.PDEV, 5, "menu_dedicated_hsp");
			Form f = p.open_form<fm_dedicated_hsp>();
			var list = (ListView)f.Controls.Find("listView_hsp", true)[0];
			// Array 1 is the only array, so row 0 is it, shown with the normal image.
			Assert.Equal(ZENTEREX_CONST.HSP_DA_NORMAL_IMAGE, p.ui(() => list.Items[0].ImageIndex));
			p.ui(() => list.Items[0].Checked = true);
			press(p, f, "button_ok_hsp");
			p.wait_until(() => status(p, T.PDEV, 5) == CODE.PD_STATE_DEDICATED_HOTSPARE);
			// The spare entry for PD 5 must name array 1 and no other; Single throws if PD 5
			// appears twice.
			Assert.Equal(new[] { 1 }, p.app.cache.get_cache().config_cache[CTRL].spare_list.Single(s => s.pd_no == 5).array_list);
		}
	}

	[Fact]
	public void a_removed_spare_is_ready_again()
	{
		using (var p = new program())
		{
			p.ui(() => p.app.svr_bridge.make_global_hotspare(CTRL, 6));
			p.wait_until(() => status(p, T.PDEV, 6) == CODE.PD_STATE_GLOBAL_HOTSPARE);
			run_action(p, T.PDEV, 6, "menu_remove_hsp", S("REMOVE_HSP_MESS1"));
			p.wait_until(() => status(p, T.PDEV, 6) == CODE.PD_STATE_READY);
		}
	}

	[Fact]
	public void make_online_puts_a_failed_disk_online()
	{
		using (var p = new program())
		{
			p.ui(() => p.app.svr_bridge.make_offline(CTRL, 3));
			p.wait_until(() => status(p, T.PDEV, 3) == CODE.PD_STATE_FAILED);
			run_action(p, T.PDEV, 3, "menu_make_online", S("MAKE_ONL_MESS1"));
			p.wait_until(() => status(p, T.PDEV, 3) == CODE.PD_STATE_ONLINE && status(p, T.LDEV, 1) == CODE.LD_STATE_ONLINE);
		}
	}

	[Fact]
	public void make_offline_fails_the_disk_and_degrades_the_ld()
	{
		using (var p = new program())
		{
			run_action(p, T.PDEV, 1, "menu_make_offline", S("MAKE_OFF_MESS1"));
			// With one of its three disks failed, the LD is expected to turn critical.
			p.wait_until(() => status(p, T.PDEV, 1) == CODE.PD_STATE_FAILED && status(p, T.LDEV, 1) == CODE.LD_STATE_CRITICAL);
		}
	}

	[Fact]
	public void locate_on_and_off_run()
	{
		using (var p = new program())
		{
			click_menu(p, T.PDEV, 7, "menu_locate_on");
			no_error(p);
			click_menu(p, T.PDEV, 7, "menu_locate_off");
			no_error(p);
		}
	}

	[Fact]
	public void a_refused_command_reports_its_own_code()
	{
		using (var p = new program())
		{
			// The stand-in refuses a consistency check while the LD initializes.
			p.ui(() => p.app.svr_bridge.start_init(CTRL, 1, 2));
			p.wait_until(() => ope(p, S("INIT"), " 1") != null);
			run_action(p, T.LDEV, 1, "menu_start_cc", S("CC_START_MESS1"));
			// The refusal box carries the server's code in angle brackets ahead of the resource
			// text.
			Assert.Equal("<RU5561>" + S("ERR_START_CC"), p.close_message_box());
		}
	}
}
