/*
 * Computes how many milliseconds to wait until the nearest upcoming time in a list of hour:minute
 * strings.
 */
using System;
using System.Collections.Generic;

namespace Service
{
    class TimerUtil
    {
        public static double GetNewTimerInterval(IEnumerable<string> timeList)
        {
            var result = new List<DateTime>();
            foreach (var item in timeList)
            {
                // Splits, e.g., "18:15" into hour 18 and minute 15 and adds both to today's
                // midnight. A string without a colon throws.
                var d = DateTime.Today.AddHours(Convert.ToInt16(item.Split(':')[0])).
                    AddMinutes(Convert.ToInt16(item.Split(':')[1]));
                // A time already past today moves to tomorrow. At 14:30, the list 09:00, 18:15
                // sorts 18:15 today first, giving 13,500,000 ms. An empty list throws at
                // result[0].
                if (d < DateTime.Now) { d = d.AddDays(1); }
                result.Add(d);
            }
            result.Sort();
            return result[0].Subtract(DateTime.Now).TotalMilliseconds;
        }
    }
}
