/*
 * Extends the Windows Forms tree node with public status, numbering and type fields; the
 * constructor sets only type and in_da, and the rest start at zero.
 */
namespace lorsarix {
	public class edamtreenode : System.Windows.Forms.TreeNode {
		public enum NODE_TYPE {COMPUTER, CONTROLLER, BATTERY, DA, LDEV, PDEV, SSD_DA, SSD_LDEV};
		public int    no;
		public int    status;
		public int    ctrlno;
		public int    smart_status;
		public int    endurance_remaining;
		public int    support_ssd_endurance;
		public int    device_type;
		public bool   in_da;
		public int    type;
		public int    img;
		public int    power_status;
		public edamtreenode(int type)	{
			this.type = type;
			this.in_da = false;
		}
	}
}
