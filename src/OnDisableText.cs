/*
 * Empties the sibling InputField's text whenever this object is disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnDisableText : MonoBehaviour
{
    InputField PasswordField;

    private void OnDisable()
    {
        GetComponent<InputField>().text = "";
    }
}
