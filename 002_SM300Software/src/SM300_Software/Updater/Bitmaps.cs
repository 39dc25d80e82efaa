namespace Updater
{
    ///<summary>
    ///	This class holds all application Images and Graphics
    ///</summary>                     
	public static class Bitmaps
	{
		#region Static Bitmap fields

        /// <summary>
        /// Static reference fields start as null; assign them before drawing.
        /// </summary>
        public static System.Drawing.Bitmap Background;
        public static System.Drawing.Bitmap IconoS500;
        #endregion     
	}
}
