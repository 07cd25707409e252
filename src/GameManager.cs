/// <summary>
/// One for the whole run, kept across level loads: the room scene to come back to from the mini
/// game.
/// </summary>
public class GameManager
{
    public static readonly GameManager Instance = new GameManager();

    public string Scene_mini;
}
