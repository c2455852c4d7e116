using UnityEngine;

public class CameraResolution : MonoBehaviour
{
    // Screen Size for the Holiday Show
    int ScreenSizeX = 1680;
    int ScreenSizeY = 1050;

    // Set this to the in-game resolution you want
    // Set the game window to any aspect ratio you want, and force the ingame aspect ratio to what you want.

    void RescaleCamera()
    {

        // Skips work while the window keeps the last seen size; the starting values mean a window
        // already at that size is never rescaled.
        if (Screen.width == ScreenSizeX && Screen.height == ScreenSizeY) return; // If Game Window is the same size just exit the function.

        // 1.6 is 16:10, the same ratio as the starting size.
        float targetaspect = 1.6f;      // Set your "wanted" aspect ratio.

        float windowaspect = (float)Screen.width / (float)Screen.height;  // Active Window's aspect ratio.

        // current viewport height should be scaled by this amount.
        float scaleheight = windowaspect / targetaspect;

        // obtain camera component so we can modify its viewport 
        Camera camera = GetComponent<Camera>();

       

        // A window narrower than the target gets bars top and bottom: at 4:3, scale 1.333/1.6 =
        // 0.833, so y offset is 0.083.
        if (scaleheight < 1.0f)
        {
            Rect rect = camera.rect;

            rect.width = 1.0f;
            rect.height = scaleheight;
            rect.x = 0;
            rect.y = (1.0f - scaleheight) / 2.0f;

            camera.rect = rect;
        }
        else // add pillarbox
        {
            // A wider window gets side bars: at 16:9, width 1.6/1.778 = 0.9, offset 0.05.
            float scalewidth = 1.0f / scaleheight;

            Rect rect = camera.rect;

            rect.width = scalewidth;
            rect.height = 1.0f;
            rect.x = (1.0f - scalewidth) / 2.0f;
            rect.y = 0;

            camera.rect = rect;
        }
        ScreenSizeX = Screen.width;
        ScreenSizeY = Screen.height;
    }

    /// <summary>
    /// Clears the whole screen to black before the camera draws into its smaller rect, so the bar
    /// areas hold no stale image; skipped in the editor.
    /// </summary>
    void OnPreCull()
    {
        if (Application.isEditor) return;
        Rect wp = Camera.main.rect;
        Rect nr = new Rect(0, 0, 1, 1);

        Camera.main.rect = nr;
        GL.Clear(true, true, Color.black);

        Camera.main.rect = wp;

    }

    void Start()
    {
        RescaleCamera();
    }

    void Update()
    {
        RescaleCamera();
    }
}
