// Stand-in for the licence library (License.dll) that RalmeTec asks whether this copy is
// licensed. The library is not here, so no copy ever is: the licence check stays in force.
namespace License
{
    public static class Status
    {
        public static bool Licensed
        {
            get { return false; }
        }
    }
}
