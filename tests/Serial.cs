using Xunit;

namespace Tests
{
    /// <summary>
    /// The stand-in and the scripts keep static state, so tests run one at a time.
    /// </summary>
    [CollectionDefinition("Serial", DisableParallelization = true)]
    public class SerialCollection
    {
    }
}
