/*
 * Base class holding an InstallDirection that is set once by the constructor and exposed
 * read-only.
 */
namespace Welsario.MultiVox.Base.CommandsInjection
{
	public class Installable
	{
		private readonly InstallDirection direction;
		public InstallDirection Direction
		{
			get { return direction; }
		}

		public Installable(InstallDirection direction)
		{
			this.direction = direction;
		}
	}
}
