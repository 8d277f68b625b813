/*
 * Builds Comparison<T> delegates for sorting: CombineW orders by the first comparison and calls
 * the second only when the first returns 0, Reverse negates a comparison, and Combine wraps one
 * unchanged.
 */
using System;

namespace lorsarix
{
    public class double_sort<T>
    {
        public Comparison<T> CombineW(Comparison<T> once, Comparison<T> twice)
        {
            return (x, y) =>
                {
                    var rst = once(x, y);
                    if (rst != 0)
                    {
                        return rst;
                    }
                    return twice(x, y);
                };
        }
        
        public Comparison<T> Reverse(Comparison<T> that)
        {
            return (x, y) => -that(x, y);
        }


        public Comparison<T> Combine(Comparison<T> that)
        {
            return (x, y) => that(x, y);
        }

    }
}
