/// <summary>
/// Who is played; girl = 0 and firefly = 1, since Data.changecurrentCharactor toggles with (+1) % 2.
/// </summary>
public enum Charactor
{
    girl,
    firefly,
    boy,
    gm
}
