/*
 * Base for DDEML event data. Its ToString reads every public property by reflection and joins them
 * as space-separated Name=value pairs.
 */
namespace NDde.Foundation
{
internal abstract class DdemlEventArgs : System.EventArgs
{
	public override string ToString()
	{
	string str = "";
	System.Reflection.PropertyInfo[] properties = this.GetType().GetProperties();
	foreach (System.Reflection.PropertyInfo property in properties)
	{
		if (str.Length == 0)
			str += property.Name+"="+property.GetValue(this, null);
		else
			str += " "+property.Name+"="+property.GetValue(this, null);
	}
	return str;
	}					
}

}
