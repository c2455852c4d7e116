/*
 * Shows a 0–100 value as an Image fill and a text label. UpdateCurrent stores the value and writes
 * the label; Update redraws the fill each frame; reaching exactly 100 triggers GameLogic's game
 * over.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class ProgressBar : MonoBehaviour
{
    private int maximum = 100;
    int current;
    Image mask;
    GameObject maskObject;
    GameLogic gl;
    TextMeshProUGUI threatInBar;

    // Start is called before the first frame update
    void Start()
    {
        maskObject = GameObject.Find("Mask");
        mask = maskObject.GetComponent<Image>();
        threatInBar = GameObject.Find("BarText").GetComponent<TextMeshProUGUI>();
        gl = GameObject.Find("GameManager").GetComponent<GameLogic>();
    }

    // Update is called once per frame
    void Update()
    {
        GetCurrentFill();
    }

    void GetCurrentFill()
    {
        // Example: current 45 gives fillAmount 0.45.
        float fillAmount = (float)current / (float)maximum;
        mask.fillAmount = fillAmount;


    }

    public void UpdateCurrent(int value)
    {
        threatInBar.text = value.ToString();
        current = value;

        // Only a value equal to 100 ends the game; a value that skips past it does not.
        if (value == 100)
        {
            gl.GameOverGL();
        }


    }
}
