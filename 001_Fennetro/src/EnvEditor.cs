using UnityEngine;

public class EnvEditor
{
    /// <summary>
    /// Login endpoint constant.
    /// </summary>
    public const string LoginURL = "http://login.service.example/login";
}
