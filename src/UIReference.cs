using UnityEngine;

// Marks the root of a UI item made by TypeMaker.
public class UIReference : MonoBehaviour
{
}
