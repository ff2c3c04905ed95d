using Xunit;

// Mono's Windows Forms is not safe for windows built on two threads at once: every test runs alone.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FIBUGUI.Tests
{
	/// <summary>
	/// Tests of the configuration singletons run one after the other and alone: besides the shared
	/// configuration, Mono's file dialogs and other Windows Forms parts keep static tables that two
	/// forms built at once corrupt.
	/// </summary>
	[CollectionDefinition("Config", DisableParallelization = true)]
	public class ConfigCollection
	{
	}
}
