/*
 * A named boolean state that takes its starting value in the constructor and carries a separate
 * IsEnabled state that starts as true.
 */
namespace Welsario.Framework.States
{
    public class Switcher : CurrentItemState<bool>
	{
		private readonly CurrentItemState<bool> isEnabled = new CurrentItemState<bool> { Value = true };

		public CurrentItemState<bool> IsEnabled { get { return isEnabled; } }

		public string Name { get; set; }

		public Switcher(bool state)
			{
			Item = state;
			}
		}
	}
