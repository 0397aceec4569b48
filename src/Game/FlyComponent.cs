/*
 * Empty behaviour marking an object whose position the host sets.
 */
using UnityEngine;

namespace Game
{
    public class FlyComponent : MonoBehaviour
    {
    }
}
