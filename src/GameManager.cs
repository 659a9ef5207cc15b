/// <summary>
/// GameManager holds what the scenes share for the whole run. Earlier scenes set selectedFlavour
/// and SelectedDumpling; each scene records its number in sceneNo.
/// </summary>
public class GameManager
{
    public static readonly GameManager Instance = new GameManager();
    public int sceneNo;
    public int selectedFlavour;
    public int Arrcount;
    public int SelectedDumpling;
}
