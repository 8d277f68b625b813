using System;

namespace lorsarix
{
    //起動ｴﾗｰ用exceptionｸﾗｽ
    public class failstart_exception : Exception
    {
        /// <summary>
        /// Has no message of its own; the type tells callers what failed and the inner exception
        /// why.
        /// </summary>
        public failstart_exception(Exception inner) : base(null, inner)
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
