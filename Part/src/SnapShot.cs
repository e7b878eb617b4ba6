using System;
using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// Captures the screen to a picture file and hands back its path.
/// </summary>
public class SnapShot : MonoBehaviour
{
    public void CaptureAndSaveToAlbum(Action<string> onSaved)
    {
        StartCoroutine(Capture(onSaved));
    }

    IEnumerator Capture(Action<string> onSaved)
    {
        // The frame is finished first, so what the caller hid is gone from the picture.
        yield return new WaitForEndOfFrame();
        var path = Path.Combine(Application.persistentDataPath, "snapshot_" + DateTime.Now.Ticks + ".png");
        ScreenCapture.CaptureScreenshot(path);
        yield return null;
        onSaved(File.Exists(path) ? path : null);
    }
}
