/*
 * Button handler that loads build index 4, the scene NamePasser watches for after the tutorial.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TutOverLoad : MonoBehaviour
{
    public void Clicked()
    {
        SceneManager.LoadScene(4);
    }
}
