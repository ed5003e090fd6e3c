/*
 * Three static string-to-int dictionaries with no initializer, so each stays null until other code
 * assigns it.
 */
using System.Collections.Generic;

internal class LookupTables
{
	internal static Dictionary<string, int> StringIndexes;

	internal static Dictionary<string, int> NameIndexes;

	internal static Dictionary<string, int> TokenIndexes;
}
