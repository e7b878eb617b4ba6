using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game scene: its logo and the snapshot taker that the result popups share from.
/// </summary>
public class Scene_Game : Scene_Base
{
    static Scene_Game _instance;

    public Image imgGameLogo;
    public SnapShot snapShot;

    public static Scene_Game Get()
    {
        return _instance;
    }

    public override void Awake()
    {
        base.Awake();
        _instance = this;
    }
}
