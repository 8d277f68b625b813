/*
 * Holds a snapshot of per-controller configuration and info, keyed by controller id, plus a system
 * count, all read from app.logic. update_cache gathers fresh data outside the lock and then swaps
 * it in, while get_cache hands out copies under the same lock. clear_cache refreshes the count and
 * empties both dictionaries. update_cache must run first, because both dictionary fields start as
 * null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lorsarix
{
    public class cache_system
    {
        private application app;
        public int syscnt;
        public SortedDictionary<int, zenterex.config> config_cache;
        public SortedDictionary<int, zenterex.ctrl_info> ctrl_info_cache;
        /// <summary>
        /// Under the lock, builds new dictionaries that hold each entry's Clone result, so callers
        /// never share the live dictionaries.
        /// </summary>
        public cache_context get_cache()
        {
            lock (this)
            {
                var _config_cache = new SortedDictionary<int, zenterex.config>();
                var _ctrl_info_cache = new SortedDictionary<int, zenterex.ctrl_info>();
                foreach (var entry in config_cache)
                {
                    _config_cache.Add(entry.Key, (zenterex.config)entry.Value.Clone());
                }
                foreach (var entry in ctrl_info_cache)
                {
                    _ctrl_info_cache.Add(entry.Key, (zenterex.ctrl_info)entry.Value.Clone());
                }
                return new cache_context {
                    syscnt = this.syscnt,
                    config_cache = _config_cache,
                    ctrl_info_cache = _ctrl_info_cache
                };
            }
        }
        public class cache_context
        {
            public int syscnt;
            public SortedDictionary<int, zenterex.config> config_cache;
            public SortedDictionary<int, zenterex.ctrl_info> ctrl_info_cache;
        }
        /// <summary>
        /// Queries run outside the lock and only the reference swap is locked, so get_cache sees
        /// the whole old set or the whole new set. A duplicate id in ctrllist makes Add throw
        /// before the swap, which keeps the old cache.
        /// </summary>
        public void update_cache()
        {
            var _config_cache = new SortedDictionary<int, zenterex.config>();
            var _ctrl_info_cache = new SortedDictionary<int, zenterex.ctrl_info>();
            app.logic.transaction_reset();
            var ctrllist = app.logic.get_ctrllist();
            foreach (var ctrlid in ctrllist)
            {
                var ctrl_info = app.logic.get_ctrlinfo(ctrlid);
                _ctrl_info_cache.Add(ctrlid, ctrl_info);
                var config = app.logic.get_config(ctrlid);
                _config_cache.Add(ctrlid, config);
            }
            var _syscnt = app.logic.get_sys_count();
            lock (this)
            {
                this.syscnt = _syscnt;
                this.config_cache = _config_cache;
                this.ctrl_info_cache = _ctrl_info_cache;
            }
        }
        /// <summary>
        /// Empties the live dictionaries in place; dictionaries already returned by get_cache are
        /// separate objects and keep their entries.
        /// </summary>
        public void clear_cache()
        {
            app.logic.transaction_reset();
            var _syscnt = app.logic.get_sys_count();
            lock (this)
            {
                this.syscnt = _syscnt;
                this.config_cache.Clear();
                this.ctrl_info_cache.Clear();
            }
        }
        public cache_system(application app)
        {
            this.app = app;
        }
    }
}
