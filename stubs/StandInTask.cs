// Stand-in for the COM server's task object, which TaskCompleted events carry.
using Chilkat_v9_5_0;

namespace StandIns
{
	public sealed class StandInTask : ChilkatTask
	{
	}
}
