/*
 * Keeps its game object alive across scene loads; Update is empty.
 */
using UnityEngine;

public class SoundMusic : MonoBehaviour
{
    void  Start()
    {
        DontDestroyOnLoad(gameObject);
    }
    
    void  Update()
    {
      
    }
}
