/*
 * An empty serializable component with no fields or behaviour.
 */
using UnityEngine;
using System;

[Serializable]
public class Scroll : MonoBehaviour
{
}
