/*
 * Two identity arithmetic helpers, plus a Tomorrow property that blocks the calling thread,
 * checking every 16 ms, until the local date changes and then returns the new date.
 */
namespace Valtevel.Tools
{
    public class FunTools
    {
        public static double Mult1(double d)
        {
            return d * 1;
        }

        public static double Add0(double d)
        {
            return d + 0;
        }
        public static System.DateTime Tomorrow
        {
            get
            {
                var start = System.DateTime.Today;
                while (System.DateTime.Today == start)
                {
                    System.Threading.Thread.Sleep(16);
                }
                return System.DateTime.Today;
            }
        }
    }
}
