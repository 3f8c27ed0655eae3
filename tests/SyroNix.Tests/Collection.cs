/*
 * Turns off parallel test runs and defines the "UI" test collection.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyroNix.Tests
{
    [CollectionDefinition("UI")]
    public class UiCollection { }
}
