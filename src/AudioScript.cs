using UnityEngine;

/// <summary>
/// Each sound has its own AudioSource, so the lock, freedom, execute and release sounds can overlap
/// without cutting each other off.
/// </summary>
public class AudioScript : MonoBehaviour
{
   public AudioClip DoorLockClip;
   public AudioClip FreedomClip;
   public AudioClip ExecuteClip;
   public AudioClip ReleaseClip; 

   public AudioSource DoorLockSource;
   public AudioSource FreedomSource;
   public AudioSource ExecuteSource;
   public AudioSource ReleaseSource; 

    /// <summary>
    /// Assigns the clip just before Play, so the clip set on the source in the Inspector is always
    /// replaced by DoorLockClip.
    /// </summary>
    public void playDoorLock()
   {
    // Play this audio when the cell door closes 

    DoorLockSource.clip = DoorLockClip;
    DoorLockSource.Play();
   }

    public void playFreedom()
   {
    // Play this audio when the criminal is found innocent
    FreedomSource.clip = FreedomClip;
    FreedomSource.Play();
   }

    public void playExecute()
   {
    // Play this audio when the criminal is found guilty and is to be killed
    ExecuteSource.clip = ExecuteClip;
    ExecuteSource.Play();
   }

    public void playRelease()
   {
    // Play this audio when the criminal is released
    ReleaseSource.clip = ReleaseClip;
    ReleaseSource.Play();
   }
}
