/*
 * An empty MonoBehaviour base with no members.
 */
using UnityEngine;

public class GameUIBase : MonoBehaviour {

}
