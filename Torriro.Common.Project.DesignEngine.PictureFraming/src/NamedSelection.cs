/*
 * Keeps lists of integer IDs under a name. NamedSelections looks a selection up by upper-casing
 * both names, so Front finds FRONT, and ContainsSelection is true whenever that lookup returns a
 * selection.
 */
using System.Collections.Generic;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class NamedSelection
	{
		private string name;
		private List<int> ids;
		public string Name { get { return name; } set { name = value; } }
		public List<int> IDs { get { return ids; } }
		public NamedSelection()
		{
			ids = new List<int>();
		}
		public NamedSelection(string name) : this()
		{
			this.name = name;
		}
		public void AddItem(int id)
		{
			ids.Add(id);
		}
	}
	
	public class NamedSelections : List<NamedSelection>
	{
		public NamedSelections()
		{
		}
		
		public bool ContainsSelection(string name)
		{
			return this.FindSelection(name) != null;
		}
		
		public NamedSelection FindSelection(string name)
		{
			return this.Find(delegate(NamedSelection selection)
				{
					return selection.Name.ToUpper() == name.ToUpper();
				});
		}
	}
}
