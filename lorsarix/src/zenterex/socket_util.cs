/*
 * Wraps one IPv4 TCP socket with blocking connect, send and receive calls, where send and receive
 * wait on asynchronous socket operations under a budget of timeout_count ticks of
 * SOCKET_TIME_OUT_MSEC. Callers must run create_socket before connect_socket, then send_socket and
 * recv_socket, and finish with disconnect_socket, since each later call uses the sock field that
 * create_socket sets. send_socket and recv_socket hand a StateObject to BeginSend or BeginReceive,
 * block on its event until the static callback records a byte count or an error code, and loop
 * until the whole buffer has moved. A received message is a fixed-size header carrying a
 * big-endian body length, followed by that many body bytes.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;   // Stopwatch使用のため

namespace zenterex
{
    public class socket_util
    {

        /// <summary>
        /// Time budget counted in ticks of SOCKET_TIME_OUT_MSEC: connect may sleep up to this many
        /// ticks on would-block retries, and each send or receive section may spend this many ticks
        /// in total; set_timeout rewrites it from seconds.
        /// </summary>
        private int timeout_count;
        /// <summary>
        /// Set by create_socket and used by every other socket call; it is null until then.
        /// </summary>
        private Socket sock;
        // 受信ボディの上限（最大の応答であるコントローラ構成情報よりも十分大きい値）
        private const int max_body_size = 16 * 1024 * 1024;

        public socket_util()
        {

            timeout_count = SOCKET_UTIL.BLOCK_RETRY_COUNT;//300秒

        }

        ~socket_util()
        {
        }

        /// <summary>
        /// Creates a new IPv4 stream TCP socket; a SocketException becomes ZENTEREX_STATUS_ERROR
        /// instead of propagating to the caller.
        /// </summary>
        public ZENTEREX_STATUS create_socket()
        {
            try
            {
                sock = new Socket(AddressFamily.InterNetwork,
                    SocketType.Stream, ProtocolType.Tcp);
            }
            catch (SocketException se)
            {
                return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;
            }
            return ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS;
        }
        /// <summary>
        /// Connects sock, retrying while Connect fails with WSAEWOULDBLOCK; is_retry sleeps one
        /// tick per such failure and ends the loop with success, timeout or error. IPAddress.Parse
        /// sits outside the try, so a malformed address string throws to the caller.
        /// </summary>
        public ZENTEREX_STATUS connect_socket(string ip, int port)
        {
            int cnt = 0;
            IPAddress ip_address = IPAddress.Parse(ip);
            ZENTEREX_STATUS status;
            int errcode;
            do
            {
                // Cleared on each pass so that a successful Connect reads as success in is_retry.
                errcode = 0;
                try
                {
                    sock.Connect(ip_address, port);

                }
                catch (SocketException se)
                {
                    errcode = se.ErrorCode;
                }
                status = is_retry(errcode, ref cnt);
            } while (status == ZENTEREX_STATUS.ZENTEREX_STATUS_NEED_RETRY);

            if (status != ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS)
            {
                return status;
            }

            return ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS;
        }

        // バイナリ データの受信 
        public ZENTEREX_STATUS recv_socket(out byte[] buf)
        {
            // 32 Byteヘッダ受信バッファ
            byte[] head_buf = new byte[ZENTEREX_PACKET.HEAD_SIZE];
            // 32 Byteヘッダ受信バッファ
            byte[] header_buf = new byte[ZENTEREX_PACKET.HEAD_SIZE];

            // Bytes of the current section (header first, then body) received so far; reset to 0
            // before the body loop.
            int size = 0;
            int recv_body_size = 0;
            // Holds the four length bytes taken from the header, reversed in place before
            // conversion.
            byte[] outVal = new byte[4];
            // ソケットの待ち受けを行うStateObjectクラスの作成
            StateObject so = new StateObject();
            // Start and Stop accumulate elapsed time across passes without a reset in the header
            // loop, so the header as a whole shares one budget of timeout_count *
            // SOCKET_TIME_OUT_MSEC ms.
            Stopwatch stopWatch = new Stopwatch();

            // ヘッダ

            while (size < ZENTEREX_PACKET.HEAD_SIZE)
            {
                // Each pass asks only for the missing bytes, header_buf[size..HEAD_SIZE), so a
                // partial read is continued rather than restarted.
                try
                {
                    //現在行われている非同期操作を格納するクラスの作成
                    so.bytes = size;
                    // stateオブジェクトにソケットを格納する
                    so.workSocket = sock;
                    // The wait below gets only what remains of the budget: with a 30,000 ms budget
                    // and 12,000 ms already spent, it waits at most 18,000 ms.
                    so.BufferSize = ZENTEREX_PACKET.HEAD_SIZE;
                    so.buffer = header_buf;
                    // Cleared so that an error left over from an earlier pass is not seen again.
                    so.errcode = 0;
                    //受信開始時間の保存
                    stopWatch.Start();


                    // ソケットの待ち受け開始
                    sock.BeginReceive(so.buffer, size, so.BufferSize - size,
                        SocketFlags.None,
                        new AsyncCallback(ReceiveCallback), so);
                    //受信受付時間（1m秒）
                    bool isNotTimeOut = so.evt.WaitOne(timeout_count * SOCKET_UTIL.SOCKET_TIME_OUT_MSEC - (int)stopWatch.ElapsedMilliseconds, false);

                    //受信時間呼び出し終了
                    stopWatch.Stop();
                    // The event is manual-reset, so it must be reset after each wait; otherwise
                    // the next WaitOne would return at once before its own callback ran.
                    so.evt.Reset();
                    // 受信タイムアウトした場合
                    if (isNotTimeOut == false || stopWatch.ElapsedMilliseconds > timeout_count * SOCKET_UTIL.SOCKET_TIME_OUT_MSEC)
                    {
                        // A wait that timed out or overran the budget yields an empty buffer and a
                        // timeout status.
                        buf = new byte[0];
                        return ZENTEREX_STATUS.ZENTEREX_STATUS_CONNECTION_TIMEOUT;
                    }

                    // WSAEWOULDBLOCK from the callback means no data yet: sleep one tick, charge
                    // it to the stopwatch and retry the same range.
                    if (so.errcode == WinError.WSAEWOULDBLOCK)
                    {
                        //受信処理最大再呼び出し処理
                        stopWatch.Start();
                        sleep(SOCKET_UTIL.SOCKET_TIME_OUT_MSEC);
                        stopWatch.Stop();
                        if (stopWatch.ElapsedMilliseconds > timeout_count * SOCKET_UTIL.SOCKET_TIME_OUT_MSEC)
                        {
                            buf = new byte[0];
                            //				ZENTEREX・受信接続不良
                            return ZENTEREX_STATUS.ZENTEREX_STATUS_CONNECTION_TIMEOUT;
                        }
                        //受信再実行
                        continue;
                    }
                    else
                        if (so.errcode == WinError.UNKNOWN_ERROR)       // 正常終了
                        {
                            // UNKNOWN_ERROR marks a non-socket exception caught in the callback;
                            // it is rethrown here on the caller's thread with the original as the
                            // inner exception, not turned into a status.
                            throw new Exception(so.exp.Message, so.exp);
                        }
                        else if (so.errcode != 0)
                        {
                            // Any other nonzero code ends the receive with an empty buffer and an
                            // error status.
                            buf = new byte[0];

                            return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;     //Error
                        }

                    // The caller seeded so.bytes with size and the callback added this pass's
                    // count, so this is the new running total.
                    size = so.bytes;


                }
                catch (SocketException se)
                {
                    // 戻り値が  10035以外はエラー
                    // 10035 は受信がブロックされたのでリトライのためにスリープ。
                    if (se.ErrorCode != WinError.WSAEWOULDBLOCK)
                    {
                        // A synchronous throw from BeginReceive with any code other than
                        // WSAEWOULDBLOCK ends the receive; WSAEWOULDBLOCK goes to the else branch,
                        // which sleeps a tick and retries.
                        buf = new byte[0];
                        return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;
                    }
                    else
                    {
                        // もし、Stopwatch が使用中だと、起動させない！ ニャ！
                        if (stopWatch.IsRunning)
                        {
                            // Stopwatchの停止
                            stopWatch.Stop();
                        }

                        // runnnning をチェックしてから ニャ！
                        //受信処理最大再呼び出し処理
                        stopWatch.Start();

                        // スリープ関数を呼出し
                        sleep(SOCKET_UTIL.SOCKET_TIME_OUT_MSEC);

                        // Stopwatchの停止
                        stopWatch.Stop();


                        // That sleep is charged to the same stopwatch, so repeated would-block
                        // throws also use up the budget.
                        if (stopWatch.ElapsedMilliseconds > timeout_count * SOCKET_UTIL.SOCKET_TIME_OUT_MSEC)
                        {
                            buf = new byte[0];
                            //			ZENTEREX・受信接続不良
                            return ZENTEREX_STATUS.ZENTEREX_STATUS_CONNECTION_TIMEOUT;
                        }
                    }
                }
            }
            // ボディ
            // ボディサイズ計算
            Array.Copy(header_buf, SOCKET_UTIL.BODY_SIZE_OFFSET, outVal, 0, 4);
            // The length field is big-endian, so reversing it lets BitConverter read it on a
            // little-endian host: bytes 00 00 01 00 become 00 01 00 00, which reads as 256.
            Array.Reverse(outVal);
            recv_body_size = BitConverter.ToInt32(outVal, 0);

            // A negative length, or one above max_body_size, is rejected before the array is
            // resized, so a corrupt header does not lead to a huge allocation.
            if (recv_body_size < 0 || recv_body_size > max_body_size)
            {
                buf = new byte[0];
                return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;
            }

            // head_buf grows to header plus body so that the returned array holds the whole
            // message, header first; a zero length skips the body loop and returns the header
            // alone.
            Array.Resize(ref head_buf, ZENTEREX_PACKET.HEAD_SIZE + recv_body_size);
            Array.Copy(header_buf, 0, head_buf, 0, ZENTEREX_PACKET.HEAD_SIZE);

            size = 0;
            // The body gets a fresh budget because Reset discards the time spent on the header.
            stopWatch.Reset();

            while (size < recv_body_size)
            {
                try
                {

                    //現在行われている非同期操作を格納するクラスの作成
                    so.bytes = size;
                    // stateオブジェクトにソケットを格納する
                    so.workSocket = sock;
                    so.BufferSize = recv_body_size;
                    // Body bytes land in head_buf after the header, at offset HEAD_SIZE + size, so
                    // so.bytes again counts body bytes only.
                    so.buffer = head_buf;
                    so.errcode = 0;
                    //受信開始時間の保存
                    stopWatch.Start();


                    // ソケットの待ち受け開始
                    sock.BeginReceive(so.buffer, ZENTEREX_PACKET.HEAD_SIZE + size, recv_body_size - size,
                        SocketFlags.None,
                        new AsyncCallback(ReceiveCallback), so);
                    //受信受付時間（1m秒）
                    bool isNotTimeOut = so.evt.WaitOne(timeout_count * SOCKET_UTIL.SOCKET_TIME_OUT_MSEC - (int)stopWatch.ElapsedMilliseconds, false);

                    //受信時間呼び出し終了
                    stopWatch.Stop();
                    so.evt.Reset();
                    // 受信タイムアウトした場合
                    if (isNotTimeOut == false || stopWatch.ElapsedMilliseconds > timeout_count * SOCKET_UTIL.SOCKET_TIME_OUT_MSEC)
                    {
                        buf = new byte[0];
                        return ZENTEREX_STATUS.ZENTEREX_STATUS_CONNECTION_TIMEOUT;
                    }

                    if (so.errcode == WinError.WSAEWOULDBLOCK)
                    {
                        //受信処理最大再呼び出し処理
                        stopWatch.Start();
                        sleep(SOCKET_UTIL.SOCKET_TIME_OUT_MSEC);
                        stopWatch.Stop();
                        if (stopWatch.ElapsedMilliseconds > timeout_count * SOCKET_UTIL.SOCKET_TIME_OUT_MSEC)
                        {
                            buf = new byte[0];
                            return ZENTEREX_STATUS.ZENTEREX_STATUS_CONNECTION_TIMEOUT;
                        }
                        //受信再実行
                        continue;
                    }
                    else
                        if (so.errcode == WinError.UNKNOWN_ERROR)       // 正常終了（非同期受信終了）
                        {
                            throw new Exception(so.exp.Message, so.exp);
                        }
                        else if (so.errcode != 0)
                        {
                            buf = new byte[0];

                            return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;     //Error
                        }

                    // Same running-total update as in the header loop, now counting body bytes.
                    size = so.bytes;



                }
                catch (SocketException se)
                {
                    if (se.ErrorCode != WinError.WSAEWOULDBLOCK)
                    {
                        buf = new byte[0];
                        return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;
                    }
                    else
                    {
                        // もし、Stopwatch が使用中だと、起動させない！ ニャ！
                        if (stopWatch.IsRunning)
                        {
                            // Stopwatchの停止
                            stopWatch.Stop();
                        }

                        // runnnning をチェックしてから ニャ！
                        //受信処理最大再呼び出し処理
                        stopWatch.Start();

                        // スリープ関数を呼出し
                        sleep(SOCKET_UTIL.SOCKET_TIME_OUT_MSEC);

                        // Stopwatchの停止
                        stopWatch.Stop();

                        if (stopWatch.ElapsedMilliseconds > timeout_count * SOCKET_UTIL.SOCKET_TIME_OUT_MSEC)
                        {
                            buf = new byte[0];
                            //				ZENTEREX・受信接続不良
                            return ZENTEREX_STATUS.ZENTEREX_STATUS_CONNECTION_TIMEOUT;
                        }
                    }
                }
            }

            // On success buf holds HEAD_SIZE + body-length bytes, with the header first and then
            // the body.
            buf = head_buf;
            // Closed only after the last wait has returned, since the callback has already
            // signalled it.
            so.evt.Close();

            return ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS;
        }

        // 非同期受信のコールバック
        private static void ReceiveCallback(IAsyncResult ar)
        {
            // AsyncStateを取得する
            StateObject so = (StateObject)ar.AsyncState;
            // Runs when the receive completes, possibly on another thread; the finally block sets
            // evt in every case, so the waiting loop in recv_socket always wakes.
            try
            {
                // ソケットを取得
                Socket receive_socket = so.workSocket;
                // 受信したデータ量の取得

                int receive_size = receive_socket.EndReceive(ar);

                // Adds to the running total that the caller placed in so.bytes before
                // BeginReceive.
                so.bytes += receive_size;
                // 0バイト受信は相手側の切断
                if (receive_size == 0) so.errcode = WinError.SOCKET_ERROR;

            }
            catch (SocketException se)
            {
                // Socket errors are passed back as their code for the waiting loop to classify.
                so.errcode = se.ErrorCode;
            }
            catch (Exception exp)
            {
                // Any other exception is kept in so.exp and flagged as UNKNOWN_ERROR so that
                // recv_socket can rethrow it on its own thread.
                so.errcode = WinError.UNKNOWN_ERROR;
                so.exp = exp;
            }
            finally
            {
                // イベントをシグナル状態に変化させる
                so.evt.Set();
            }
        }

        // バイナリ データの送信
        public ZENTEREX_STATUS send_socket(byte[] buf)
        {
            // Number of bytes that must go out; the loop ends once so.bytes reaches it.
            int buffer_size = buf.Length;
            int size = 0;
            // ソケットの待ち受けを行うStateObjectクラスの作成
            StateObject so = new StateObject();
            // As in recv_socket, one stopwatch spans all passes and is never reset, so the whole
            // send shares a single budget.
            Stopwatch stopWatch = new Stopwatch();
            // Each pass sends buf[size..Length), continuing after a partial send; an empty buf
            // skips the loop and returns success.
            while (size < buffer_size)
            {
                try
                {
                    //現在行われている非同期操作を格納するクラスの作成

                    so.bytes = size;
                    // stateオブジェクトにソケットを格納する
                    so.workSocket = sock;
                    so.errcode = 0;
                    //送信開始時間の保存
                    stopWatch.Start();

                    // ソケットの待ち受け開始
                    sock.BeginSend(buf, size, buffer_size - size,
                        SocketFlags.None,
                        new AsyncCallback(SendCallback), so);
                    //送信受付時間（1m秒）
                    bool isNotTimeOut = so.evt.WaitOne(timeout_count * SOCKET_UTIL.SOCKET_TIME_OUT_MSEC - (int)stopWatch.ElapsedMilliseconds, false);

                    //送信時間呼び出し終了
                    stopWatch.Stop();
                    so.evt.Reset();
                    // 送信タイムアウトした場合
                    if (isNotTimeOut == false || stopWatch.ElapsedMilliseconds > timeout_count * SOCKET_UTIL.SOCKET_TIME_OUT_MSEC)
                    {
                        // A timed-out send returns its status directly, since send_socket has no
                        // out buffer to clear.
                        return ZENTEREX_STATUS.ZENTEREX_STATUS_CONNECTION_TIMEOUT;
                    }

                    if (so.errcode == WinError.WSAEWOULDBLOCK)
                    {
                        //送信処理最大再呼び出し処理
                        stopWatch.Start();
                        sleep(SOCKET_UTIL.SOCKET_TIME_OUT_MSEC);
                        stopWatch.Stop();
                        if (stopWatch.ElapsedMilliseconds > timeout_count * SOCKET_UTIL.SOCKET_TIME_OUT_MSEC)
                        {
                            buf = new byte[0];
                            //				ZENTEREX・送信接続不良
                            return ZENTEREX_STATUS.ZENTEREX_STATUS_CONNECTION_TIMEOUT;
                        }
                        //送信再実行
                        continue;
                    }
                    else
                        if (so.errcode == WinError.UNKNOWN_ERROR)       // 正常終了（非同期送信終了）
                    {
                        // Non-socket exceptions from EndSend are rethrown here with the original
                        // as the inner exception.
                        throw new Exception(so.exp.Message, so.exp);
                    }
                    else if (so.errcode != 0)
                    {
                        buf = new byte[0];

                        return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;     //Error
                    }

                    // New running total of bytes sent, as updated by SendCallback.
                    size = so.bytes;
                }
                catch (SocketException se)
                {
                    // Only WSAEWOULDBLOCK from a synchronous BeginSend throw is retried, after a
                    // one-tick sleep charged to the budget; any other code is an error.
                    if (se.ErrorCode != WinError.WSAEWOULDBLOCK)
                    {
                        buf = new byte[0];
                        return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;
                    }
                    else
                    {
                        // もし、Stopwatch が使用中だと、起動させない！ ニャ！
                        if (stopWatch.IsRunning)
                        {
                            // Stopwatchの停止
                            stopWatch.Stop();
                        }

                        // runnnning をチェックしてから ニャ！
                        //送信処理最大再呼び出し処理
                        stopWatch.Start();

                        // スリープ関数を呼出し
                        sleep(SOCKET_UTIL.SOCKET_TIME_OUT_MSEC);

                        // Stopwatchの停止
                        stopWatch.Stop();

                        if (stopWatch.ElapsedMilliseconds > timeout_count * SOCKET_UTIL.SOCKET_TIME_OUT_MSEC)
                        {
                            buf = new byte[0];
                            //			ZENTEREX・送信接続不良
                            return ZENTEREX_STATUS.ZENTEREX_STATUS_CONNECTION_TIMEOUT;
                        }
                    }
                }
            }
            so.evt.Close();
            return ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS;
        }

        // 非同期送信のコールバック
        private static void SendCallback(IAsyncResult ar)
        {
            // AsyncStateを取得する
            StateObject so = (StateObject)ar.AsyncState;
            // Same as ReceiveCallback except that there is no zero-count check: the EndSend count
            // is added to so.bytes, errors are recorded, and evt is always set in finally.
            try
            {
                // ソケットを取得
                Socket send_sock = so.workSocket;
                // 送信したデータ量の取得
                int send_size = send_sock.EndSend(ar);

                so.bytes += send_size;
            }
            catch (SocketException se)
            {
                so.errcode = se.ErrorCode;
            }
            catch (Exception exp)
            {
                so.errcode = WinError.UNKNOWN_ERROR;
                so.exp = exp;
            }
            finally
            {
                // イベントをシグナル状態に変化させる
                so.evt.Set();
            }
        }

        // retry可能かどうかの判定
        public ZENTEREX_STATUS is_retry(int errcode, ref int cnt)
        {
            // Zero means the attempt worked; WSAEWOULDBLOCK sleeps one tick and asks for a retry
            // until cnt passes timeout_count; any other code is an error. With timeout_count 3,
            // the fourth would-block returns a timeout after four sleeps.
            if (errcode != 0)
            {
                if (errcode == WinError.WSAEWOULDBLOCK)
                {
                    sleep(SOCKET_UTIL.SOCKET_TIME_OUT_MSEC);
                    // cnt belongs to the caller and is passed by ref so the count carries across
                    // the caller's loop passes.
                    cnt++;
                    if (cnt > timeout_count)
                    {
                        return ZENTEREX_STATUS.ZENTEREX_STATUS_CONNECTION_TIMEOUT;
                    }
                    return ZENTEREX_STATUS.ZENTEREX_STATUS_NEED_RETRY;
                }
                else
                {
                    return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;
                }
            }
            return ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS;
        }

        public void sleep(int millsecond)
        {
            Thread.Sleep(millsecond);
        }

        public void disconnect_socket()
        {

            try
            {
                // Shutting down the send side first lets the peer see the end of the stream; any
                // exception, such as on an unconnected socket, is ignored so that Close still
                // runs.
                sock.Shutdown(SocketShutdown.Send);
            }
            catch (Exception)
            {
                ;
            }
            sock.Close();
        }

        public void set_timeout(int timeout)
        {
            // Converts seconds to ticks with integer division: if the tick were 300 ms,
            // set_timeout(1) would store 1000 / 300 = 3. timeout * 1000 overflows int above
            // 2,147,483 seconds.
            timeout_count = timeout * 1000 / SOCKET_UTIL.SOCKET_TIME_OUT_MSEC;
        }
        public int get_timeout()
        {
            // Converts back to whole seconds with truncation, so a round trip can lose time: 3
            // ticks of 300 ms give 900 / 1000 = 0.
            return (timeout_count * SOCKET_UTIL.SOCKET_TIME_OUT_MSEC) / 1000;
        }


        //=============================================================================
        //
        // StateObject
        // 
        public class StateObject
        {
            /// <summary>
            /// Set by the caller before each Begin call, because the static callbacks reach the
            /// socket only through this object.
            /// </summary>
            public Socket workSocket;
            /// <summary>
            /// Only the header pass uses it to size its read; send_socket never sets it.
            /// </summary>
            public int BufferSize;
            public byte[] buffer;
            /// <summary>
            /// Running byte total: the caller seeds it with the bytes already done, and the
            /// callback adds the new count.
            /// </summary>
            public int bytes;
            // 送受信の完了を通知するオブジェクト
            public ManualResetEvent evt = new ManualResetEvent(false);
            /// <summary>
            /// Holds 0 for success, a socket error code, or UNKNOWN_ERROR when exp holds a
            /// non-socket exception; the caller clears it before each operation.
            /// </summary>
            public int errcode;
            // errcode -2 の原因となった例外
            public Exception exp;
        }
    }
}
