/*
 * Two int coordinates, x then y, in the sequential layout structs get by default.
 */
namespace CALSANEX.Support
{
    public struct POINT
    {
        public int x;

        public int y;
    }
}
