/// <summary>
/// Color choice in which None is 0 and Red is 1.
/// </summary>
public enum ColorTyoe {
    None,
    Red,
}
