/*
 * A list of trace elements that keeps each element's Index, its position in the list, in step.
 * AddElement, InsertElement and ReIndex set Index, while RemoveByIndex and SortByIndex work from
 * it. The list also computes the combined bounding rectangle of its elements.
 */
using System;
using System.Collections.Generic;
using System.Drawing;


namespace Torriro.Common.Project.RenderEngine
{
    public class TraceElements : List<TraceElement>
    {
        public TraceElements()
        {
        }

        public TraceElements(TraceElements elements)
        {
            this.AddRange(elements);
        }


        #region Methods

        /// <summary>
        /// Combines the GetBoundsRec rectangles of all elements, starting from ±1,000,000
        /// sentinels. An empty list yields left = top = 1,000,000 with a negative width and height.
        /// Elements still returning the base RectangleF.Empty pull the result toward (0, 0).
        /// </summary>
        public virtual RectangleF GetBounds()
        {
            float left = 1000000.0f;
            float top = 1000000.0f;
            float right = -1000000.0f;
            float bottom = -1000000.0f;

            for (int i = 0; i < this.Count; i++)
            {
                RectangleF rect = this[i].GetBoundsRec();

                if (rect.Left < left)
                    left = rect.Left;

                if (rect.Top < top)
                    top = rect.Top;

                if (rect.Right > right)
                    right = rect.Right;

                if (rect.Bottom > bottom)
                    bottom = rect.Bottom;
            }

            return new RectangleF(left, top, right - left, bottom - top);
        }

        public void AddElement(TraceElement element)
        {
            // Index becomes the count before adding, for example 3 in a list of three, which is
            // where the element lands.
            element.Index = Count;
            element.UpdatePosition();
            this.Add(element);
        }

        /// <summary>
        /// An Index below Count inserts at that position, and anything else appends. All elements
        /// are then renumbered from 0, replacing the stored Index with the actual position. A
        /// negative Index makes List.Insert throw.
        /// </summary>
        public void InsertElement(TraceElement element)
        {
            element.UpdatePosition();

            if (element.Index < Count)
                Insert(element.Index, element);
            else
                Add(element);

            ReIndex(0);
        }

        /// <summary>
        /// Searches from the end and removes only the last element with that Index; the remaining
        /// elements are not renumbered.
        /// </summary>
        public void RemoveByIndex(int index)
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].Index == index)
                {
                    RemoveAt(i);
                    return;
                }
            }
        }

        public void SortByIndex(SortDirection direction)
        {
            Sort(new TraceElementComparer(direction));
        }

        public void ReIndex(int startIndex = 0)
        {
            for (int i = 0; i < Count; i++)
                this[i].Index = startIndex + i;
        }

        #endregion // Methods


        #region Properties

        /// <summary>
        /// Returns 9999 for an empty list, or when every index is 9999 or more.
        /// </summary>
        public int MinIndex
        {
            get
            {
                int minIndex = 9999;

                foreach (TraceElement ele in this)
                {
                    if (ele.Index < minIndex)
                        minIndex = ele.Index;
                }

                return minIndex;
            }
        }

        #endregion // Properties
    }
}
