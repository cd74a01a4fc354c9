/*
 * Builds a WinForms tree of page files from a folder, reading them through a provider object or
 * straight from disk, and holds a few helpers used around that tree. _fbc2_ lists the "p*.ct"
 * files and sorts them with FileNameComparer. _fbc1_ loads an optional tab-separated translation
 * table and calls GetSubTree, which walks the sorted array with one shared index, so files are
 * consumed in order and never revisited. Nesting follows how many underscore-separated parts each
 * file name has. _f326d_ later finds nodes again by the path kept in each Tag, and
 * FindMaxVisibleNodeWidth measures the laid-out tree. The class also holds a static designation
 * table and a disposable bundle of a control, a stream and a track bar.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using GalriVia;
using System.Collections.Generic;
using DesignationList = System.Collections.Generic.List<
	string[]
>;
using f_in_box__lib;

namespace EvviVan
{
	public class Didactic
	{
		public enum _fbbb_
		{
			None, Stop
			, _e56_
			, _e57_
		}

		/// <summary>
		/// Orders paths by splitting them on '.' and '_' and comparing the first segment that
		/// differs. When both differing segments parse as integers they are compared numerically,
		/// so "p1_2.ct" sorts before "p1_10.ct" because 2-10 = -8. Segments such as "p1" and "p2"
		/// are not numeric, so they fall back to a case-insensitive culture compare of the whole
		/// strings, which puts "p10" before "p2". Any exception, such as a null argument, makes the
		/// two paths compare as equal.
		/// </summary>
		public class FileNameComparer: IComparer<string>
		{
			public int Compare(string x, string y)
			{ try {
				var a = x.Split("._".ToCharArray());
				var b = y.Split("._".ToCharArray());
				for(int i=0; i<Math.Min(a.Length, b.Length); i++)
					if(a[i]!=b[i])
					{	int ia, ib;
						if(int.TryParse(a[i], out ia) && int.TryParse(b[i], out ib))
							return ia-ib;
						return string.Compare(x, y, true);
					}
				// All shared segments are equal, so the path with fewer segments sorts first;
				// equal counts give 0.
				return a.Length-b.Length;
			} catch{
			} return 0; }
		}

		/// <summary>
		/// Builds the node for files[index] and then its descendants. root is the part count of the
		/// parent level. Following files whose name without extension has more than root parts
		/// become children, and the first file with root parts or fewer stops the loop and is left
		/// for the caller. Trace for p1, p1_1, p1_1_1, p1_2, p2 with root 1: p1_1 (2 parts) becomes
		/// a child of p1, p1_1_1 (3) a child of p1_1, and p1_2 (2) ends that level and becomes p1's
		/// second child. p2 (1 part) ends p1.
		/// </summary>
		private static TreeNode GetSubTree(int root, string[] files, ref int index, _c1bb_ pb, Dictionary<string, string> trans_dic)
		{
			var a = new TreeNode();
			var start = index;
			try
			{	byte[] bytes;
				_c1a4_._s37_ info;
				if(pb!=null)
				{	bytes = pb._f3160_(files[index]);
					info = _c1a4_._f2eb1_(bytes);
				} else info = _c1a4_._f2eb1_(files[index]);
				// Translation is keyed by the raw title read from the file and happens before both
				// the text and the icon are chosen.
				if(!string.IsNullOrEmpty(info._f2eaf_) && trans_dic.ContainsKey(info._f2eaf_)) info._f2eaf_ = trans_dic[info._f2eaf_];
				// Without a title, the node shows the file name without its extension.
				a.Text = string.IsNullOrEmpty(info._f2eaf_)? Path.GetFileNameWithoutExtension(files[index])
					: info._f2eaf_.Trim();
				// The tag holds the full path and is what _f326d_ matches against. The increment
				// must come before the child loop, or the same file would be read again as its own
				// child.
				a.Tag = files[index++];
				var b = new List<TreeNode>();
				while(index<files.Length)
				{	var name = Path.GetFileNameWithoutExtension(files[index]);
					var c = name.Split("_".ToCharArray());
					if(c.Length<=root) break;
					// The child passes its own part count as root, so its children need still more
					// parts.
					var d = GetSubTree(c.Length, files, ref index, pb, trans_dic);
					b.Add(d);
				}
				// Parents get icons 0/1. A leaf whose title, after translation, ends with a space
				// gets 4/5; the text is trimmed, so only the icon shows that space. Other leaves
				// get 2/3.
				if(b.Count>0)
				{	a.ImageIndex = 0;
					a.SelectedImageIndex = 1;
					a.Nodes.AddRange(b.ToArray());
				} else if(info._f2eaf_!=null && info._f2eaf_.EndsWith(" "))
				{	a.ImageIndex = 4;
					a.SelectedImageIndex = 5;
				} else
				{	a.ImageIndex = 2;
					a.SelectedImageIndex = 3;
				}
			} catch
			{
				// If reading failed before the increment, the file is skipped so the caller's loop
				// still advances. The returned node then has no text and no tag.
				if (index == start) index++;
			}
			return a;
		}

		/// <summary>
		/// Replaces the contents of tv with one tree per top-level page file under path. It returns
		/// false when no provider is given or any step throws. The translation table comes from
		/// trans.txt in path, read from disk when it exists there and otherwise from the provider.
		/// </summary>
		public static bool _fbc1_(TreeView tv, string path, _c1bb_ pb)
		{
			try
			{	if(pb==null) return false;
				var files = _fbc2_(path, pb);
				string finame;
				finame = Path.Combine(path, "trans.txt");
				Dictionary<string, string> trans_dic = new Dictionary<string, string>();
				try
				{	if(File.Exists(finame))
					{	var trans = File.ReadAllLines(finame);
						// Only lines with exactly two tab-separated fields are used; a later line
						// with the same key overwrites an earlier one.
						foreach(var tran in trans)
						{	var bb = tran.Split("\t".ToCharArray());
							if(bb.Length==2)
								trans_dic[bb[0]] = bb[1];
						}
					} else if(pb.Contains(finame))
					{	var bytes = pb._f3160_(finame);
						// Splitting on each newline character with empty entries removed handles
						// both CRLF and LF endings and drops blank lines.
						var trans = Encoding.UTF8.GetString(bytes).Split(
							Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
						// Decoding the bytes keeps a UTF-8 byte order mark as a leading character,
						// which ReadAllLines would have removed, so it is cut from the first line.
						// An empty file throws here; the catch below leaves the table empty.
						if(bytes[0]==0xEF && bytes[1]==0xBB)
							trans[0] = trans[0].Substring(1);
						foreach(var tran in trans)
						{	var bb = tran.Split("\t".ToCharArray());
							if(bb.Length==2)
								trans_dic[bb[0]] = bb[1];
						}
					}
				} catch
				{
				}
				// A failed translation load is swallowed, so the tree is still built with the raw
				// titles.
				var nodes = new List<TreeNode>();
				int i = 0;
				while(i<files.Length)
				{	
					// Each call consumes one top-level file and all of its descendants, moving i
					// past them.
					var node = GetSubTree(1, files, ref i, pb, trans_dic);
					nodes.Add(node);
					node.Expand();
				}
				// Clearing and refilling between SuspendLayout and ResumeLayout swaps the tree in
				// one layout pass.
				tv.SuspendLayout();
				tv.Nodes.Clear();
				tv.Nodes.AddRange(nodes.ToArray());
				tv.ResumeLayout();
				return true;
			} catch
			{
			}
			return false;
		}

		public static string[] _fbc2_(string path, _c1bb_ pb)
		{
			// Only files matching "p*.ct" count as pages. The sort order decides the tree
			// structure built in _fbc1_.
			var files = pb!=null? pb.GetFiles(path, "p*.ct") : Directory.GetFiles(path, "p*.ct");
			Array.Sort(files, new FileNameComparer());
			return files;
		}

		/// <summary>
		/// Same sorted listing as _fbc2_, for "*.pps" files.
		/// </summary>
		public static string[] _fbc3_(string path, _c1bb_ pb)
		{
			var files = pb!=null? pb.GetFiles(path, "*.pps") : Directory.GetFiles(path, "*.pps");
			Array.Sort(files, new FileNameComparer());
			return files;
		}

		/// <summary>
		/// Searches by Tag. A node matches when its tag equals path, or when the tag's file name
		/// without extension equals path, both ignoring case; for example "P1_2" matches a tag
		/// ending in "\p1_2.ct". Every node at one level is checked before any subtree, so a
		/// shallower match wins over a deeper one in an earlier sibling. Nodes whose tag is not a
		/// string are skipped. It returns null when nothing matches, when nodes is null, or on an
		/// exception.
		/// </summary>
		public static TreeNode _f326d_(TreeNodeCollection nodes, string path)
		{
			try
			{	if(nodes!=null)
				{	foreach(TreeNode tn in nodes)
					if(tn.Tag is string)
					{	var ss = (string)tn.Tag;
						if(string.Compare(ss, path, true)==0)
							return tn;
						if(string.Compare(Path.GetFileNameWithoutExtension(ss), path, true)==0)
							return tn;
					}
					foreach(TreeNode tn in nodes)
					if(tn.Nodes!=null)
					{	var tt = _f326d_(tn.Nodes, path);
						if(tt!=null) return tt;
					}
				}
			} catch
			{
			}
			return null;
		}

		/// <summary>
		/// Maps each key to an ordered list of two-element arrays, each pairing a first-slot
		/// designation with a second-slot one. A list may repeat a pair or map several first-slot
		/// values to the same second-slot value. The initializer adds keys one by one, so a
		/// repeated key would throw when Didactic is first used. The dictionary is static and
		/// public, so every caller shares the same instance.
		/// </summary>
		public static Dictionary<string, List<string[]>> NewTextDesignationMapping
			= new Dictionary<string, List<string[]>>
		{	{ "hyd:90", new DesignationList
				{	new[]{ "0V1", "-RM1" }
				,   new[]{ "0V2", "-QN1" }
				,   new[]{ "0V3", "-SJ1" }
				,   new[]{ "0Z1", "-GP1" }
				,   new[]{ "0Z2", "-PG1" }
				,   new[]{ "1A", "-MM1" }
				,   new[]{ "1V", "-SJ2" }
				}
			}
		,	{ "hyd:92", new DesignationList
				{	new[]{ "0V1", "-SJ1" }
				,   new[]{ "0V2", "-QN1" }
				,   new[]{ "0V3", "-RM1" }
				,   new[]{ "0Z1", "-GP1" }
				,   new[]{ "0Z2", "-PG1" }
				,   new[]{ "1A", "-MM1" }
				}
			}
		,	{ "hyd:163", new DesignationList
				{	new[]{ "1P", "-GP1" }
				,   new[]{ "1V1", "-QN1" }
				,   new[]{ "1V2", "-QN2" }
				,   new[]{ "1V3", "-RN1" }
				,   new[]{ "1V4", "-QN3" }
				,   new[]{ "1Z1", "-PG1" }
				,   new[]{ "1Z2", "-PG2" }
				}
			}
		,	{ "hyd:166", new DesignationList
				{	new[]{ "0V1", "-RM1" }
				,   new[]{ "0V2", "-QN1" }
				,   new[]{ "0Z1", "-GP1" }
				,   new[]{ "0Z2", "-PG1" }
				,   new[]{ "1A", "-MM1" }
				,   new[]{ "1V", "-SJ1" }
				}
			}
		,	{ "hyd:173", new DesignationList
				{	new[]{ "0V", "-QN1" }
				,   new[]{ "0V1", "-QN1" }
				,   new[]{ "0V2", "-RN1" }
				,   new[]{ "0Z", "-GP1" }
				,   new[]{ "1A", "-MM1" }
				,   new[]{ "1V1", "-SJ1" }
				,   new[]{ "1V2", "-RM1" }
				,   new[]{ "1V3", "-QN2" }
				,   new[]{ "2A", "-MM2" }
				,   new[]{ "2V1", "-SJ2" }
				,   new[]{ "2V2", "-RM2" }
				,   new[]{ "2V3", "-QN3" }
				,   new[]{ "2V4", "-QN4" }
				,   new[]{ "2V5", "-RM3" }
				}
			}
		,	{ "pneu:2", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1S3", "-BG1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1S2", "-SJ2" }
				,   new[]{ "1V1", "-KH1" }
				,   new[]{ "1V2", "-QM1" }
				}
			}
		,	{ "pneu:57", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1S2", "-SJ2" }
				,   new[]{ "1V1", "-QM1" }
				,   new[]{ "1V2", "-RZ1" }
				,   new[]{ "1V3", "-RZ2" }
				}
			}
		,	{ "pneu:58", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1S2", "-SJ2" }
				,   new[]{ "1V1", "-QM1" }
				,   new[]{ "1V2", "-RZ1" }
				,   new[]{ "1V3", "-RZ2" }
				}
			}
		,	{ "pneu:59", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1S2", "-SJ2" }
				,   new[]{ "1V1", "-QM1" }
				,   new[]{ "1V2", "-RZ1" }
				,   new[]{ "1V3", "-RZ2" }
				}
			}
		,	{ "pneu:60", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1S2", "-SJ2" }
				,   new[]{ "1V1", "-QM1" }
				,   new[]{ "1V2", "-RZ1" }
				,   new[]{ "1V3", "-RZ2" }
				}
			}
		,	{ "pneu:61", new DesignationList
				{	new[]{ "1A1", "-MM1" }
				,   new[]{ "1S1", "-SJ1" }
				}
			}
		,	{ "pneu:64", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1S1", "-SJ1" }
				}
			}
		,	{ "pneu:67", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1V1", "-QM1" }
				}
			}
		,	{ "pneu:73", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1S2", "-BG1" }
				,   new[]{ "1V1", "-KH1" }
				,   new[]{ "1V2", "-QM1" }
				}
			}
		,	{ "pneu:74", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1S2", "-BG1" }
				,   new[]{ "1V1", "-KH1" }
				,   new[]{ "1V2", "-QM1" }
				}
			}
		,	{ "pneu:75", new DesignationList
				{	new[]{ "1A1", "-MM1" }
				}
			}
		,	{ "pneu:76", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1V1", "-KH1" }
				,   new[]{ "1V2", "-QM1" }
				}
			}
		,	{ "pneu:79", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1S2", "-SJ2" }
				,   new[]{ "1V1", "-QM1" }
				}
			}
		,	{ "pneu:80", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1S2", "-SJ2" }
				,   new[]{ "1V1", "-QM1" }
				}
			}
		,	{ "pneu:82", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1S2", "-SJ2" }
				,   new[]{ "1V1", "-KH1" }
				,   new[]{ "1V2", "-QM1" }
				}
			}
		,	{ "pneu:84", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1S2", "-SJ2" }
				,   new[]{ "1V1", "-KH1" }
				}
			}
		,	{ "pneu:90", new DesignationList
				{	new[]{ "1A1", "-MM1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1V1", "-KH1" }
				,   new[]{ "1V2", "-QM1" }
				,   new[]{ "1V3", "-RZ1" }
				,   new[]{ "1V4", "-KH2" }
				}
			}
		,	{ "pneu:102", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1V1", "-QM1" }
				,   new[]{ "1V2", "-QN1" }
				,   new[]{ "1S2", "-BG1" }
				}
			}
		,	{ "pneu:103", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1V1", "-QM1" }
				,   new[]{ "1V2", "-QN1" }
				,   new[]{ "1S2", "-BG1" }
				}
			}
		,	{ "pneu:de:108", new DesignationList
				{	new[]{ "1B1", "-BG1" }
				,   new[]{ "1V1", "-QN1" }
				,   new[]{ "1V2", "-KH1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1V4", "-QM1" }
				,   new[]{ "1B2", "-BG2" }
				,   new[]{ "1V3", "-QN2" }
				}
			}
		,	{ "pneu:108", new DesignationList
				{	new[]{ "1S3", "-BG1" }
				,   new[]{ "1V4", "-KH1" }
				,   new[]{ "1V2", "-RZ2" }
				,   new[]{ "1V6", "-QN1" }
				,   new[]{ "1S2", "-BG2" }
				,   new[]{ "1V5", "-QN2" }
				,   new[]{ "1V1", "-RZ1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1V3", "-QM1" }
				}
			}
		,	{ "pneu:109", new DesignationList
				{	new[]{ "1V3", "-QM1" }
				,   new[]{ "1V4", "-QM1" }
				}
			}
		,	{ "pneu:de:111", new DesignationList
				{	new[]{ "1S1", "-SJ1" }
				,   new[]{ "1V1", "-QM1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1V2", "-RZ1" }
				,   new[]{ "1V3", "-RZ2" }
				}
			}
		,	{ "pneu:111", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1S2", "-BG1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1V1", "-RZ1" }
				,   new[]{ "1V2", "-RZ2" }
				,   new[]{ "1V3", "-QM1" }
				}
			}
		,	{ "pneu:112", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1V1", "-QM1" }
				,   new[]{ "1V2", "-RZ1" }
				,   new[]{ "1V3", "-QM1" }
				}
			}
		,	{ "pneu:113", new DesignationList
				{	new[]{ "1A1", "-MM1" }
				,   new[]{ "2A1", "-MM2" }
				,   new[]{ "2S2", "-BG1" }
				,   new[]{ "1S3", "-BG3" }
				,   new[]{ "1V2", "-QM1" }
				,   new[]{ "2V2", "-QM2" }
				}
			}
		,	{ "pneu:116", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1S3", "-BG1" }
				,   new[]{ "1B2", "-BG2" }
				,   new[]{ "1B2", "-BG2" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1V1", "-QM1" }
				,   new[]{ "1V2", "-QM1" }
				,   new[]{ "2A1", "-MM2" }
				,   new[]{ "2B1", "-BG3" }
				,   new[]{ "2B1", "-BG3" }
				,   new[]{ "1S2", "-BG3" }
				,   new[]{ "2B2", "-BG4" }
				,   new[]{ "2B2", "-BG4" }
				,   new[]{ "2V1", "-QM2" }
				,   new[]{ "2V2", "-RZ2" }
				}
			}
		,	{ "pneu:114", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1B2", "-BG2" }
				,   new[]{ "1B2", "-BG2" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1V1", "-QM1" }
				,   new[]{ "1V2", "-RZ1" }
				,   new[]{ "2A1", "-MM2" }
				,   new[]{ "2B1", "-BG3" }
				,   new[]{ "2B1", "-BG3" }
				,   new[]{ "2B2", "-BG4" }
				,   new[]{ "2B2", "-BG4" }
				,   new[]{ "2V1", "-QM2" }
				,   new[]{ "2V2", "-RZ2" }
				}
			}
		,	{ "pneu:115", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1B2", "-BG2" }
				,   new[]{ "1B2", "-BG2" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1V1", "-QM1" }
				,   new[]{ "1V2", "-QM1" }
				,   new[]{ "2A1", "-MM2" }
				,   new[]{ "2B1", "-BG3" }
				,   new[]{ "2B1", "-BG3" }
				,   new[]{ "2B2", "-BG4" }
				,   new[]{ "2B2", "-BG4" }
				,   new[]{ "2V1", "-QM2" }
				,   new[]{ "2V2", "-QM2" }
				}
			}
		,	{ "pneu:117", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1B2", "-BG2" }
				,   new[]{ "2S1", "-BG2" }
				,   new[]{ "1B2", "-BG2" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1V1", "-QM1" }
				,   new[]{ "1V2", "-RZ1" }
				,   new[]{ "2A1", "-MM2" }
				,   new[]{ "2B1", "-BG3" }
				,   new[]{ "2B1", "-BG3" }
				,   new[]{ "2B2", "-BG4" }
				,   new[]{ "2S2", "-BG4" }
				,   new[]{ "2V1", "-QM2" }
				,   new[]{ "2V2", "-QM2" }
				}
			}
		,	{ "pneu:118", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1B2", "-BG2" }
				,   new[]{ "2S1", "-BG2" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1V1", "-QM1" }
				,   new[]{ "1V2", "-QM1" }
				,   new[]{ "2A1", "-MM2" }
				,   new[]{ "2B1", "-BG3" }
				,   new[]{ "1S2", "-BG3" }
				,   new[]{ "2B2", "-BG4" }
				,   new[]{ "2S2", "-BG4" }
				,   new[]{ "2B2", "-BG4" }
				,   new[]{ "2V1", "-QM2" }
				,   new[]{ "2V2", "-QM2" }
				}
			}
		,	{ "pneu:119", new DesignationList
				{	new[]{ "0Z1", "-AZ1" }
				,   new[]{ "1A1", "-MM1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "1S2", "-BG2" }
				,   new[]{ "1B2", "-BG2" }
				,   new[]{ "2S1", "-BG3" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "1V1", "-QM1" }
				,   new[]{ "1V2", "-RZ1" }
				,   new[]{ "2A1", "-MM2" }
				,   new[]{ "2B1", "-BG3" }
				,   new[]{ "2B1", "-BG3" }
				,   new[]{ "2B2", "-BG4" }
				,   new[]{ "2B2", "-BG4" }
				,   new[]{ "2V1", "-QM2" }
				,   new[]{ "2V2", "-RZ2" }
				}
			}
		,	{ "pneu:120", new DesignationList
				{	new[]{ "1A1", "-MM1" }
				,   new[]{ "1B1", "-BG1" }
				,   new[]{ "S2", "-BG1" }
				,   new[]{ "1B2", "-BG2" }
				,   new[]{ "1B2", "-BG2" }
				,   new[]{ "1S1", "-SJ1" }
				,   new[]{ "S1", "-SJ1" }
				,   new[]{ "1V1", "-QM2" }
				,   new[]{ "1V2", "-QM1" }
				,   new[]{ "2A1", "-MM2" }
				,   new[]{ "2B1", "-BG3" }
				,   new[]{ "2B1", "-BG3" }
				,   new[]{ "2B2", "-BG4" }
				,   new[]{ "2B2", "-BG4" }
				,   new[]{ "2V1", "-QM3" }
				}
			}
		};

		/// <summary>
		/// Takes the largest Bounds.Right among the nodes and all their descendants, capped at 600,
		/// plus 4. Because each level adds its 4 to the result from below, a leaf right edge of 100
		/// under a parent edge of 50 gives 104 at the leaf level and 108 at the parent. A subtree
		/// reporting 604 is capped back to 600, so the result is never more than 604. An empty or
		/// null collection gives 4.
		/// </summary>
		public static int FindMaxVisibleNodeWidth(TreeNodeCollection nodes)
		{
			int w = 0;
			if(nodes!=null)
			{	foreach(TreeNode i in nodes)
				if(i.Bounds.Right>w) w = i.Bounds.Right;
				foreach(TreeNode i in nodes)
				if(i.Nodes!=null)
				{	var ww = FindMaxVisibleNodeWidth(i.Nodes);
					if(ww>w) w = ww;
				}
			}
			if(w>600) w = 600;
			return w+4;
		}

		/// <summary>
		/// Bundles a control, a stream and a track bar so they can be released together.
		/// </summary>
		public class _c31_: IDisposable
		{
			public f_in_box__control _fbc6_;
			public Stream FileStream;
			public TrackBar _fbc7_;

			public _c31_(f_in_box__control c, Stream f, TrackBar s)
			{	_fbc6_ = c;
				FileStream = f;
				_fbc7_ = s;
				// The back-reference in the track bar's Tag lets code that holds only the track
				// bar reach this bundle.
				if(s!=null) s.Tag = this;
			}
			/// <summary>
			/// Disposes the control and the stream, then clears the fields so a second call does
			/// nothing. The track bar is only dropped, not disposed. Any exception during disposal
			/// is swallowed.
			/// </summary>
			public void Dispose()
			{	try
				{
					if(_fbc6_!=null) _fbc6_.Dispose();
					_fbc6_ = null;
					if(FileStream!=null) FileStream.Dispose();
					FileStream = null;
					_fbc7_ = null;
				} catch
				{
				}
			}
			/// <summary>
			/// The finalizer runs the same Dispose when it was never called explicitly.
			/// </summary>
			~_c31_()
			{
				Dispose();
			}
		}
	}
}
