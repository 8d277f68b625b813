/*
 * Wraps a standby time held as a whole number of minutes, compares and hashes it by that number,
 * and renders it as localized hour and minute text.
 */
using System;
using System.Resources;

namespace lorsarix
{
    //
    // standby timer
    //
    class StandByTime
    {        
        private int time;

        public StandByTime(int time)
        {
            this.time = time;
        }

        public int Value
        {
            get
            {
                return this.time;
            }
        }

        public override bool Equals(Object obj)
        {      
            if (obj == null || obj.GetType() != this.GetType()) return false;
            return (this.time == (obj as StandByTime).time);
        }

        public override int GetHashCode()
        {
            return this.time.GetHashCode();
        }

        public override string ToString()
        {
            ResourceManager res = new ResourceManager(typeof(zenterex_resource));
            int hour;
            int min;
            string str;

            str = "";
            // Integer division splits the minutes: 125 gives hour 2 and min 5, and ToString
            // returns "2", the HOURS string, "5" and the MINUTES string, joined with no separator
            // of its own.
            hour = (this.time / 60);        // HOUR(s)
            min = (this.time % 60);		    // MINUTE(s)

            // HOUR
            if (hour == 1)
            {
                str = hour.ToString() + res.GetString("HOUR");
            }
            else if (hour > 1)
            {
                str = hour.ToString() + res.GetString("HOURS");
            }

            // MINUTE
            if (min == 1)
            {
                str += min.ToString() + res.GetString("MINUTE");
            }
            else if (min > 1)
            {
                str += min.ToString() + res.GetString("MINUTES");
            }

            // Zero adds neither part and yields an empty string, and so does any negative value,
            // since hour and min never come out above zero then (-90 gives hour -1 and min -30).
            return str;
        }
    }
}
