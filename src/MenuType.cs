namespace ConsoleMenu
{
    /// <summary>
    /// How a menu labels its entries: enumerated 0, 1, 2 …; number 1, 2, 3 …; letter a, b, c ….
    /// </summary>
    public enum MenuType
    {
        enumerated,
        letter,
        number
    }
}
