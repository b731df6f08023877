using UnityEngine;

/// <summary>
/// Marks an enemy; only its type is used.
/// </summary>
public class Enemy : MonoBehaviour {
}
