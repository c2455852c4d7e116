/*
 * Admin password gate: each button press compares the typed text with the stored string; a match
 * shows the admin menu and hides the password screen, and every press clears the field.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckPassword : MonoBehaviour
{
    string Password = "ADMIN_PASSWORD_PLACEHOLDER";
    public InputField PasswordField; 
    public GameObject AdminMenu;
    public GameObject PasswordScreen;
    public Button passwordButton;
    public Text userInput;

    // Start is called before the first frame update
    void Start()
    {
        passwordButton.onClick.AddListener(OnButtonPress);
    }

    private void OnButtonPress()
    {
        // Compares the displayed Text component, not PasswordField.text, against the stored
        // string.
        if (Password == userInput.text)
        {
            PasswordField.Select();
            PasswordField.text = "";
            AdminMenu.SetActive(true);
            PasswordScreen.SetActive(false);
        } else
        { 
            PasswordField.Select();
            PasswordField.text = "";
        }
    }

    /// <summary>
    /// Leaving the screen also empties the field.
    /// </summary>
    private void OnDisable()
    {
        PasswordField.text = "";
    }
}
