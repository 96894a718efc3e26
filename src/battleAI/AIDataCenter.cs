/*
 * Unity component with no fields or behaviour of its own.
 */
using UnityEngine;
using Utils;

namespace battleAI
{
    public class AIDataCenter : MonoBehaviour
    {
    }

}
