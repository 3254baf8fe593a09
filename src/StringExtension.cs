/// <summary>
/// Computes Java's String.hashCode in C#: for each UTF-16 char, hash = 31 * hash + c, starting at
/// 0, so "ab" gives 97 * 31 + 98 = 3105 and an empty string gives 0. Under default unchecked
/// arithmetic the int wraps on overflow, as Java's does. The IgnoreCase variant folds only ASCII
/// A–Z to lower case before mixing, so "AB" and "ab" hash alike while other letters keep their
/// case.
/// </summary>
public static class StringExtension
{
    /// <summary>
    /// java的string的hashcode算法
    /// </summary>
    public static int JavaHashCode(this string s)
    {
        int hash = 0;
        int count = s.Length;
        if (count > 0)
        {
            int index = 0;
            int length = count;
            while (length-- > 0)
            {
                char c = s[index++]; //获取string的第i个值
                hash = 31 * hash + c; //算法
            }
        }
        return hash;
    }

    /// <summary>
    /// java的string的hashcode算法
    /// </summary>
    public static int JavaHashCodeIgnoreCase(this string s)
    {
        int hash = 0;
        int count = s.Length;
        if (count > 0)
        {
            int index = 0;
            int length = count;
            while (length-- > 0)
            {
                char c = s[index++]; //获取string的第i个值
                if (c >= 'A' && c <= 'Z')
                {
                    c = (char)(c + ((int)'a' - (int)'A'));
                }
                hash = 31 * hash + c; //算法
            }
        }
        return hash;
    }
}
