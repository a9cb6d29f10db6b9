/*
 * Holds five integer settings as plain read-write properties, with no checks and no behaviour.
 */
using System;
using System.Resources;
namespace SolvaVel.UILibrary.Wallpaper
{
	public class WallData
	{
		#region Variables

		private Int32 height;
		private Int32 width;
		/// <summary>
		/// os starts at 2, while menuY and shellY start at 0; height and width default to 0.
		/// </summary>
		private Int32 os=2;
		private Int32 menuY=0;
		private Int32 shellY=0;
		#endregion

		#region Constructor

		public WallData()
		{
		}

		#endregion

		#region Propertys

		public Int32 Height
		{
			get {return height;}
			set {height=value;}
		}

		public Int32 Width
		{
			get {return width;}
			set {width=value;}
		}

		public Int32 OS
		{
			get{return os;}
			set{os=value;}
		}
		public Int32 MenuY
		{
			get{return menuY;}
			set{menuY=value;}
		}

		public Int32 ShellY
		{
			get{return shellY;}
			set{shellY=value;}
		}
		#endregion
	}


}
