/// <summary>
/// A scene chosen in the Inspector, kept by its name so that it can serve as a key.
/// </summary>
[System.Serializable]
public class SceneField
{
    public string sceneName;
}
