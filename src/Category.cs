/// <summary>
/// Emoji groups. All stands for every emoji in the database.
/// </summary>
public enum Category
{
    All,
    People,
    Customize
}
