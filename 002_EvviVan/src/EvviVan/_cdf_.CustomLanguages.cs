/*
 * Fills two list controls from form fields. The first gets a blank entry plus every string in
 * _f11e8_, and selects the entry matching a file name taken from circ, or from node when circ is
 * null. The second selects the item whose _f1fdb_ equals a direction string from the same source.
 * Any exception is swallowed, leaving the lists partly filled.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace EvviVan
{
	public partial class _cdf_ : System.Windows.Forms.Form
	{
		void _f877_()
		{
			try
			{
				_fab1_.Enabled = false;
				if (_f11e8_ != null)
				{
					_f195f_.Items.Add("");
					string tmpFileName;
					if (circ != null)
						tmpFileName = circ._f213f_(prj);
					else tmpFileName = node._f3284_();

                    try
                    {
                        // A name that does not exist as given is retried in the folders of circ,
                        // prj and node files, in that order. A later hit overrides an earlier one,
                        // so node's folder wins over prj's, which wins over circ's.
                        if (!File.Exists(tmpFileName))
                        {
                            if (circ != null && !string.IsNullOrEmpty(circ.file_name) && tmpFileName != null)
                            {
                                var tmpFileNameTest = Path.Combine(Path.GetDirectoryName(circ.file_name), tmpFileName);
                                if (File.Exists(tmpFileNameTest))
                                    tmpFileName = tmpFileNameTest;
                            }

                            if (prj != null && !string.IsNullOrEmpty(prj.file_name) && tmpFileName != null)
                            {
                                var tmpFileNameTest = Path.Combine(Path.GetDirectoryName(prj.file_name), tmpFileName);
                                if (File.Exists(tmpFileNameTest))
                                    tmpFileName = tmpFileNameTest;
                            }

                            if (node != null && !string.IsNullOrEmpty(node.file_name) && tmpFileName != null)
                            {
                                var tmpFileNameTest = Path.Combine(Path.GetDirectoryName(node.file_name), tmpFileName);
                                if (File.Exists(tmpFileNameTest))
                                    tmpFileName = tmpFileNameTest;
                            }
                        }
                    }
                    catch { }

					foreach (string str in _f11e8_)
					{
						_f195f_.Items.Add(str);
						// The comparison ignores case, so "a.txt" matches "A.TXT". If several
						// entries match, the last one stays selected.
						if (!string.IsNullOrEmpty(tmpFileName) && tmpFileName.ToUpper() == str.ToUpper())
							_f195f_.SelectedItem = str;
					}
					// A name missing from the list is appended and selected so it still shows.
					if (!string.IsNullOrEmpty(tmpFileName) && _f195f_.SelectedItem == null)
					{
						_f195f_.Items.Add(tmpFileName);
						_f195f_.SelectedItem = tmpFileName;
					}
					// setting way properties
					string tmpWayDirection;
					if (circ != null)
						tmpWayDirection = circ._f2140_(prj);
					else
						tmpWayDirection = node._f3285_();

					if (!string.IsNullOrEmpty(tmpWayDirection))
					{
						// Stops at the first item whose value matches.
						foreach (GalriVia._cec_._sd_ wDir in _fab1_.Items)
						{
							if (wDir._f1fdb_ == tmpWayDirection)
							{
								_fab1_.SelectedItem = wDir;
								break;
							}
						}
					}
				}
			}
			catch
			{

			}
		}
	}
}
