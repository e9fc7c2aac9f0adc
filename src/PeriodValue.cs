/*
 * Holds the day of month, month and weekday that a periodic task uses; the Day and Month setters
 * throw for out-of-range values.
 */
using System;

namespace OpenMas
{
     [Serializable]
    public class PeriodValue
    {
        /// <summary>
        /// Starts at 0, below the setter's range, until set; Day is not checked against Month, so
        /// 31 with month 2 passes.
        /// </summary>
        private int day;
        private int month;
        private DayOfWeek week;

        public int Day
        {
            get
            {
                return day;
            }
            set
            {
                if (value < 1 || value > 31)
                {
                    throw new Exception("日(Day)必须在1~31之间。");
                }
                day = value;
            }
        }

        public int Month
        {
            get { return month; }
            set
            {
                if (value < 1 || value > 12)
                {
                    throw new Exception("月份(Month)必须在1~12之间。");
                }
                month = value;
            }
        }

        public DayOfWeek Week
        {
            get { return week; }

            set { week = value; }
        }

    }
}
