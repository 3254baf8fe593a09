/// <summary>
/// A method a StarsEngine drives (方式二).
/// </summary>
public delegate void RevolveDelegate();
