/*
 * Declares a Text subclass that adds no members of its own.
 */
using UnityEngine.UI;

public class LinkImageText : Text {
}
