/*
 * Holds one capture's bitmap image, its wsq byte array and an integer quality.
 */
namespace LanbeRia
{
	public class Huella
	{
		public System.Drawing.Bitmap img{get;set;}
        public byte[]  wsq{get;set;}
        public int quality{get;set;}
        
           
        public Huella()
        {
        }

    }//class
}
