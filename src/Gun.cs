using UnityEngine;

/// <summary>
/// Marks the player's gun model, on the object tagged "Gun"; only its type is used.
/// </summary>
public class Gun : MonoBehaviour {
}
