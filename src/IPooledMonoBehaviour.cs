/// <summary>
/// A script on a pooled object: told once when the object is made, and on each take and return.
/// </summary>
public interface IPooledMonoBehaviour
{
    void OnCreate();
    void OnGet();
    void OnRecycle();
}
