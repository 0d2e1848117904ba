using System.Runtime.InteropServices;

namespace Chilkat_v9_5_0
{
	/// <summary>
	/// The task object that every TaskCompleted event hands on. Nothing here calls its members, so
	/// it is declared without any; its IID is the project's own.
	/// </summary>
	[ComImport, Guid("70D83469-FBE3-47A8-871B-FBE74CB00E43"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ChilkatTask
	{
	}
}
