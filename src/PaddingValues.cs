/*
 * Holds the byte values treated as padding; checkIfPadding scans the array linearly, and
 * bytesToDiscount gives how many values it holds.
 */
namespace ByteScan
{
    public class PaddingValues
    {
        long [] arr;

        public PaddingValues(long[] arr)
        {
            this.arr = arr;
        }
        public bool checkIfPadding(long val)
        {

            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i] == val)
                {
                    return true;
                }
            }
            return false; 

        }
        public long bytesToDiscount()
        {
            return arr.Length;
        }
    }
}
