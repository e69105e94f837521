// Stand-in for the NGUI widgets that the scripts use (global namespace). There is no renderer:
// a widget only holds what it would show.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISprite : MonoBehaviour
{
    public string spriteName = "";
}

public class UISlicedSprite : UISprite
{
    public Color color = Color.white;
}

public class UISlider : MonoBehaviour
{
    public float sliderValue;
}

/// <summary>The pop-up's scale tween; with nothing drawn, Reset and Play only restart it.</summary>
public class TweenScale : MonoBehaviour
{
    public void Reset()
    {
    }

    public void Play(bool forward)
    {
    }
}
