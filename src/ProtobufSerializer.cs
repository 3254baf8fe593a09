using System.IO;
using ProtoBuf;

public static class ProtobufSerializer<T>
{
    /// <summary>
    /// Writes obj to filePath as protobuf, replacing the file.
    /// </summary>
    public static void Serialize(T obj, string filePath)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(filePath));
        using (FileStream stream = File.Create(filePath))
        {
            Serializer.Serialize(stream, obj);
        }
    }
}
