namespace zenterex
{
    // ZENTEREX 패킷의 명세입니다. - c# 스트링은 unicode이므로 char대신 byte로 형변환 해야 함.
    public class ZENTEREX_PACKET
    {
        /// <summary>
        /// Fixed header length in bytes. BODY_SIZE_OFFSET is measured inside this header.
        /// </summary>
        public const int HEAD_SIZE = 32;

        public const int PROTOCOL_VER_MAJOR = 2;
        public const int PROTOCOL_VER_MINOR = 0;

        /// <summary>
        /// Endpoint names are written into the header as bytes, one per char, not as UTF-16 C#
        /// strings.
        /// </summary>
        public const string EDAMAPP = "EDAMAPP";
        public const string EDAMSV = "EDAMSV";
    }

    // 소켓의 명세입니다.
    public class SOCKET_UTIL
    {
        /// <summary>
        /// Per-attempt wait in milliseconds. Together with BLOCK_RETRY_COUNT it sets the total
        /// blocking wait.
        /// </summary>
        public const int SOCKET_TIME_OUT_MSEC = 10;

        /// <summary>
        /// 30000 tries × 10 ms gives 300 s in total, not the 30 s stated in the trailing note.
        /// </summary>
        public const int BLOCK_RETRY_COUNT = 30000; // 30000 * 0.001 * 10 (30 sec)
        /// <summary>
        /// The body size field lies at bytes 24 and up of the 32-byte header.
        /// </summary>
        public const int BODY_SIZE_OFFSET = 24; // Body size가 저장된 HEAD영역내에 오프셋
    }
}
