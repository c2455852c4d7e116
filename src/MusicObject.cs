using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// One music object lives across scenes. It is removed once the player reaches build index 0 or 1.
/// </summary>
public class MusicObject : MonoBehaviour
{
   private void Awake()
   {
       // The count includes this object itself, so more than one means another music object
       // already exists, for example after returning to a scene that holds one.
       if (GameObject.FindGameObjectsWithTag("MusicObject").Length > 1)
       {
            // Destroy is deferred to the end of the frame, so the DontDestroyOnLoad call below
            // still runs on this doomed copy.
            Destroy(gameObject); // Destroying music object at game start if there is any already existing music objects
       }

       DontDestroyOnLoad(gameObject); // This will make it so that the music object carries on from one to the next and doesn't stop when the player changes scene

   }

   private void Update()
   {
       int currentScene = SceneManager.GetActiveScene().buildIndex; // Checking which scene player is on

        // Build indexes 0 and 1 are the main menu and instructions scenes. Reordering the build
        // list changes which scenes stop the music.
        if (currentScene == 0 || currentScene == 1)
        {
            Destroy(gameObject); // Making sure the music object doesn't persist in the main menu or instructions scenes
        }
   }
}
