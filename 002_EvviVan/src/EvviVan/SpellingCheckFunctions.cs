/*
 * Splits a word list on spaces and punctuation, passes each piece with the file name to a native
 * spell routine and appends its replies to result.
 */
using System;
using System.Runtime.InteropServices;

namespace EvviVan
{
	public static class SpellingCheckFunctions
	{
		//Die eigentlichen Funktionen 
		[DllImport("ad_spell.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern string smartspell(string spell_string);
				
		public static long SpellingPruefung(string file, string worte, ref string result)
		{
			
			// Adjacent separators yield empty pieces, e.g. "a, b" gives "a", "", "b", each still
			// sent.
			char[] splitter = {' ', ';', ',' , '\t' ,'-', '.', '/'};
			string[] subs = worte.Split(splitter);
			
			foreach (string sub in subs)
			{
				//Aufbau eines Strings zur Rückgabe der Probleme in der Spell_String Datei: 
				string output = "/w=\"" + sub + "*\" /d1=\"-\" /d2=\"" + file + "\" /d3=\"-\" /t=90 /a+ /d- /h- /o=\":100\"";
				result = result + smartspell(output);
			}

			return result.Length;
		}
	}
}
