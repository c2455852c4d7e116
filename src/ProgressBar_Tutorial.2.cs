using UnityEngine;
using UnityEngine.UI;

public partial class ProgressBar_Tutorial : MonoBehaviour
{
    private int maximum;
    GameObject maskObject;

    /// <summary>
    /// Sets the Mask image's fill each frame to current divided by a maximum of 100, and
    /// UpdateCurrent sets current; for example, 25 gives a fill of 0.25.
    /// </summary>
    void Start()
    {
        maskObject = GameObject.Find("Mask");
        mask = maskObject.GetComponent<Image>();
        current = 0;
        maximum = 100;
    }

    private void Update()
    {
        GetCurrentFill();
    }

    void GetCurrentFill()
    {
        // Casting to float avoids integer division, which would give 0 for any value below
        // maximum.
        float fillAmount = (float)current / (float)maximum;
        mask.fillAmount = fillAmount;
    }

    public void UpdateCurrent(int value)
    {
        current = value;
    }
}
