/*
 * Refreshes the customer line display only after an item was added. It initializes the display,
 * drains every queued line from the shared intermediary in order, shows them together, and then
 * clears the flag.
 */
using CyraVel.Activities.Hooks.Helpers;
using CyraVel.Activities.LineDisplay;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Hooks.Helpers;

namespace CyraVel.Activities.Hooks
{
	public class RefreshDisplayActivity : IHookActivity
	{
		public bool Execute()
		{
			var intermediary = RefreshHookDataIntermediary.Instance;
			if (!intermediary.NewItemAdded)
			{
				return true;
			}

			new InitializeLineDisplayActivity().Execute();

			var lines = new System.Collections.Generic.List<string>();
			string line;
			while ((line = intermediary.RemoveDisplayItem()) != null)
			{
				lines.Add(line);
			}
			CustomerLineDisplay.Show(lines);
			intermediary.NewItemAdded = false;

			return true;
		}
	}
}
