/*
 * Routes user commands from the main form to the server bridge and keeps the main form's views in
 * step with the cache. Most command methods set the wait cursor on app.viewctrl.form_main, make
 * one svr_bridge call and put the default cursor back in a finally block, so the cursor is
 * restored even when the call throws, and the exception still reaches the caller. The list, info,
 * config and count reads, transaction_reset and several setters also take lock(this), so only one
 * of those locked calls runs at a time on an instance; the other commands do not take it. The
 * cache methods refresh or clear app.cache and then redraw the tree view, the operation view or
 * both, and the handler methods simply forward to them. The class also keeps a decoded host name
 * and an advanced/standard mode flag, and turns NUL-padded byte arrays into strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lorsarix
{
    public class core_logic
    {
	    /// <summary>
	    /// Assigned by the constructor; the server bridge, the cache and the main form are all
	    /// reached through it, so it must be set before any command or refresh method runs.
	    /// </summary>
	    public application app;
		/// <summary>
		/// Stays null until set_host_name runs, so get_host_name returns null before then; it
		/// changes only when set_host_name is called again.
		/// </summary>
		private string host_name;
		/// <summary>
		/// Starts true, so run_mode reports advanced mode until set_std_mode is called.
		/// </summary>
		private bool adv_mode = true;

	    /// <summary>
	    /// Only stores app; nothing is queried from the server until a method is called.
	    /// </summary>
	    public core_logic(application app)
	    {
	        this.app = app;
	    }

		/// <summary>
		/// Queries the server info afresh on each call and stores its host_name bytes as decoded by
		/// app.logic.chg_hostname; no lock is taken.
		/// </summary>
		public void set_host_name()
		{
			host_name = app.logic.chg_hostname(app.svr_bridge.get_server_info().host_name);
		}

		public string get_host_name()
		{
			return host_name;
		}

		public void set_adv_mode()
	    {
			adv_mode = true;
	    }

		public void set_std_mode()
	    {
			adv_mode = false;
	    }

		public bool run_mode()
	    {
			return adv_mode;
		}

        /// <summary>
        /// Returns the server info straight from the bridge on each call, without the lock that the
        /// reads below take.
        /// </summary>
        public zenterex.server_info serverinfo()
        {
            return app.svr_bridge.get_server_info();
        }

	    /// <summary>
	    /// Locking on this instance makes the reset wait for, and hold off, any other locked call
	    /// on the same core_logic, such as get_config or the priority setters.
	    /// </summary>
	    public void transaction_reset()
	    {
            lock (this)
            {
                app.svr_bridge.transaction_reset();
            }
	    }

        /// <summary>
        /// The bridge result is stored in a local inside the lock and returned after the lock is
        /// released; get_ctrlinfo, get_config and get_sys_count follow the same pattern.
        /// </summary>
        public List<int> get_ctrllist()
        {
			List<int> ret;
			lock (this)
			{
				ret = app.svr_bridge.get_ctrl_list();
			}

            return ret;
        }

        public zenterex.ctrl_info get_ctrlinfo( int ctrl_no )
        {
			zenterex.ctrl_info ret;
			lock (this)
			{
				ret =  app.svr_bridge.get_ctrl_info(ctrl_no);
		   	}

            return ret;
        }

        public zenterex.config get_config(int ctrl_no)
        {
            zenterex.config ret;
            lock (this)
            {
				ret = app.svr_bridge.get_config(ctrl_no);
			}

            return ret;
        }

        public int get_sys_count()
        {
            int ret;
            lock (this)
            {
                ret = app.svr_bridge.get_sys_count();
            }

            return ret;
        }

        /// <summary>
        /// The wait cursor shows only for the length of the bridge call; finally puts the default
        /// cursor back even if the call throws, and the exception is not caught here. The commands
        /// down to locate_pd_off repeat this without the lock, except dedicated_hsp.
        /// </summary>
        public void silence_buzz(int ctrl_no)
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
                app.svr_bridge.silence_alarm(ctrl_no);
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        public void refresh_battery(int ctrl_no)
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
                app.svr_bridge.refresh_battery(ctrl_no);
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        /// <summary>
        /// ctrl_no, ld_no and force_flag go to the bridge unchanged; no range check is made here.
        /// </summary>
        public void ccheck_ld(int ctrl_no, int ld_no, int force_flag)
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
                app.svr_bridge.start_ccheck(ctrl_no, ld_no, force_flag);
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        public void stop_ccheck(int ctrl_no, int ld_no)
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
                app.svr_bridge.cancel_ccheck(ctrl_no, ld_no);
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        public void full_init(int ctrl_no, int ld_no)
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
                // Passes INIT_MODE_FULL as the init mode. quick_init passes INIT_MODE_QUICK. These are the only two values
                // sent from here.
                app.svr_bridge.start_init(ctrl_no, ld_no, zenterex.CODE.INIT_MODE_FULL);
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        public void quick_init(int ctrl_no, int ld_no) 
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
                app.svr_bridge.start_init(ctrl_no, ld_no, zenterex.CODE.INIT_MODE_QUICK);
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        public void stop_init(int ctrl_no, int ld_no)
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
                app.svr_bridge.cancel_init(ctrl_no, ld_no);
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        public void delete_ld(int ctrl_no, int ld_no) 
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
                app.svr_bridge.delete_ld(ctrl_no, ld_no);
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        public void rebuild_pd(int ctrl_no, int pd_no)
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
                app.svr_bridge.start_rbld(ctrl_no, pd_no);
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        public void stop_rebuild(int ctrl_no, int pd_no)
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
                app.svr_bridge.cancel_rbld(ctrl_no, pd_no);
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        public void global_hsp(int ctrl_no, int pd_no)
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
                app.svr_bridge.make_global_hotspare(ctrl_no, pd_no);
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        /// <summary>
        /// The only hot-spare command that takes the lock. The wait cursor is set only after the
        /// lock is acquired, so a caller blocked on the lock still shows the previous cursor. ar_no
        /// is passed to the bridge as given.
        /// </summary>
        public void dedicated_hsp(int ctrl_no, int pd_no, List<int> ar_no)
        {
            lock (this)
            {
				app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
				try
				{
					app.svr_bridge.make_dedicated_hotspare(ctrl_no, pd_no, ar_no);
				}
                finally
                {
					app.viewctrl.form_main.Cursor = Cursors.Default;
				}
            }
        }

        public void remove_hsp(int ctrl_no, int pd_no)
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
                app.svr_bridge.remove_spare(ctrl_no, pd_no);
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        public void make_online(int ctrl_no, int pd_no)
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
                app.svr_bridge.make_online(ctrl_no, pd_no);
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        public void make_offline(int ctrl_no, int pd_no)
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
                app.svr_bridge.make_offline(ctrl_no, pd_no);
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        public void locate_pd_on(int ctrl_no, int pd_no)
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
                app.svr_bridge.start_located_pd(ctrl_no, pd_no);
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        public void locate_pd_off(int ctrl_no, int pd_no)
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
                app.svr_bridge.stop_located_pd(ctrl_no, pd_no);
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        /// <summary>
        /// This setter and every one after it through update_ld_info runs inside the lock, with the
        /// cursor handling nested within it; the value is passed through without a range check.
        /// </summary>
        public void change_init_pri(int ctrl_no, int priority)
        {
            lock (this)
            {
				app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
				try
				{
					app.svr_bridge.set_init_priority(ctrl_no, priority);
				}
                finally
                {
					app.viewctrl.form_main.Cursor = Cursors.Default;
				}
            }
        }

        public void change_rebuild_pri(int ctrl_no, int priority)
        {
            lock (this)
            {
				app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
				try
				{
					app.svr_bridge.set_rbld_priority(ctrl_no, priority);
				}
                finally
                {
					app.viewctrl.form_main.Cursor = Cursors.Default;
				}
            }
        }

        public void change_cc_pri(int ctrl_no, int priority)
        {
            lock (this)
            {
				app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
				try
				{
					app.svr_bridge.set_ccheck_priority(ctrl_no, priority);
				}
                finally
                {
					app.viewctrl.form_main.Cursor = Cursors.Default;
				}
            }
        }

        public void change_pr_pri(int ctrl_no, int priority)
        {
            lock (this)
            {
				app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
				try
				{
					app.svr_bridge.set_ptrl_read_priority(ctrl_no, priority);
				}
                finally
                {
					app.viewctrl.form_main.Cursor = Cursors.Default;
				}
            }
        }

        public void change_power_saving_devices(int ctrl_no, UInt32 drives)
        {
            lock (this)
            {
				app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
				try
				{
					app.svr_bridge.set_power_saving_devices(ctrl_no, drives);
				}
                finally
                {
					app.viewctrl.form_main.Cursor = Cursors.Default;
				}
            }
        }

        public void change_device_standby_time(int ctrl_no, int minute)
        {
            lock (this)
            {
				app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
				try
				{
					app.svr_bridge.set_device_standby_time(ctrl_no, minute);
				}
                finally
                {
					app.viewctrl.form_main.Cursor = Cursors.Default;
				}
            }
        }

        public void change_buzzer(int ctrl_no, int status)
        {
            lock (this)
            {
				app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
				try
				{
					app.svr_bridge.set_alarm_status(ctrl_no, status);
				}
                finally
                {
					app.viewctrl.form_main.Cursor = Cursors.Default;
				}
            }
        }

        public void change_patrol(int ctrl_no, int status)
        {
            lock (this)
            {
				app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
				try
				{
					app.svr_bridge.set_ptrl_read_status(ctrl_no, status);
				}
                finally
                {
					app.viewctrl.form_main.Cursor = Cursors.Default;
				}
            }
        }

        /// <summary>
        /// The only bridge call made is set_cache_mode, with mode passed as given for this
        /// controller and logical drive.
        /// </summary>
        public void update_ld_info(int ctrl_no, int ld_no, int mode)
        {
            lock (this)
            {
				app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
				try
				{
					app.svr_bridge.set_cache_mode(ctrl_no, ld_no, mode);
				}
                finally
                {
					app.viewctrl.form_main.Cursor = Cursors.Default;
				}
            }
        }

        /// <summary>
        /// Unlike the other commands, it leaves the cursor alone and instead raises the bridge
        /// timeout to 3600 for the duration of add_config, saving the previous value first. The
        /// finally block puts the saved value back whether add_config succeeds or throws. The whole
        /// exchange runs under the lock, so no other locked call on this instance runs while the
        /// timeout is raised.
        /// </summary>
        public void add_config(int ctrl_no, zenterex.config cfg)
        {
            lock (this)
            {
                int oldvalue = 0;
                try
                {
                    oldvalue = app.svr_bridge.get_timeout();
                    app.svr_bridge.set_timeout(3600);

                    app.svr_bridge.add_config(ctrl_no, cfg);
                }
                finally
                {
                    app.svr_bridge.set_timeout(oldvalue);
                }
            }
        }

        /// <summary>
        /// rescan must run before update_cache so that the refreshed cache reflects the rescan;
        /// both views are then redrawn from the one context fetched afterwards.
        /// </summary>
        public void rescan()
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
				app.svr_bridge.rescan();
				app.cache.update_cache();
				cache_system.cache_context cache = app.cache.get_cache();
				app.viewctrl.form_main.update_tree( cache );
				app.viewctrl.form_main.update_ope( cache );
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        /// <summary>
        /// Clears the cache and redraws the tree from the emptied context, but empties the
        /// operation view with clear_ope instead of redrawing it.
        /// </summary>
        public void clear_cache_tree_ope()
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
				app.cache.clear_cache();
				cache_system.cache_context cache = app.cache.get_cache();
				app.viewctrl.form_main.update_tree( cache );
				app.viewctrl.form_main.clear_ope();
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        /// <summary>
        /// This method and the next three differ only in which views they redraw after
        /// update_cache: this one redraws both, update_cache_tree only the tree, update_cache_ope
        /// only the operation view, and update_cache_only neither.
        /// </summary>
        public void update_cache_tree_ope()
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
				app.cache.update_cache();
				cache_system.cache_context cache = app.cache.get_cache();
				app.viewctrl.form_main.update_tree( cache );
				app.viewctrl.form_main.update_ope( cache );
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        public void update_cache_tree()
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
				app.cache.update_cache();
				cache_system.cache_context cache = app.cache.get_cache();
				app.viewctrl.form_main.update_tree( cache );
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        public void update_cache_ope()
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
				app.cache.update_cache();
				cache_system.cache_context cache = app.cache.get_cache();
				app.viewctrl.form_main.update_ope( cache );
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        public void update_cache_only()
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
				app.cache.update_cache();
			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

        /// <summary>
        /// Refreshes the cache, builds the sub-item id for the event and passes it to one form
        /// method chosen by ope_result; ope_sub_id itself is read only for OPE_RBLD with OPE_FAIL.
        /// </summary>
        public void update_ope_event(int ope_type, int ope_result, int ope_ctrl_no, int ope_sub_no, string ope_sub_id)
        {
			app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
			try
			{
				// The cache is refreshed first so that the disk lookup for OPE_RBLD sees the current
				// configuration.
				app.cache.update_cache();
				cache_system.cache_context cache = app.cache.get_cache();

				// cfg is the config of ope_ctrl_no, read from the refreshed context, and is used
				// only for the OPE_RBLD disk lookup.
				config_util cfg_util = new config_util(cache);
				zenterex.config cfg = cfg_util.get_config(ope_ctrl_no);
				string sub_id = null;

				switch (ope_type)
				{
				case ZENTEREX_CONST.OPE_INIT:
				case ZENTEREX_CONST.OPE_CC:
					// OPE_INIT and OPE_CC display the sub number less one. For example, sub number 3 is
					// shown as "2".
					sub_id = (ope_sub_no - 1).ToString();
					break;
				case ZENTEREX_CONST.OPE_RBLD:
					// For OPE_RBLD with result OPE_FAIL, the id passed in by the caller is used as is.
					// Otherwise the id is read from the disk record in the refreshed config, and
					// an empty string is used when that disk is not found.
					if (ope_result == ZENTEREX_CONST.OPE_FAIL)
					{
						sub_id = ope_sub_id;
					}
					else
					{
						// get_pd_info is called twice: once to test for null and once to read
						// pd_id, whose bytes app.logic.chg_string turns into text.
						sub_id = cfg_util.get_pd_info( cfg, ope_sub_no ) != null ? 
							app.logic.chg_string(cfg_util.get_pd_info( cfg, ope_sub_no ).pd_id) : 
							"";
					}
					break;
				// Any other operation type gets an empty id.
				default:
					sub_id = "";
					break;
				}

				// A result not listed here reaches no form method, so the event only refreshes the
				// cache. update_start_ope and update_fix_ope also receive the result, while
				// update_prog_ope and clean_ope do not. For example, OPE_CC with OPE_PROG and sub
				// number 3 calls update_prog_ope with the id "2".
				switch (ope_result)
				{
				case ZENTEREX_CONST.OPE_START:
				case ZENTEREX_CONST.OPE_PAUSED:
				case ZENTEREX_CONST.OPE_RESUMED:
				case ZENTEREX_CONST.OPE_QUEUED:
					app.viewctrl.form_main.update_start_ope(ope_type, ope_result, ope_ctrl_no, sub_id);
					break;
				case ZENTEREX_CONST.OPE_PROG:
					app.viewctrl.form_main.update_prog_ope(ope_type, ope_ctrl_no, sub_id);
					break;
				case ZENTEREX_CONST.OPE_CLEAN:
					app.viewctrl.form_main.clean_ope(ope_type, ope_ctrl_no, sub_id);
					break;
				case ZENTEREX_CONST.OPE_FIX:
				case ZENTEREX_CONST.OPE_FAIL:
				case ZENTEREX_CONST.OPE_STOP:
					app.viewctrl.form_main.update_fix_ope(ope_type, ope_result, ope_ctrl_no, sub_id);
					break;
				}

			}
            finally
            {
				app.viewctrl.form_main.Cursor = Cursors.Default;
			}
        }

		/// <summary>
		/// These handlers only forward to the matching update or clear method, so all cursor and
		/// cache behaviour lives in those methods.
		/// </summary>
		public void cache_tree_ope_handler()
        {
            update_cache_tree_ope();
        }
        public void cache_tree_handler()
        {
            update_cache_tree();
        }
        public void cache_ope_handler()
        {
            update_cache_ope();
        }
        public void cache_only_handler()
        {
            update_cache_only();
        }
        public void ope_event_handler(int ope_type, int ope_result, int ope_ctrl_no, int ope_sub_no, string ope_sub_id )
        {
            update_ope_event( ope_type, ope_result, ope_ctrl_no, ope_sub_no, ope_sub_id );
        }
        public void clear_all_handler()
        {
            clear_cache_tree_ope();
        }

        /// <summary>
        /// Decodes with ASCIIEncoding, which turns each byte above 0x7F into '?', then keeps only
        /// the text before the first NUL; for example, bytes 0x41 0x42 0x00 0x43 give "AB". A null
        /// array makes GetChars throw.
        /// </summary>
        public string chg_string(byte[] byte_code)
        {
            //4:Byte配列をChar配列に変換
            //Byte配列⇒Chara配列⇒Stringの順に変換する。
            System.Text.ASCIIEncoding cod = new System.Text.ASCIIEncoding();
            //Byte配列⇒char配列
            char[] c = cod.GetChars(byte_code);
            //char配列⇒string
            string s = "";
            for (int i = 0; i < c.Length; i++)
            {
                s = s + c[i];
            }
            //終端文字後ﾞを取り除く
            int term = s.IndexOf("\0");
            // IndexOf returns -1 when there is no NUL, and then the whole string is kept;
            // otherwise Remove drops the NUL and any text after it.
            if (term >= 0)
            {
                s = s.Remove(term);
            }

            //5:stringで表示する
            return s;

        }

        /// <summary>
        /// Decodes as UTF-8 and drops the NUL padding after the name.
        /// </summary>
        public string chg_hostname(byte[] byte_code)
        {
            // TrimEnd removes only the NULs at the end, unlike chg_string, which cuts at the first
            // NUL, so "ab\0cd\0\0" becomes "ab\0cd" with the inner NUL kept. Reading the bytes as
            // UTF-8 lets multi-byte characters decode, where chg_string would give '?' for each
            // byte.
            return
            System.Text.Encoding.UTF8.GetString(byte_code).TrimEnd('\0');
        }

    }   //End of class core_logic
}
