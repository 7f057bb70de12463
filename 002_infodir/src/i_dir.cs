/*
 * Holds a directory's name, its files and subdirectories in mutable lists, and a size that callers
 * set; nothing here computes size from the contents.
 */
using System.Collections.Generic;

namespace infodir
{
	/// <summary>
	/// Class for Directories and subdirectories, available for indexation
	/// </summary>
	public class i_dir
	{
		private string name;
		private List<i_file> fl;
		private List<i_dir> dl;
		private long size;
		
		public i_dir (string pn)
		{
			name = pn;
			fl = new List<i_file>();
			dl = new List<i_dir>();
			size = 0;
		}
		public void addDir(i_dir d){
			dl.Add (d);
		}
		public void addFile(i_file f){
			fl.Add (f);
		}
		public void clear(){
			size = 0;
			fl.Clear ();
			dl.Clear ();
		}
		public override string ToString ()
		{
			return name;
		}
		public long Size{
			set{size=value;}
			get {return size;}
		}
		/// <summary>
		/// Returns the live list, so removing from it changes this directory; dtree in OgreWindow
		/// does so.
		/// </summary>
		public List<i_dir> get_dl{
			get{return dl;}
		}
		public List<i_file> get_fl{
			get{return fl;}
		}
		public string get_name{
			get{return name;}
		}
	}
}
