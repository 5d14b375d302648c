/*
 * An empty MonoBehaviour that adds nothing to its GameObject.
 */
using UnityEngine;

public class SoundClip : MonoBehaviour {
}
