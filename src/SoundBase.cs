/*
 * Holds the click and explosion clips and stores itself in a static field on Awake.
 */
using UnityEngine;

public class SoundBase : MonoBehaviour
{
  public static SoundBase Instance;
  public AudioClip click;
  public AudioClip explosion;

  void Awake()
  {
    Instance = this;
  }
}
