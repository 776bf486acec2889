/*
 * A star component whose only state is a camera transform.
 */
using UnityEngine;

public class Star2D : MonoBehaviour
{
    public Transform cam;
}
