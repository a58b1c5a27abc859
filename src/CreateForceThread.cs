using System.Threading;
namespace VisualXpress
{
/// <summary>
/// Summary description for CreateForceThread.
/// </summary>
internal class CreateForceThread
{
	/// <summary>
	/// Both fields hold false and null until something assigns them.
	/// </summary>
	public bool m_bTread;
	public Thread thrForceBoot;
}
}
