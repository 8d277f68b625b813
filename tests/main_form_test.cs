using System.Linq;
using System.Windows.Forms;
using lorsarix;
using Xunit;

public class main_form_test
{
	[Fact]
	public void tree_shows_the_servers_controller_array_ld_and_disks_with_their_states()
	{
		using (var p = new program())
		{
			var cfg = p.app.cache.get_cache().config_cache.Values.First();
			var root = p.ui(() => (edamtreenode)p.form.treeView_main.Nodes[0]);
			Assert.Equal((int)edamtreenode.NODE_TYPE.COMPUTER, root.type);
			Assert.NotNull(p.find_node(edamtreenode.NODE_TYPE.CONTROLLER, cfg.ctrl_no));
			Assert.NotNull(p.find_node(edamtreenode.NODE_TYPE.DA, cfg.array_config_list[0].array_no));
			var ld = cfg.ld_info_list[0];
			// The LD node mirrors the LD state and sits under a DA node, not directly under the
			// controller.
			var ld_node = p.find_node(edamtreenode.NODE_TYPE.LDEV, ld.ld_no);
			Assert.Equal(ld.state, ld_node.status);
			Assert.Equal((int)edamtreenode.NODE_TYPE.DA, p.ui(() => ((edamtreenode)ld_node.Parent).type));
			foreach (var pd in cfg.pd_info_list)
			{
				var node = p.find_node(edamtreenode.NODE_TYPE.PDEV, pd.pd_no);
				Assert.Equal(pd.state, node.status);
				// Node text must end with the disk's status string, so a state change updates the
				// label as well as the status field.
				Assert.EndsWith(new config_util(p.app.cache.get_cache()).get_pdstatus_string(pd.state), p.ui(() => node.Text));
			}
		}
	}

	[Fact]
	public void an_init_started_on_the_server_shows_in_the_operations_pane_then_completes()
	{
		using (var p = new program())
		{
			var cfg = p.app.cache.get_cache().config_cache.Values.First();
			int ld_no = cfg.ld_info_list[0].ld_no;
			p.ui(() => p.app.svr_bridge.start_init(cfg.ctrl_no, ld_no, 3));
			var res = new System.Resources.ResourceManager(typeof(fm_main).Assembly.GetType("lorsarix.zenterex_resource"));
			string running = res.GetString("OPE_RUNNING"), complete = res.GetString("OPE_COMPLETE");
			// Rows are matched by the third column ending in a space and the LD number; the second
			// wait needs the complete label exactly and allows 30 seconds.
			p.wait_until(() => p.form.listView_ope.Items.Cast<ListViewItem>().Any(i =>
				i.SubItems[2].Text.EndsWith(" " + ld_no) && i.SubItems[3].Text.StartsWith(running)));
			p.wait_until(() => p.form.listView_ope.Items.Cast<ListViewItem>().Any(i =>
				i.SubItems[2].Text.EndsWith(" " + ld_no) && i.SubItems[3].Text == complete), 30000);
		}
	}
}
