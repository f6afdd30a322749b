/*
 * Holds the login endpoint address as one compile-time constant.
 */
using UnityEngine;

public class EnvEditor
{
    public const string LoginURL = "https://login.service.example/login";
}
