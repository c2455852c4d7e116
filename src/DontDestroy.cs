/*
 * Keeps its game object alive across scene loads by marking it on wake.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour
{
    private void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
    }
}
