/// <summary>
/// The player's progress; a new game starts at level 1.
/// </summary>
public class Preferences
{
    static Preferences instance;
    public static Preferences Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Preferences();
            }
            return instance;
        }
    }

    /// <summary>
    /// The level being played, counted from 1.
    /// </summary>
    public int Level = 1;
}
