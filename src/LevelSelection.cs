/// <summary>
/// Readies the game's shared state before a level starts.
/// </summary>
public class LevelSelection
{
    /// <summary>
    /// The ask-for-dance flag and the car counters are static and outlive the scene; setting them
    /// back lets a replayed level 2 offer the dance again and each level count its own parkings
    /// and exits.
    /// </summary>
    public static void startDialog()
    {
        RightGfBtn.AskForDance = false;
        CarDetection.count = 0;
        OutofCarPlayer.count = 0;
    }
}
