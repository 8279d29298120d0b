/*
 * Pairs an airline code with its Bitmap image as one value.
 */
namespace selteDor.App_Code
{
    using Android.Graphics;

    internal struct AirLineImage
    {
        public string airlineCode;
        public Bitmap image;
    }
}
