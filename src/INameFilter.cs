/// <summary>
/// Single-method predicate reporting whether a given name matches.
/// </summary>
public interface INameFilter
{
	bool IsMatch(string name);
}
