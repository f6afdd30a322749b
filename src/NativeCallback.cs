using UnityEngine;

// Receiver object for messages from the native side.
public class NativeCallback : MonoBehaviour
{
}
