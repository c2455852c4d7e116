/*
 * Carries the validated name into the game. Without the tutorial it loads build index 4 and, after
 * 0.1 s, gives the name to GameLogic and destroys itself. With the tutorial it stores the name,
 * marks hasBeenTut and loads index 2; once index 4 is active, Update sends the name through
 * ReceiveNameTut. In index 1 it destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class NamePasser : MonoBehaviour
{
    private string Name = "";
    private GameLogic gl;
    private GameLogic_Tutorial glt;
    private GameObject managerBool;
    private BoolHolderMenu bhm;
    private bool hasBeenTut;

    private void Awake()
    {
        // Duplicates tagged PassName are removed so only one instance holds the name.
        if (GameObject.FindGameObjectsWithTag("PassName").Length > 1)
        {
            Destroy(gameObject);
        }

        managerBool = GameObject.Find("BoolHolder");
        bhm = managerBool.GetComponent<BoolHolderMenu>();
    }

    private void Update()
    {
        int buildIndex = SceneManager.GetActiveScene().buildIndex;

        // hasBeenTut limits this path to a name stored before the tutorial scene was loaded.
        if (buildIndex == 4 && hasBeenTut)
        {
            StartCoroutine(SendNameTut());
            return;
        }

        if (buildIndex == 1)
        {
            Destroy(gameObject);
            return;
        }
        
    }

    // Sends name over to GameLogic
    public void PassName(string name)
    {
        // Re-read at call time so the latest menu choice is used.
        bhm = managerBool.GetComponent<BoolHolderMenu>();

        if (bhm.playTut == false)
        {
            Name = name;
            SceneManager.LoadScene(4);
            // The 0.1 s wait inside gives scene 4 time to load before GameManager is looked up.
            StartCoroutine(SendName());
        }
        else
        {
            Name = name;
            hasBeenTut = true;
            SceneManager.LoadScene(2);
        }
        
    }

    IEnumerator SendName()
    {
        yield return new WaitForSeconds(0.1f);
        gl = GameObject.Find("GameManager").GetComponent<GameLogic>();
        gl.ReceiveName(Name, bhm.playTut);
        Destroy(gameObject);
    }

    IEnumerator SendNameTut()
    {
        yield return new WaitForSeconds(0.1f);
        gl = GameObject.Find("GameManager").GetComponent<GameLogic>();
        gl.ReceiveNameTut(Name, bhm.playTut);
        Destroy(gameObject);
    }

}
