/*
 * Drives the dialogs for defining a custom logical drive on the controller selected in the main
 * tree view. The constructor reads the cache, clones that controller's configuration into
 * modify_cfg and records drive-count limits for each RAID level. It then shows fm_customld
 * modally, so it returns only after that dialog closes. The view methods stack fm_registld and
 * then fm_diskarray as nested modal dialogs and re-enable the form beneath when each returns; the
 * close methods dispose them.
 */
using static lorsarix.cache_system;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lorsarix
{
    public class custom_ld
    {
        application app;

        public cache_context ctx;
        public config_util cfu;
        public edamtreenode node;
        public zenterex.config modify_cfg = new zenterex.config();
        public zenterex.config add_cfg = new zenterex.config();
        public zenterex.ctrl_info ctrlinfo;

        public fm_customld form_customld;
        public fm_diskarray form_diskarray;
        public fm_registld form_registld;

        public int start_sys_count;
        public int end_sys_count;

        /// <summary>
        /// Smallest physical drive count the controller accepts for each RAID level, set by the
        /// constructor from ctrlinfo; the max fields below hold the largest.
        /// </summary>
        public int min_raid0;
        public int min_raid1;
        public int min_raid5;
        public int min_raid6;
        public int min_raid10;
        public int min_raid50;
        public int min_raid60;

        public int max_raid0;
        public int max_raid1;
        public int max_raid5;
        public int max_raid6;
        public int max_raid10;
        public int max_raid50;
        public int max_raid60;

        public custom_ld(application app)
        {
            this.app = app;
            ctx = this.app.cache.get_cache();
            start_sys_count = ctx.syscnt;
            cfu = new config_util(ctx);
            // The cast requires the selected node to be an edamtreenode, and with no selection
            // node is null, so the next line throws.
            node = (edamtreenode)this.app.viewctrl.form_main.treeView_main.SelectedNode;
            // modify_cfg replaces its empty initial config with a clone of this controller's
            // cached config, while add_cfg stays empty.
            modify_cfg = (zenterex.config)cfu.get_config(node.ctrlno).Clone();           
            ctrlinfo = cfu.get_ctrl_info(node.ctrlno);

            min_raid0 = cfu.check_min_pds_raid_level(ctrlinfo, zenterex.CODE.RAID_LEVEL_0);
            min_raid1 = cfu.check_min_pds_raid_level(ctrlinfo, zenterex.CODE.RAID_LEVEL_1);
            min_raid5 = cfu.check_min_pds_raid_level(ctrlinfo, zenterex.CODE.RAID_LEVEL_5);
            min_raid6 = cfu.check_min_pds_raid_level(ctrlinfo, zenterex.CODE.RAID_LEVEL_6);
            min_raid10 = cfu.check_min_pds_raid_level(ctrlinfo, zenterex.CODE.RAID_LEVEL_10);
            min_raid50 = cfu.check_min_pds_raid_level(ctrlinfo, zenterex.CODE.RAID_LEVEL_50);
            min_raid60 = cfu.check_min_pds_raid_level(ctrlinfo, zenterex.CODE.RAID_LEVEL_60);

            max_raid0 = cfu.check_max_pds_raid_level(ctrlinfo, zenterex.CODE.RAID_LEVEL_0);
            max_raid1 = cfu.check_max_pds_raid_level(ctrlinfo, zenterex.CODE.RAID_LEVEL_1);
            max_raid5 = cfu.check_max_pds_raid_level(ctrlinfo, zenterex.CODE.RAID_LEVEL_5);
            max_raid6 = cfu.check_max_pds_raid_level(ctrlinfo, zenterex.CODE.RAID_LEVEL_6);
            max_raid10 = cfu.check_max_pds_raid_level(ctrlinfo, zenterex.CODE.RAID_LEVEL_10);
            max_raid50 = cfu.check_max_pds_raid_level(ctrlinfo, zenterex.CODE.RAID_LEVEL_50);
            max_raid60 = cfu.check_max_pds_raid_level(ctrlinfo, zenterex.CODE.RAID_LEVEL_60);

            form_customld = new fm_customld(this.app, this);
            // ShowDialog blocks, so construction finishes only once fm_customld is closed.
            form_customld.ShowDialog();
        }

        public void close_form_customld()
        {
            form_customld.Dispose();
        }

        public void view_form_diskarray(zenterex.config modify_reg_cfg, List<List<zenterex.array_config>> group_list)
        {
            // form_registld must already exist, so view_form_registld has to run first, because
            // the re-enable below dereferences it.
            form_diskarray = new fm_diskarray(this.app, this, modify_reg_cfg, group_list);
            form_diskarray.ShowDialog();
            // Under Mono a dialog that ends with Dispose() leaves the form below it disabled.
            form_registld.Enabled = true;
        }

        public void close_form_diskarray()
        {
            form_diskarray.Dispose();
        }

        public void view_form_registld()
        {
            form_registld = new fm_registld(app,this);
            form_registld.ShowDialog();
            // Same re-enable as in view_form_diskarray, here for fm_customld beneath fm_registld.
            form_customld.Enabled = true;
        }

        public void close_view_form_registld()
        {
            form_registld.Dispose();
        }
    }
}
