/// <summary>
/// What a map button does: trans teleports to the level, map shows its details.
/// </summary>
public enum model
{
    trans,
    map
}
