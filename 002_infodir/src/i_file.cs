using System;

namespace infodir
{
	/// <summary>
	/// Class for files, available for indexation
	/// </summary>
	public class i_file
	{
		private String name,ext;
		private long size;
		
		public i_file(string pn,long ps, string ex)
		{
			name = pn;
			size = ps;
			ext = ex;
		}
		/// <summary>
		/// Returns the long size as a float, which loses precision for very large files.
		/// </summary>
		public float getSize(){
			return size;
		}
		public String get_name{
			get{return name;}
		}
		public String get_extension{
			get {return ext;}
		}
	}
}
