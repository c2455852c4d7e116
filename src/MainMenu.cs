/*
 * Main menu buttons: open the scoreboard scene, or record whether the tutorial should play.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    private GameObject managerBool;
    private BoolHolderMenu bhm;

    private void Awake()
    {
        managerBool = GameObject.Find("BoolHolder");
        bhm = managerBool.GetComponent<BoolHolderMenu>();
    }

    public void ScoreBoard()
    {
        SceneManager.LoadScene(1);
    }

    public void PlayTut()
    {
        // NamePasser reads this flag when a name is submitted to choose the next scene.
        bhm.playTut = true;
    }

    public void NoTut()
    {
        bhm.playTut = false;
    }

}
