using UnityEngine;

namespace Tacticsoft
{
	/// <summary>
	/// Each cell subclass gets its own reuse key, taken from its runtime type name.
	/// </summary>
	public class TableViewCell : MonoBehaviour
	{
		public virtual string reuseIdentifier { get { return this.GetType().Name; } }
	}
}
