/*
 * An empty MonoBehaviour that does nothing on its GameObject.
 */
using UnityEngine;

public class PayProxy : MonoBehaviour {
}
