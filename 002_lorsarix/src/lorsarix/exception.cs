using System;

namespace lorsarix
{
    //起動ｴﾗｰ用exceptionｸﾗｽ
    public class failstart_exception : Exception
    {
        /// <summary>
        /// Has no message or inner exception. Only the type tells callers what failed.
        /// </summary>
        public failstart_exception()
        {
        }
    }

    //通信ｴﾗｰ用exceptionｸﾗｽ
    public class socket_exception : Exception
    {
        public socket_exception()
        {
        }
    }
}
