using Xunit;

namespace Perseus.Tests
{
    /// <summary>The tests share one serial port, settings and Profile, so they run one at a time.</summary>
    [CollectionDefinition("Perseus")]
    public class PerseusCollection { }
}
