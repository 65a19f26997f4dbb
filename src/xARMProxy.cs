/*
 * An empty component marked to execute in edit mode; it holds no logic.
 */
using UnityEngine;

[ExecuteInEditMode]
public class xARMProxy : MonoBehaviour { }
