// Stands in for the Janus.Windows.GridEX library: the tables of a grid (the root table; child tables are not shown).
using System.Collections.ObjectModel;

namespace Janus.Windows.GridEX
{
	public class GridEXTableCollection : ReadOnlyCollection<GridEXTable>
	{
		internal GridEXTableCollection(GridEXTable root) : base(new[] { root })
		{
		}
	}
}
