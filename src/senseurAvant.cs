/*
 * Declares a component with no members, so attaching it adds no behaviour of its own.
 */
using UnityEngine;

[System.Serializable] public class senseurAvant : MonoBehaviour
{
}
