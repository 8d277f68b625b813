/*
 * Moves controller events from a listener thread to the main form's thread in batches. The
 * listener calls enqueue_event and may call event_processer.wake_up; the processor thread wakes on
 * that signal or after app.socket_interval, empties the shared queue under its lock and runs
 * run_handlers on the form's thread through Invoke. There a batch's events are ranked into one
 * refresh, raising at most one of the refresh events, or clear_all for an OS-fatal event, followed
 * by ope_event for each operation event in arrival order. Callers construct it, call init with
 * address and port, then start, and finally destory.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using zenterex;

namespace lorsarix {
    //------------//
    //event_system//
    //------------//
    public class event_system{
        public delegate void event_processor_handler();
        /// <summary>
        /// ope_type and ope_result come from columns 1 and 2 of ope_table; controller number and
        /// sub-device number and id are passed on from the queue_item.
        /// </summary>
        public delegate void event_processor_ope_handler(int ope_type, int ope_result, int ope_ctrl_no, int ope_sub_no, string ope_sub_id);

        /// <summary>
        /// These events and ope_event are raised only on the main form's thread, from run_handlers
        /// or os_fatal.
        /// </summary>
        public event event_processor_handler cache_tree_ope;
        public event event_processor_handler cache_tree;
        public event event_processor_handler cache_ope;
        public event event_processor_handler cache_only;
        public event event_processor_handler clear_all;
        public event event_processor_ope_handler ope_event;

        public application app;
        public event_listener evt_listener;
        public event_processer evt_processer;
        /// <summary>
        /// Shared by the listener thread (enqueue_event) and the processor thread (process_events);
        /// every access locks the queue object itself.
        /// </summary>
        private Queue<queue_item> evt_queue = new Queue<queue_item>();

        // Operation events: { evt_code, ope type, ope result }.
        private static readonly int[,] ope_table = {
            { EVTCODE.EVTCODE_INIT_STARTED,    ZENTEREX_CONST.OPE_INIT, ZENTEREX_CONST.OPE_START },
            { EVTCODE.EVTCODE_INIT_PROGRESS,   ZENTEREX_CONST.OPE_INIT, ZENTEREX_CONST.OPE_PROG },
            { EVTCODE.EVTCODE_INIT_DONE,       ZENTEREX_CONST.OPE_INIT, ZENTEREX_CONST.OPE_FIX },
            { EVTCODE.EVTCODE_INIT_FAILED,     ZENTEREX_CONST.OPE_INIT, ZENTEREX_CONST.OPE_FAIL },
            { EVTCODE.EVTCODE_INIT_ABORTED,    ZENTEREX_CONST.OPE_INIT, ZENTEREX_CONST.OPE_STOP },
            { EVTCODE.EVTCODE_INIT_PAUSED,     ZENTEREX_CONST.OPE_INIT, ZENTEREX_CONST.OPE_PAUSED },
            { EVTCODE.EVTCODE_INIT_RESUMED,    ZENTEREX_CONST.OPE_INIT, ZENTEREX_CONST.OPE_RESUMED },
            { EVTCODE.EVTCODE_INIT_QUEUED,     ZENTEREX_CONST.OPE_INIT, ZENTEREX_CONST.OPE_QUEUED },
            { EVTCODE.EVTCODE_CCHECK_STARTED,  ZENTEREX_CONST.OPE_CC,   ZENTEREX_CONST.OPE_START },
            { EVTCODE.EVTCODE_CCHECK_PROGRESS, ZENTEREX_CONST.OPE_CC,   ZENTEREX_CONST.OPE_PROG },
            { EVTCODE.EVTCODE_CCHECK_DONE,     ZENTEREX_CONST.OPE_CC,   ZENTEREX_CONST.OPE_FIX },
            { EVTCODE.EVTCODE_CCHECK_FAILED,   ZENTEREX_CONST.OPE_CC,   ZENTEREX_CONST.OPE_FAIL },
            { EVTCODE.EVTCODE_CCHECK_ABORTED,  ZENTEREX_CONST.OPE_CC,   ZENTEREX_CONST.OPE_STOP },
            { EVTCODE.EVTCODE_CCHECK_PAUSED,   ZENTEREX_CONST.OPE_CC,   ZENTEREX_CONST.OPE_PAUSED },
            { EVTCODE.EVTCODE_CCHECK_RESUMED,  ZENTEREX_CONST.OPE_CC,   ZENTEREX_CONST.OPE_RESUMED },
            { EVTCODE.EVTCODE_CCHECK_QUEUED,   ZENTEREX_CONST.OPE_CC,   ZENTEREX_CONST.OPE_QUEUED },
            { EVTCODE.EVTCODE_RBLD_STARTED,    ZENTEREX_CONST.OPE_RBLD, ZENTEREX_CONST.OPE_START },
            { EVTCODE.EVTCODE_RBLD_PROGRESS,   ZENTEREX_CONST.OPE_RBLD, ZENTEREX_CONST.OPE_PROG },
            { EVTCODE.EVTCODE_RBLD_DONE,       ZENTEREX_CONST.OPE_RBLD, ZENTEREX_CONST.OPE_FIX },
            { EVTCODE.EVTCODE_RBLD_FAILED,     ZENTEREX_CONST.OPE_RBLD, ZENTEREX_CONST.OPE_FAIL },
            { EVTCODE.EVTCODE_RBLD_ABORTED,    ZENTEREX_CONST.OPE_RBLD, ZENTEREX_CONST.OPE_STOP },
            { EVTCODE.EVTCODE_RBLD_PAUSED,     ZENTEREX_CONST.OPE_RBLD, ZENTEREX_CONST.OPE_PAUSED },
            { EVTCODE.EVTCODE_RBLD_RESUMED,    ZENTEREX_CONST.OPE_RBLD, ZENTEREX_CONST.OPE_RESUMED },
            { EVTCODE.EVTCODE_RBLD_QUEUED,     ZENTEREX_CONST.OPE_RBLD, ZENTEREX_CONST.OPE_QUEUED },
        };

        //---------------------//
        //コンストラクタと初期化//
        //---------------------//
        public event_system(application app){
            this.app = app;
            // The processor exists from construction so destory works even when init never ran;
            // the listener is created only in init, which must precede start.
            evt_processer = new event_processer(this);
        }
        public void init(string ip, int port){
            evt_listener = new event_listener(this, app);
            evt_listener.init(ip, port);
        }

        public void start(){
            evt_listener.start();
            // A wake_up that comes before the processor first waits stays signalled in its
            // AutoResetEvent, so those events are handled on the first cycle.
            evt_processer.start();
        }

        // Also called after a failed init, so the listener may be missing.
        public void destory(){
            if (evt_listener != null){
                evt_listener.destory();
            }
            evt_processer.destory();
        }

        // Called on the listener thread.
        public void enqueue_event(queue_item item){
            lock (evt_queue){
                evt_queue.Enqueue(item);
            }
        }

        //--------------------------------------------------//
        //キューを空にして、ハンドラをメインフォームのスレッドで実行//
        //--------------------------------------------------//
        private void process_events(){
            queue_item[] items;
            lock (evt_queue){
                if (evt_queue.Count == 0){
                    return;
                }
                // Copying and clearing under one lock means no event is handled twice or dropped;
                // the handlers then run outside the lock, so the listener can keep enqueuing.
                items = evt_queue.ToArray();
                evt_queue.Clear();
            }
            try{
                // Invoke, not BeginInvoke: one cycle's handlers finish before the next cycle starts.
                app.viewctrl.form_main.Invoke(new MethodInvoker(delegate { run_handlers(items); }));
            }catch(Exception){
                // The main form is gone (closing); the processor keeps running until destory.
            }
        }

        // Runs on the main form's thread. All the cycle's cache refreshes become one handler call,
        // made before the operation events, which then update the operation pane in arrival order.
        private void run_handlers(queue_item[] items){
            int kind = 0;
            foreach (queue_item item in items){
                // A PD event (CACHE_TREE) and an LD event (CACHE_OPE) in one cycle merge into
                // CACHE_TREE_OPE, so tree and operation pane are rebuilt once; operation events
                // rank 0 and leave the choice to the others.
                kind = merge_kind(kind, get_cache_kind(item.evt_code));
            }
            // If the refresh throws, the message names the view being rebuilt: the operation view
            // only for CACHE_OPE, the tree view otherwise.
            int err_code = (kind == ZENTEREX_CONST.CACHE_OPE) ? ZENTEREX_CONST.ERR_MAKE_OPEVIEW : ZENTEREX_CONST.ERR_MAKE_TREEVIEW;
            try{
                switch (kind){
                    case ZENTEREX_CONST.CLEAR_ALL:
                        // The server's OS is down: the cycle's other events are moot.
                        os_fatal();
                        return;
                    case ZENTEREX_CONST.CACHE_TREE_OPE:
                        if (cache_tree_ope != null) cache_tree_ope();
                        break;
                    case ZENTEREX_CONST.CACHE_TREE:
                        if (cache_tree != null) cache_tree();
                        break;
                    case ZENTEREX_CONST.CACHE_OPE:
                        if (cache_ope != null) cache_ope();
                        break;
                    case ZENTEREX_CONST.CACHE:
                        if (cache_only != null) cache_only();
                        break;
                }
                // From here a failure comes from ope_event, so errors report the operation view.
                err_code = ZENTEREX_CONST.ERR_MAKE_OPEVIEW;
                foreach (queue_item item in items){
                    // Each item is matched on its own, so several progress events in one cycle
                    // each reach ope_event in arrival order.
                    int row = find_ope(item.evt_code);
                    if (row >= 0 && ope_event != null){
                        ope_event(ope_table[row, 1], ope_table[row, 2], item.ctrl_no, item.sub_no, item.sub_id);
                    }
                }
            }catch(os_fatal_exception){
                // An os_fatal_exception from any handler is treated like an OS-fatal event; other
                // exceptions show err_code with the exception text.
                os_fatal();
            }catch(Exception ex){
                msg_system.msg_box(err_code, ex.ToString());
            }
        }

        // What the main form's WndProc does with message 32771, after emptying the cache and views.
        private void os_fatal(){
            try{
                if (clear_all != null) clear_all();
            }finally{
                // finally shows the fatal message even when a clear_all handler throws; that
                // exception still leaves os_fatal afterwards.
                msg_system.msg_box(ZENTEREX_CONST.ERR_SYSTEM_OS_FATAL);
            }
        }

        private static int find_ope(int evt_code){
            // Linear scan of the 24 rows; the first row with the code wins, and −1 means not an
            // operation event.
            for (int i = 0; i < ope_table.GetLength(0); i++){
                if (ope_table[i, 0] == evt_code){
                    return i;
                }
            }
            return -1;
        }

        // Events that change the server's generation (SYS_COUNT) redraw tree and operation pane;
        // operation events refresh the cache in ope_event itself; battery and PD states show in
        // the tree; other LD changes (cache mode) in the operation pane; controller settings only
        // in the cache.
        private static int get_cache_kind(int evt_code){
            // Checks run in priority order: an operation code that also carries the SYS_COUNT bit
            // gets the full refresh, and a code with both PD and LD bits counts as a tree refresh.
            if (evt_code == EVTCODE.EVTCODE_SYSTEM_OS_FATAL) return ZENTEREX_CONST.CLEAR_ALL;
            if ((evt_code & EVTMASK.EVTMASK_SYS_COUNT) != 0) return ZENTEREX_CONST.CACHE_TREE_OPE;
            if (find_ope(evt_code) >= 0) return 0;
            if ((evt_code & (EVTMASK.EVTMASK_BBU | EVTMASK.EVTMASK_PD)) != 0) return ZENTEREX_CONST.CACHE_TREE;
            if ((evt_code & EVTMASK.EVTMASK_LD) != 0) return ZENTEREX_CONST.CACHE_OPE;
            return ZENTEREX_CONST.CACHE;
        }

        // The CACHE_* values rank the refreshes; only tree plus operation pane needs both.
        private static int merge_kind(int a, int b){
            // Plain Max would keep only one of CACHE_OPE and CACHE_TREE and skip the other view,
            // so that pair becomes the combined kind; every other pair keeps the higher value.
            if (Math.Min(a, b) == ZENTEREX_CONST.CACHE_OPE && Math.Max(a, b) == ZENTEREX_CONST.CACHE_TREE){
                return ZENTEREX_CONST.CACHE_TREE_OPE;
            }
            return Math.Max(a, b);
        }

        //-----------------------------------------------------------------//
        //イベント処理スレッド。socket_interval毎か、wake_upで即時にキューを処理//
        //-----------------------------------------------------------------//
        public class event_processer{
            private event_system evt_system;
            private Thread evt_processer_thr;
            /// <summary>
            /// Several wake_up calls before the thread waits collapse into one wake, which is
            /// enough because each cycle empties the whole queue.
            /// </summary>
            private AutoResetEvent wake = new AutoResetEvent(false);
            /// <summary>
            /// volatile so the processor thread sees destory's write without a lock.
            /// </summary>
            private volatile bool isClosing = false;

            public event_processer(event_system evt_system){
                this.evt_system = evt_system;
            }

            public void start(){
                evt_processer_thr = new Thread(new ThreadStart(this.main));
                // A background thread does not keep the process alive when the application exits.
                evt_processer_thr.IsBackground = true;
                evt_processer_thr.Start();
            }

            // Called on the listener thread; the argument is not used.
            public void wake_up(object obj){
                wake.Set();
            }

            // Not joined: the thread may be waiting on the main form's thread, which calls this.
            public void destory(){
                isClosing = true;
                wake.Set();
            }

            public void main(){
                while (true){
                    // Returns on wake_up, on destory, or after socket_interval milliseconds, so
                    // queued events are handled even without a wake_up.
                    wake.WaitOne(evt_system.app.socket_interval);
                    // Checked right after waking so destory's Set ends the loop without one more
                    // process_events; a cycle already inside Invoke finishes first.
                    if (isClosing){
                        break;
                    }
                    evt_system.process_events();
                }
            }
        }
    }
}
