/*
 * Reads framed event notifications from a TCP server on a background thread and passes them to an
 * event_system queue. The owner constructs the listener, calls init to connect and build the
 * thread, then calls start; destory closes the stream and the socket. Each frame is a 28-byte
 * header, checked by its signature, followed by a payload of which at most the first 28 bytes are
 * parsed into a queue_item and the rest is discarded. Events are filtered by an update mask and
 * then enqueued, and some codes wake the processor at once. When the read loop ends through any
 * exception, a window message is posted to the main form.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Runtime.InteropServices;

using lorsarix;

namespace lorsarix {
    /// <summary>
    /// One parsed event as enqueued; ctrl_no, sub_no and sub_id keep their defaults (0, 0, null)
    /// when the payload is absent or too short to hold them.
    /// </summary>
    public class queue_item {
        public int evt_code;
        public int ctrl_no;
        public int sub_no;
        public string sub_id;
    }

    //--------------//
    //event_listner//
    //--------------//
    public class event_listener{

        //----------//
        //認証構造体//
        //----------//
        public struct head{
            /// <summary>
            /// convert_head fills evt_code from bytes 20–23 and data_size from bytes 24–27, both
            /// big-endian, and signature from bytes 8–15.
            /// </summary>
            public int evt_code;
            public int data_size;
            public string signature;
        }

        public application app;
        /// <summary>
        /// tcp and ns are set by init and closed by destory; main reads only through ns.
        /// </summary>
        public TcpClient tcp = null;
        public NetworkStream ns = null;
        public event_system evt_system;
        /// <summary>
        /// init creates this as a background thread, so it does not keep the process alive on exit.
        /// </summary>
        public Thread evt_listener_thr;

        /// <summary>
        /// プログラム終了検知用
        /// </summary>
        public bool isClosing = false;

        /// <summary>
        /// The form handle is read once in the constructor, and the listener thread posts to this
        /// cached value rather than touching the form.
        /// </summary>
        private IntPtr main_handle;

        /// <summary>
        /// ApiのPostMessageメソッドを使ってメインフォームのメッセージキューにメッセージを投げる
        /// </summary>
        /// <param name="hWnd">main_form.Handle</param>
        /// <param name="msg">変数　winMsg</param>
        /// <param name="wParam">変数　winMsgのwParam</param>
        /// <param name="lParam">変数　winMsgのlParam</param>
        /// <returns></returns>
        [DllImport("USER32.DLL")]
        static extern int PostMessage(int main_handle, int msg,
          int wParam, int lParam);


        //---------------------//
        //コンストラクタと初期化//
        //---------------------//
        public event_listener(event_system evt_system, application app){
            this.evt_system = evt_system;
            this.app = app;

            // app.viewctrl.form_main must already exist when the listener is constructed.
            this.main_handle = this.app.viewctrl.form_main.Handle;
        }
        public void init(string host, int port){
            // The TcpClient constructor connects at once, so a failed connection throws here,
            // before any thread exists.
            tcp = new TcpClient(host, port);
            ns = tcp.GetStream();
            // start must come after init, because until then evt_listener_thr is null.
            evt_listener_thr = new Thread(new ThreadStart(this.main));
            evt_listener_thr.IsBackground = true;

        }

        //-------------//
        //スレッド開始 //
        //-------------//
        public void start(){
            evt_listener_thr.Start();
        }

        //-----------//
        //スレッド解放//
        //-----------//
        public void destory(){
            // isClosing is set before the stream is closed so that the read failure this causes in
            // main is reported as CONNECTION_FORCECLOSE instead of CONNECTION_TIMEOUT.
            isClosing = true;

            if (ns != null)
            {
                ns.Close();
            }
            if (tcp != null)
            {
                tcp.Close();
            }
        }

        //----------------//
        //即時応答か判定する//
        //----------------//
        protected bool check_immediate(int evt_code){
            // Returns true only for the listed event codes, and main uses this to wake the
            // processor right after enqueuing.
            switch(evt_code){
                case zenterex.EVTCODE.EVTCODE_PD_FAILED:
                case zenterex.EVTCODE.EVTCODE_INIT_DONE: case zenterex.EVTCODE.EVTCODE_CCHECK_DONE:
                case zenterex.EVTCODE.EVTCODE_PD_ONLINE: case zenterex.EVTCODE.EVTCODE_PD_HOTSPARE:
                case zenterex.EVTCODE.EVTCODE_RBLD_DONE: case zenterex.EVTCODE.EVTCODE_PD_INSERTED: case zenterex.EVTCODE.EVTCODE_PD_REMOVED:
                case zenterex.EVTCODE.EVTCODE_LD_CREATED: case zenterex.EVTCODE.EVTCODE_LD_DELETED:
                    return true;
                default:
                    break;
            }
            return false;
        }

        //---------------------------------------//
        //イベントリスナー。スレッド部便宜的にここに//
        //---------------------------------------//
        public void main(){
            try{
                // The loop has no exit other than an exception from a read, a parse or the
                // signature check.
                while(true){
                    byte[] recieve_buf;
                    // A fresh 28-byte buffer is made for each frame, and read_fully blocks until
                    // the whole header has arrived.
                    recieve_buf = new byte[28];
                    queue_item input_event = null;

                    //--------------------------//
                    //認証パケット取得(28byte)  //
                    //--------------------------//
                    this.read_fully(recieve_buf, 28);
                    input_event = new queue_item();
                    head hddata = this.convert_head(recieve_buf);

                    //パケットの正当性を確認
                    if(hddata.signature.Equals("EDAMSV") == false){
                        // A mismatched signature ends the loop through the catch below, which
                        // posts CONNECTION_TIMEOUT unless destory was called.
                        throw new socket_exception();
                    }

                    //--------------------------//
                    //認証パケットのコードで判定//
                    //--------------------------//
                    input_event.evt_code = hddata.evt_code;

                    // A data_size of zero or below means there is no payload, so the three payload
                    // fields keep their defaults.
                    if(hddata.data_size > 0){
                        // At most 28 bytes are kept, the most convert_event uses. For example, a
                        // data_size of 300 reads 28 bytes, and skip_bytes drains the other 272 so
                        // that the next header starts on a frame boundary.
                        recieve_buf = new byte[Math.Min(hddata.data_size, 28)];

                        //--------------------//
                        //ペイロード取得(可変)//
                        //--------------------//
                        this.read_fully(recieve_buf, recieve_buf.Length);
                        this.skip_bytes(hddata.data_size - recieve_buf.Length);
                        input_event.ctrl_no = this.convert_event(recieve_buf).ctrl_no;
                        input_event.sub_no  = this.convert_event(recieve_buf).sub_no;
                        input_event.sub_id  = this.convert_event(recieve_buf).sub_id;
                    }

                    //--------------------//
                    //更新通知以外を流す  //
                    //--------------------//
                    if(((input_event.evt_code & zenterex.EVTMASK.EVTMASK_UPDATE_NONE) != 0) == true){
                        // An event with the EVTMASK_UPDATE_NONE bit set is dropped through
                        // continue, except EVTCODE_SYSTEM_OS_FATAL, which falls through and is
                        // enqueued.
                        switch(input_event.evt_code){
                            case zenterex.EVTCODE.EVTCODE_SYSTEM_OS_FATAL:
                                break;
                            default:
                                continue;
                        }
                    }

                    //--------------------//
                    //キューにインサート  //
                    //--------------------//
                    evt_system.enqueue_event(input_event);

                    //--------------------------------------//
                    //即時応答通知が来たら遅延させずに処理する//
                    //--------------------------------------//
                    if(check_immediate(input_event.evt_code)){
                        // This runs after enqueue_event, so the woken processor finds the event
                        // already queued.
                        evt_system.evt_processer.wake_up(new Object());
                    }
                }
            }catch(System.Exception){
                //切断されたときに例外。メッセージをポストして、該当フォーム側でメッセージボックスを表示
                if(!isClosing){
                    // Any exception ends up here, including ones from parsing or enqueuing and not
                    // only disconnects, and the thread ends after posting.
                    PostMessage(main_handle.ToInt32(),(int)WINMSG.CONNECTION_TIMEOUT,0,0);
                } else {
                    PostMessage(main_handle.ToInt32(),(int)WINMSG.CONNECTION_FORCECLOSE,0,0);
                }
            }
        }




        private void read_fully(byte[] buf, int count){
            int offset = 0;
            while(offset < count){
                // Read may return fewer bytes than requested, so the loop keeps accumulating until
                // count bytes are in buf; a return of 0 means the peer closed the connection.
                int readsize = ns.Read(buf, offset, count - offset);
                if(readsize == 0){
                    throw new socket_exception();
                }
                offset += readsize;
            }
        }

        private void skip_bytes(int count){
            byte[] skip_buf = new byte[4096];
            while(count > 0){
                // Discards count bytes in chunks of at most 4096; a count of zero or below reads
                // nothing.
                int readsize = ns.Read(skip_buf, 0, Math.Min(count, skip_buf.Length));
                if(readsize == 0){
                    throw new socket_exception();
                }
                count -= readsize;
            }
        }

        //----------------------//
        //受け取ったデータを認証//
        //----------------------//
        public head convert_head(byte[] buf){
            head ev;
            ev = new head();

            byte[] dig_ev = new byte[4];

            //KCSC_EVT_CODE
            for (int i = 0; i < 4; i++)
            {
                dig_ev[i] = buf[i + 20];
            }
            // The bytes are combined big-endian, so 00 00 01 2C gives 300, and a first byte of
            // 0x80 or higher gives a negative int.
            ev.evt_code = (dig_ev[0] << 24) | (dig_ev[1] << 16) | (dig_ev[2] << 8) | (dig_ev[3]);

            //KCSC_DATA_BLOCK_SIZE
            for (int i = 0; i < 4; i++)
            {
                dig_ev[i] = buf[i + 24];
            }
            ev.data_size = (dig_ev[0] << 24) | (dig_ev[1] << 16) | (dig_ev[2] << 8) | (dig_ev[3]);

            //KCSC_SIGNATURE
            byte[] chg_sg = new byte[8];
            // Bytes 8–15 are passed to app.logic.chg_string, and main compares the result with
            // "EDAMSV".
            for (int i = 0; i < 8; i++)
            {
                chg_sg[i] = buf[i + 8];
            }
            ev.signature = app.logic.chg_string(chg_sg);

            return ev;
        }

        //--------------------------------------------------//
        //受け取ったデータから自部署/障害部署メッセージ取得//
        //--------------------------------------------------//
        public queue_item convert_event(byte[] buf){
            queue_item one = new queue_item();

            byte[] dig_ev = new byte[4];

            //コントローラ番号
            if(buf.Length >= 4){
                // Each field is decoded only if the buffer reaches that field's last byte, so a
                // 10-byte payload sets ctrl_no alone.
                for (int i = 0; i < 4; i++)
                {
                    dig_ev[i] = buf[i];
                }
                one.ctrl_no = (dig_ev[0] << 24) | (dig_ev[1] << 16) | (dig_ev[2] << 8) | (dig_ev[3]);
            }

            //システム番号
            if(buf.Length >= 12){
                // sub_no comes from bytes 8–11; bytes 4–7 are never read.
                for (int i = 0; i < 4; i++)
                {
                    dig_ev[i] = buf[i+8];
                }
                one.sub_no = (dig_ev[0] << 24) | (dig_ev[1] << 16) | (dig_ev[2] << 8) | (dig_ev[3]);
            }

            // sub_id needs the full 28 bytes and is taken from bytes 12–27.
            if(buf.Length >= 28){
                byte[] chg_sb = new byte[16];
                for (int i = 0; i < 16; i++)
                {
                    chg_sb[i] = buf[i + 12];
                }
                one.sub_id = app.logic.chg_string(chg_sb);
            }

            return one;
        }
    }
}
