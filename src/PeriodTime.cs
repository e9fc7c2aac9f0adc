/*
 * Holds the time of day at which a periodic task runs; each setter rejects values outside a clock
 * range with a plain Exception. Fields start at 0, so an unset time means 00:00:00.
 */
using System;

namespace OpenMas
{
     [Serializable]
    public class PeriodTime
    {
        private int hour;
        private int minute;
        private int second;

        public int Hour
        {
            get
            {
                return hour;
            }
            set
            {
                // For example, 24 throws while 0 and 23 are kept; a failed set leaves the old
                // value.
                if (value < 0 || value > 23)
                {
                    throw new Exception("小时(Hour)必须在0~23之间。");
                }
                hour = value;
            }
        }

        public int Minute
        {
            get { return minute; }
            set
            {
                if (value < 0 || value > 59)
                {
                    throw new Exception("分钟(Minute)必须在0~59之间。");
                }
                minute = value;
            }
        }

        public int Second
        {
            get { return second; }
            set
            {
                if (value < 0 || value > 59)
                {
                    throw new Exception("秒(Second)必须在0~59之间。");
                }
                second = value;
            }
        }
    }

}
