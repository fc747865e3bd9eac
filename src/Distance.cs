/*
 * Computes the Euclidean distance between two grid points and turns it into a unit's travel time
 * in whole seconds.
 */
using System;

namespace WindowsApplication4
{
    public class Distance
    {
        double distance;
        public Distance(int originX, int originY, int destinationX, int destinationY)
        {
            double x = Math.Abs(originX - destinationX);
            double y = Math.Abs(originY - destinationY);
            x *= x;
            y *= y;
            this.distance = (Math.Sqrt(x + y));
        }

        public TimeSpan TravelTime(Unit unit)
        {
            TimeSpan t = new TimeSpan(Convert.ToInt64(this.distance*unit.timePerField.Ticks) / TimeSpan.TicksPerMillisecond * TimeSpan.TicksPerMillisecond);
            // Rounds to the nearest second, with exactly 500 ms rounding down: a distance of 1.414
            // at 10 s per field gives 14142 ms, which becomes 14 s.
            if(t.Milliseconds>500)
                t = t.Add(new TimeSpan(0,0,0,0,1000-t.Milliseconds));
            else
                t = t.Subtract(new TimeSpan(0, 0, 0, 0, t.Milliseconds));
            return t;
        }
    }
}
