/*
 * Holds a static master volume, starting at 1, shared across scenes.
 */
using UnityEngine;

public class AudioController : MonoBehaviour
{
    public static float masterVolume = 1f;
}
