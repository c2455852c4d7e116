using UnityEngine;
using UnityEngine.UI;

public partial class ProgressBar_Tutorial : MonoBehaviour
{
    public Image mask;
    public float current;
    public float max;
    public void UpdateCurrent(float amount)
    {
        // The bar shows the value from the previous call as a share of max, because fillAmount is
        // set before current is updated. Amounts above 100 are ignored.
        if (amount <= 100) {
        mask.fillAmount = current / max;
        current = amount;}
    }
}
