using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays an animation of a ResourceSprite on its Image, frame by frame.
/// </summary>
public class AnimatedSprite : MonoBehaviour
{
    public ResourceSprite resSprite;
    public string animationName;
    public int frame;

    int _loop;
    float _time;

    /// <summary>
    /// loop is how many more times it starts again at the end; -1 plays forever.
    /// </summary>
    public void Play(string name, int loop = -1)
    {
        animationName = name;
        frame = 0;
        _loop = loop;
        _time = 0f;
        Show();
    }

    void Update()
    {
        ResourceSprite.Animation animation;
        if (resSprite == null || animationName == null || !resSprite.animations.TryGetValue(animationName, out animation))
            return;

        _time += Time.deltaTime;
        while (animation.frameTime > 0f && _time >= animation.frameTime && animation.frames.Count > 0)
        {
            _time -= animation.frameTime;
            if (frame + 1 < animation.frames.Count)
                frame++;
            else if (_loop != 0)
            {
                frame = 0;
                if (_loop > 0)
                    _loop--;
            }
        }
        Show();
    }

    void Show()
    {
        ResourceSprite.Animation animation;
        var image = GetComponent<Image>();
        if (image && resSprite != null && animationName != null && resSprite.animations.TryGetValue(animationName, out animation) && frame < animation.frames.Count)
            image.sprite = animation.frames[frame];
    }
}
