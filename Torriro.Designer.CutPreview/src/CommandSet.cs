/*
 * Keeps a capped history of command batches, newest first, and joins them into one list.
 */
using System.Collections.Generic;


namespace Torriro.Designer.CutPreview
{
    public class CommandSet
    {
        private List<List<string>> items;
        private int maxItems;

        public CommandSet(int max)
        {
            items = new List<List<string>>();
            maxItems = max;
        }

        public void Add(List<string> commands)
        {            
            items.Insert(0, commands);
            // With a cap of 3, a fourth Add makes Count 4, so the oldest batch, at index 3, is
            // dropped.
            if (items.Count > maxItems)
            {
                items.RemoveAt(maxItems);
            }
        }

        public List<string> GetCommands()
        {
            List<string> commands = new List<string>();
            foreach (List<string> s in items)
            {
                // The result lists the newest batch first, with each batch in its own order.
                commands.AddRange(s);                
            }
            return commands;
        }
    }

}
