/*
 * Flashes a hidden TextMeshPro message: FadeOut shows it at full alpha, fades it to zero over one
 * second, then hides it again. Calls made during a fade are ignored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

internal class TextFadeOut : MonoBehaviour
{
    public float fadeOutTime;
    TextMeshProUGUI text;
    bool isFading;


    private void Awake()
    {
        // Make text invisible
        GetComponent<TextMeshProUGUI>().enabled = false;
        isFading = false;
    }

    public void FadeOut()
    {
        // Ignoring repeat calls keeps overlapping fades from re-enabling or hiding the text
        // mid-fade.
        if (isFading == false)
        {
            StartCoroutine(FadeOutRoutine());
        }
    }

    IEnumerator FadeOutRoutine()
    {
        isFading = true;
        TextMeshProUGUI text = GetComponent<TextMeshProUGUI>();
        text.enabled = true;
        // Snaps alpha to full instantly so that a previous fade's leftover alpha does not carry
        // over.
        text.CrossFadeAlpha(1.0f, 0.0f, false);
        text.CrossFadeAlpha(0.0f, 1.0f, false);
        yield return new WaitForSeconds(1);
        // Disabled after the one-second wait, which matches the fade length.
        text.enabled = false;
        isFading = false;

    }
}
